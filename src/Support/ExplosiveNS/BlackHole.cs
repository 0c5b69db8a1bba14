/*
 * Acts only as a trigger: Init raises the static OnStartBlackHole event with the item's Duration
 * when anyone subscribes, then immediately returns its own object through GameObjectUtil, so the
 * effect itself belongs to the subscribers.
 */
using UnityEngine;
using Character.EnemyNS.Interface;
using Support.ItemNS.Model.RowData;
using Support.ExplosiveNS;
using General.Pool;

namespace Support.ExplosiveNS
{
    public class BlackHole : MonoBehaviour, IExplosiveStats
    {
        public delegate void BlackHoleDelegate(float duration);
        public static event BlackHoleDelegate OnStartBlackHole;
        public BlackHole()
        {

        }
        private void Destroy()
        {
            GameObjectUtil.Instance.Destroy(gameObject);
        }

        #region IExplosiveAttackListener_External
        public void Init(ItemLevelModel itemLevel)
        {
            if (OnStartBlackHole != null)
            {
                OnStartBlackHole(itemLevel.StatsNonWeapon.Duration);
            }
            Destroy();

        }
        #endregion

    }

}
