/*
 * Keeps the older type name as an empty, obsolete subclass of EnemykamikazeAttack.
 */
namespace Character.EnemyNS.EnemyAttackNS
{
    [System.Obsolete("Please use EnemykamikazeAttack direclty")]
    public class EnemyNuclearAttack : EnemykamikazeAttack
    {
    }
}
