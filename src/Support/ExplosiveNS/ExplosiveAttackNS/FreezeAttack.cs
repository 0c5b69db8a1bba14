/*
 * Freezes every enemy that the base class selects for stats.Duration, with no distance falloff and
 * no damage.
 */
using Character.EnemyNS.Interface;
using Support.ItemNS.Model.RowData;
using UnityEngine;

namespace Support.ExplosiveNS.ExplosiveAttackNS
{
    public class FreezeAttack : ExplosiveAttack
    {
        public FreezeAttack()
        {
        }
        protected override void OnAttackEnemy(Collider2D enemy)
        {
            enemy.GetComponent<IFreezingListener_External>().OnFrozen(stats.Duration);
        }
    }

}
