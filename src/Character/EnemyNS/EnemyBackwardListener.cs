/*
 * Pushes the enemy sideways for a short fixed time after GoBack is called, then tells every
 * IBackwardListener_Internal on the same object that the push is over. GoBack only arms the state,
 * and FixedUpdate does the moving one physics step at a time at the character's speed plus any
 * speed support. Freezing pauses the motion but not the timer, and a GoBack that arrives while
 * frozen is dropped.
 */
using UnityEngine;
using Utility;
using Character.EnemyNS.Interface;

namespace Character.EnemyNS
{
    class EnemyBackwardListener : MonoBehaviour, IBackwardListener, IEnemyListener, IFreezingListener_Internal, IEnemySpeed
    {
        private ICharacter iCharacter;
        private bool isFreezed;
        /// <summary>
        /// Collected once in Awake, so listener components added later are not told.
        /// </summary>
        private IBackwardListener_Internal[] listeners;

        private float BackwardValue;
        private bool Backward;
        /// <summary>
        /// Length of one push in seconds; GoBack sets BackwardPeriod to Time.time plus this.
        /// </summary>
        private float Period=.3f;
        private float BackwardPeriod;
        private float ExtraSpeed;

        private void Awake()
        {
            listeners = GetComponents<IBackwardListener_Internal>();
        }

        private void BackWardReport()
        {
            if (listeners == null) { return; }
            for (int i = 0; i < listeners.Length; i++)
            {
                listeners[i].OnBackWard();
            }
        }

        public void OnEnemyReady(ICharacter iEnemy)
        {
            iCharacter = iEnemy;
        }

        public void GoBack(float range)
        {
            if (isFreezed) { return; }

            BackwardValue = ValueConverter.GetHorizontalValue(range);
            Vector3 position = transform.position;
            transform.position=new Vector3(position.x,position.y,position.z);
            BackwardPeriod=Time.time+Period;
            Backward=true;
        }

        void FixedUpdate()
        {
            // iCharacter must have been set by OnEnemyReady or OnExtendEnemy before the first
            // physics step, since its Speed is read on every step.
            MaybeBackward(transform, iCharacter.Speed+ExtraSpeed);
        }

        private void MaybeBackward(Transform transform, float Speed)
        {
            if (!Backward || isFreezed) { return; }

            // Each step moves BackwardValue * Speed * deltaTime on x, e.g. 2 * 1.5 * 0.02 = 0.06
            // units, so a 0.3 s push at a 0.02 s step is about 15 such moves.
            transform.Translate(new Vector3(BackwardValue * Speed * Time.deltaTime, 0, 0));
            // The step that passes the deadline still moves before the report. If the enemy stayed
            // frozen past the deadline, the first step after thawing moves once and ends the push.
            if (BackwardPeriod < Time.time)
            {
                BackWardReport();
                Backward=false;
            }
        }

        public void OnReceiveSpeedSupport(float extraSpeed)
        {
            ExtraSpeed = extraSpeed;
        }

        public void OnStopSpeedSupport()
        {
            ExtraSpeed = 0;
        }

        public void OnExtendEnemy(ICharacter iEnemy)
        {
            iCharacter = iEnemy;
        }

        public void OnStartFreezing()
        {
            isFreezed = true;
        }

        public void OnStopFreezing()
        {
            isFreezed = false;
        }

    }
}
