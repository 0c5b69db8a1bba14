/*
 * Marked Obsolete. GoBack pushes the object along its local +x axis at 10 units per second for the
 * given period, checked each physics step.
 */
using UnityEngine;
namespace Character.EnemyNS
{
    [System.Obsolete]
    public class EnemyPushBackward : MonoBehaviour
    {
        [SerializeField] private Transform Target;
        private bool Backward;
        private float BackwardPeriod;
        private float Timing;
        private float Speed = 10;
        public void GoBack(float Period)
        {
            Timing = Period;
            BackwardPeriod = Time.time + Period;
            Backward = true;
        }

        void FixedUpdate()
        {
            if (Backward)
                MoveOnePerSecond();
        }

        private void MoveOnePerSecond()
        {
            transform.Translate(new Vector3(1 * Speed * Time.deltaTime, 0, 0));
            // The step is taken before the time check, so the last step still moves. GoBack(0.5)
            // moves about 5 units.
            if (BackwardPeriod < Time.time)
            {
                Backward = false;

                Debug.Log(transform.position);
            }
        }
    }
}
