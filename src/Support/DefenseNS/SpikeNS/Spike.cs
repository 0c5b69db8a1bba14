using System.Collections;
using Character.EnemyNS.Interface;
using General.Pool;
using InPlay.Manager;
using Manager;
using Support.ItemNS.Enum;
using Support.ItemNS.Model.RowData;
using UnityEngine;
using Utility;

namespace Support.DefenseNS.SpikeNS
{
    /// <summary>
    /// Mengubah milik gameObject berupa Spike
    /// </summary>
    public class Spike : MonoBehaviour
    {
        /// <summary>
        /// Kode untuk melakukan pengecekkan spike pada musuh
        /// </summary>
        const ItemName itemName = ItemName.Spike;

        /// <summary>
        /// Radius of the circle, in world units, that is searched for enemies on each tick.
        /// </summary>
        const float rangeAttack = .1f;

        Collider2D[] enemyColliders;

        ItemLevelModel itemLevel;

        IEnumerator attackEnemy;

        private void OnEnable()
        {
            Referee.GameOverReport += StopAttack;
            Referee.GameWinReport += StopAttack;
        }

        private void OnDisable()
        {
            Referee.GameOverReport -= StopAttack;
            Referee.GameWinReport -= StopAttack;
        }

        private void Start()
        {
            // Damage and rate come from the Spike's current level in the profile, read once at
            // Start.
            var userItem = GameManager.Instance.Profile.UserItem.GetByItemName(ItemName.Spike);
            itemLevel = GameManager.Instance.Profile.DataItem.GetCurrentItemLevel((ItemName)userItem.Id, userItem.ItemLevelId);

            AttackEnemy();
        }

        private void StopAttack()
        {
            // Only the latest cycle's coroutine needs stopping, because each cycle starts a fresh
            // one.
            StopCoroutine(attackEnemy);
        }

        /// <summary>
        /// Sebagai memulai untuk menyerang musuh
        /// </summary>
        private void AttackEnemy()
        {
            attackEnemy = AttackEnemyIEnumerator();
            StartCoroutine(attackEnemy);
        }

        /// <summary>
        /// Memiliki nilai kembalian dari Attack Enemy
        /// </summary>
        private IEnumerator AttackEnemyIEnumerator()
        {
            //Mencari musuh di sekitar spike
            enemyColliders = Finder.GetObjectInCircleArea(transform.position, rangeAttack, HelperLayer.Enemy);
            DamageEnemies(enemyColliders);

            yield return new WaitForSeconds(itemLevel.StatsNonWeapon.Rate);
            AttackEnemy();
        }

        /// <summary>
        /// Memberikan damage pada musuh
        /// </summary>
        /// <param name="enemies">memiliki nilai musuh</param>
        private void DamageEnemies(Collider2D[] enemies)
        {
            for (int i = 0; i < enemies.Length; i++)
            {
                // Every collider on the Enemy layer must carry IEnemyGetSpikeListener.
                enemies[i].GetComponent<IEnemyGetSpikeListener>().OnGetSpike(itemLevel.StatsNonWeapon.Damage);
            }
        }
    }
}
