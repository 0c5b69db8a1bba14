/*
 * Passes spike damage straight to the shared damage handling with no other effect.
 */
using Character.EnemyNS.Interface;

namespace Character.EnemyNS.EnemyAttackedNS
{
    public class EnemyGetSpikeListener : EnemyGetDamageBase, IEnemyGetSpikeListener
    {
        public void OnGetSpike(float damage)
        {
            OnGetDamage(damage);
        }
    }
}
