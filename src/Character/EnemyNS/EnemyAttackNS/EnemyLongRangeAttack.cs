/*
 * Ranged enemy that, on each repeating tick, raises OnStartAttack and spawns one bullet at a
 * random tip, using the sprite's sorting order and damage from iCharacter.
 */
using UnityEngine;

namespace Character.EnemyNS.EnemyAttackNS
{
    public class EnemyLongRangeAttack : EnemyAttackRepeat
    {
        protected override void OnStart()
        {
            sortingOrder = GetComponent<SpriteRenderer>().sortingOrder;
        }
        protected override void Attack(Vector3 target)
        {
            OnStartAttackReport();
            LoadBullet(target, tipTransform, sortingOrder);
        }
    }
}
