/*
 * A health collectable that flies to the gate health point set in Initialize and, on arrival,
 * passes the stored amount to OnHealthGiftHasTaken; starting the collection does nothing.
 */
using Support.CollectableNS.Interface;
using UnityEngine;

namespace Support.CollectableNS
{
    public class HealthGift : MonoBehaviour, ICollectableTarget, ICollectableListener
    {
        public delegate void Health(float healthToBeAdded);
        public static event Health OnHealthGiftHasTaken;

        public Vector3 CollectorPos { get; private set; }

        float health;

        public void Initialize(float totalHealth)
        {
            CollectorPos = UICollectorPosition.Instance.GateHealthPosition;
            health = totalHealth;
        }

        public void OnFinishCollect()
        {
            if (OnHealthGiftHasTaken != null)
            {
                OnHealthGiftHasTaken(health);
            }
        }

        public void OnStartCollect()
        {
        }
    }
}
