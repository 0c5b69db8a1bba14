/*
 * Sets each enemy selected by the base class burning, passing Duration, Rate and Damage unchanged,
 * so the effect does not fall off with distance.
 */
using Character.EnemyNS.Interface;
using Support.ItemNS.Model.RowData;
using UnityEngine;
using Utility;
namespace Support.ExplosiveNS.Inventory.MolotovNS
{
    public class MolotovAttack : ExplosiveAttack
    {
        public MolotovAttack()
        {
        }
        protected override void OnAttackEnemy(Collider2D enemy)
        {
            enemy.GetComponent<IBurningListener_External>().OnBurned(stats.Duration, stats.Rate, stats.Damage);
        }
    }

}
