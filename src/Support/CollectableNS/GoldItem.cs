/*
 * A coin collectable that flies to the coin counter. Init must be called to set that target, and
 * the two static events report the start and the end of the collection so listeners can react at
 * either moment.
 */
using Support.CollectableNS.Interface;
using UnityEngine;

namespace Support.CollectableNS
{
    public class GoldItem : MonoBehaviour, ICollectableTarget, ICollectableListener
    {
        public delegate void CollectGold();
        public static event CollectGold OnCollectGold;

        public void Init()
        {
            CollectorPos = collector.CoinCollector;
        }

        public Vector3 CollectorPos { get; private set; }

        private UICollectorPosition collector
        {
            get
            {
                return UICollectorPosition.Instance;
            }
        }

        /// <summary>
        /// Shares the CollectGold signature with OnCollectGold but fires only when the coin
        /// arrives.
        /// </summary>
        public static event CollectGold OnFinishCollectGold;

        public void OnFinishCollect()
        {
            if (!object.ReferenceEquals(OnFinishCollectGold, null))
            {
                OnFinishCollectGold();
            }
        }

        public void OnStartCollect()
        {
            if (!object.ReferenceEquals(OnCollectGold, null))
            {
                OnCollectGold();
            }
        }
    }
}
