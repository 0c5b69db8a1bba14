/*
 * Applies area damage when an explosive lands. Init stores the item's non-weapon stats, and
 * OnReachTarget, which must come after it, collects enemy-layer colliders within stats.Range of
 * the landing point and passes each one whose head is not right of the camera's right edge to
 * OnAttackEnemy. The base version scales damage by distance; FreezeAttack and MolotovAttack
 * override that step to freeze or burn instead.
 */
using UnityEngine;
using Character.EnemyNS.Interface;
using Support.ItemNS.Model;
using Support.ItemNS.Model.RowData;
using Support.ExplosiveNS.ExplosiveAttackNS.Interface;
using Utility;

namespace Support.ExplosiveNS
{
    public class ExplosiveAttack : MonoBehaviour, ExplosiveAttackNS.Interface.IReachTargetListener, IExplosiveStats
    {
        private Collider2D[] enemies;
        protected StatsNonWeaponModel stats;

        private Vector3 center;

        public ExplosiveAttack()
        {
        }
        public void Init(ItemLevelModel itemLevel)
        {
            this.stats = itemLevel.StatsNonWeapon;
        }

        private void OnAttackEnemies(Collider2D[] enemies)
        {
            if (enemies.Length > 0)
            {
                for (int i = 0; i < enemies.Length; i++)
                {
                    if (enemies[i].GetComponent<ICharacter>().HeadPos.x > Resolution.PixelPerfectCamera.Right)
                    {
                        continue;
                    }
                    OnAttackEnemy(enemies[i]);
                }
            }
        }
        protected virtual void OnAttackEnemy(Collider2D enemy)
        {
            try
            {
                ICharacter character = enemy.GetComponent<ICharacter>();

                float headPosX = character.HeadPos.x;
                float footPosX = character.FootPos.x;
                float headPosY = character.HeadPos.y;
                float footPosY = character.FootPos.y;

                // Distance is measured to the midpoint between head and foot, not to the collider
                // position.
                float centerX = (headPosX + footPosX) / 2;
                float centerY = (headPosY + footPosY) / 2;
                Vector2 centerPos = new Vector2(centerX, centerY);

                float damage = GetDamageArea(centerPos, center);
                // Enemies at or beyond Range get zero or negative damage and are skipped.
                if (damage <= 0) return;
                enemy.GetComponent<IGetExplosionListerner_Extenernal>().OnGetExplosion(damage);
            }
            catch (System.Exception Ex)
            {
                Debug.Log(Ex.Message + "Iam on Explosive Attack");
            }
        }



        #region IReachTargetListener
        public void OnReachTarget(Vector3 center)
        {
            this.center = center;
            enemies = Finder.GetObjectInCircleArea(center, stats.Range, HelperLayer.Enemy);
            OnAttackEnemies(enemies);
        }
        #endregion

        private float GetDamageArea(Vector3 targetPos, Vector3 centerPos)
        {
            float distance = Vector2.Distance(targetPos, centerPos);
            float rate = (stats.Range - distance) / stats.Range;
            float damage = rate * stats.Damage;
            return damage;
        }
    }

}
