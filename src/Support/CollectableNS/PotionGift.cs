/*
 * A potion collectable. Initialize shows the count on its label, targets the potion counter and
 * stores the count, which is passed to OnGiftPotionReceived when the collection finishes.
 */
using Support.CollectableNS.Interface;
using UnityEngine;
using UnityEngine.UI;

namespace Support.CollectableNS
{
    public class PotionGift : MonoBehaviour, ICollectableTarget, ICollectableListener
    {
        public delegate void Potion(int total);
        public static event Potion OnGiftPotionReceived;

        public Vector3 CollectorPos { get; private set; }

        [SerializeField] private Text total;

        int totalPotion;

        public void Initialize(int total)
        {
            CollectorPos = UICollectorPosition.Instance.PotionPosition;
            // The label and the reported amount come from the same argument, so they always match.
            this.total.text = total.ToString();
            totalPotion = total;
        }

        public void OnFinishCollect()
        {
            if (OnGiftPotionReceived != null)
            {
                OnGiftPotionReceived(totalPotion);
            }
        }

        public void OnStartCollect()
        {
        }
    }
}
