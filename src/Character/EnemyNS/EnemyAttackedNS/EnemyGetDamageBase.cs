/*
 * Shared base for enemy damage sources. It forwards damage to every IDamageListener on the same
 * object and keeps a zeroHp flag, set by OnZeroHp and cleared on Start and Restart, that
 * subclasses check to stop dealing damage.
 */
using Character.EnemyNS.Interface;
using General.Pool;
using UnityEngine;

namespace Character.EnemyNS.EnemyAttackedNS
{
    public class EnemyGetDamageBase : MonoBehaviour, IZeroHpListener, IRecycle
    {
        Interface.IDamageListener[] listeners;
        protected bool zeroHp;
        /// <summary>
        /// Overrides must call base.Awake, or listeners stays null and OnGetDamage does nothing.
        /// </summary>
        protected virtual void Awake()
        {
            listeners = GetComponents<Interface.IDamageListener>();

        }

        void Start()
        {
            zeroHp = false;
        }

        protected void OnGetDamage(float damage)
        {
            if (ReferenceEquals(listeners, null))
            {
                return;
            }
            for (int i = 0; i < listeners.Length; i++)
            {
                listeners[i].OnDamaged(damage);
            }
        }

        public void OnZeroHp(object sender)
        {
            zeroHp = true;
        }

        public void Restart()
        {
            zeroHp = false;
        }

        public void Shutdown()
        {
        }
    }
}
