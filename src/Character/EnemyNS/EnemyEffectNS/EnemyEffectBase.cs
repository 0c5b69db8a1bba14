/*
 * Shared death state for enemy effects: zero HP runs End, which sets isDead and stops every
 * coroutine on this component, while Init and Restart clear isDead so subclasses and pooled reuse
 * start alive.
 */
using UnityEngine;
using Character.EnemyNS.Interface;
using General.Pool;

namespace Character.EnemyNS.EnemyEffectNS
{
    public abstract class EnemyEffectBase : MonoBehaviour, IZeroHpListener, IRecycle
    {
        protected bool isDead;

        protected void Init()
        {
            isDead = false;
        }

        public virtual void OnZeroHp(object sender)
        {
            End();
        }

        protected void End()
        {
            isDead = true;
            StopAllCoroutines();
        }

        public virtual void Restart()
        {
            isDead = false;
        }

        public virtual void Shutdown()
        {
            
        }
    }
}
