/*
 * Sets a child sprite's sorting order from the order its parent passes in: one lower for Behind,
 * one higher for InFront, and the same for any other setting. For example, a parent order of 5
 * gives 4, 6 or 5.
 */
using UnityEngine;
using Character.EnemyNS.Interface;

namespace Character.EnemyNS
{
    public class EnemyChildSpriteOrder : MonoBehaviour, ISpriteOrder
    {
        [SerializeField]
        private SpriteOrder orderWithParent;
        private SpriteRenderer sprite;

        private void Awake()
        {
            sprite = GetComponent<SpriteRenderer>();
        }

        public void SetOrder(int order)
        {
            sprite.sortingOrder = GetOrder(order);
        }

        private int GetOrder(int parentOrder)
        {
            if (orderWithParent == SpriteOrder.Behind)
            {
                return parentOrder - 1;
            }
            if (orderWithParent == SpriteOrder.InFront)
            {
                return parentOrder + 1;
            }
            return parentOrder;
        }
    }
}
