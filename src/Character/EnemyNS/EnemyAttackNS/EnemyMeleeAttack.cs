/*
 * Melee enemy that, on each repeating tick, spawns the melee bullet prefab from Resources at its
 * own position; this load replaces any bullet set in the inspector.
 */
using UnityEngine;

namespace Character.EnemyNS.EnemyAttackNS
{
    public class EnemyMeleeAttack : EnemyAttackRepeat
    {
        protected override void OnStart()
        {
            bullet = Resources.Load<GameObject>(Utility.HelperPath.Support.Bullet.Enemy.MeleeBullet);
        }
        protected override void Attack(Vector3 target)
        {
            OnStartAttackReport();
            LoadBullet(target, transform);
        }
    }
}
