using Character.EnemyNS.Interface;
using UnityEngine;

namespace Zenvizo
{
    public class FlameTargetTest : MonoBehaviour ,IFlameListener
    {
        [SerializeField]
        float HP;
        public int ID;
        public delegate void mDestroy(FlameTargetTest go);
        public event mDestroy OnDestroy;

        /// <summary>
        /// When HP drops to zero or less, subscribers are told first and the object is destroyed
        /// after; later flames before the deferred destroy tell no one. OnDestroy must have a
        /// subscriber, because it is invoked without a null check.
        /// </summary>
        public void OnFlame (float Damage)
        {
            HP -= Damage;
            if (HP <=0 && HP + Damage > 0)
            {
                OnDestroy(this);
                Destroy(gameObject);
            }
        }

        int IFlameListener.GetInstanceID()
        {
            return base.GetInstanceID();
        }
    }
}
