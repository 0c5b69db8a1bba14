/*
 * Pushes enemies back for a limited time. Init arms the effect and converts the item's Range with
 * ValueConverter.GetHorizontalValue, and Start turns Duration into an absolute destroy time, so
 * Init must come first. Each enemy entering the trigger gets GoBack with that converted range.
 */
using System;
using Character.EnemyNS.Interface;
using InPlay.Manager.GameEndNS;
using Support.ExplosiveNS;
using Support.ItemNS.Model.RowData;
using UnityEngine;
using Utility;
namespace Support.ExplosiveNS
{
    public class Backward : MonoBehaviour, IExplosiveStats, IGameReportListener
    {
        private float range;
        private float duration;
        private float destroyTime;
        private bool active;

        #region Support.ExplosiveNS.IExplosiveStats
        public void Init(ItemLevelModel itemLevel)
        {
            this.active = true;
            this.duration = itemLevel.StatsNonWeapon.Duration;
            this.range = ValueConverter.GetHorizontalValue(itemLevel.StatsNonWeapon.Range);
        }
        #endregion

        private void Start()
        {
            destroyTime = Time.time + duration;

        }
        private void Update()
        {
            if (!active) return;
            if (destroyTime < Time.time)
            {
                Destroy(this.gameObject);
            }
        }
        private void OnTriggerEnter2D(Collider2D collision)
        {
            if (collision.tag != Utility.Tag.Enemy) return;
            collision.gameObject.GetComponent<IBackwardListener>().GoBack(range);
        }

        #region IGameReportListener
        public void OnGameBreak()
        {
            // Only the self-destruct check stops here; the trigger keeps pushing enemies that
            // enter.
            active = false;
        }
        #endregion
    }
}
