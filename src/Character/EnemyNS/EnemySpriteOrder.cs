/*
 * Sets the sprite sorting order from the enemy's local y and copies it to all child ISpriteOrder
 * components. The order is recomputed on Start, on Restart and when a ninja finishes its
 * intonjutsu.
 */
using UnityEngine;
using General.Pool;
using Character.EnemyNS.Interface;

namespace Character.EnemyNS
{
    public class EnemySpriteOrder : MonoBehaviour, IRecycle, IIntonjustuListener
    {

        private SpriteRenderer sr;
        private ISpriteOrder[] children;
        private void Awake()
        {
            children = transform.GetComponentsInChildren<ISpriteOrder>();
        }

        void Start()
        {
            sr = GetComponent<SpriteRenderer>();
            SetOrder();
        }

        void SetOrder()
        {
            // Truncates y toward zero and drops the sign. A local y of -3.7 gives 3 and -5.2 gives
            // 5, so the lower of the two draws on top.
            int orderInLayer = System.Math.Abs((int)transform.localPosition.y);
            SetOrder(orderInLayer);
        }

        private void SetOrder(int order)
        {
            sr.sortingOrder = order;
            for(int i = 0; i<children.Length; i++)
            {
                children[i].SetOrder(order);
            }
        }

        public void Restart()
        {
            SetOrder();
        }

        public void Shutdown()
        {
        }

        public void OnIntonjutsu(bool intonjutsu)
        {
            // Only reappearing recomputes the order, since the position changes while hidden.
            if (!intonjutsu)
                SetOrder();
        }
    }
}
