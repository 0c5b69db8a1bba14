/*
 * Moves an object along a gravity arc each physics step until it passes its target, then reports
 * arrival and removes the object through GameObjectUtil. Initialize places the object and sets its
 * target and gravity. AddImpulse supplies the velocity, since motion is position-Verlet and starts
 * at rest. On arrival the static OnReachTarget event fires, then every IReachTargetListener on the
 * object receives the target.
 */
using General.Pool;
using Support.ExplosiveNS.ExplosiveAttackNS.Interface;
using Support.ItemNS.Enum;
using UnityEngine;
namespace Support.MotionNS
{
    [RequireComponent(typeof(IReachTargetListener))]
    public class BallisticMotion : MonoBehaviour
    {
        [SerializeField] float rotationSpeed;
        [SerializeField] ItemName itemName;

        Vector3 lastPos;
        Vector3 impulse;
        Vector3 targetPos;
        float gravity;
        bool canMove;
        IReachTargetListener[] reachTargetListener;
        #region Event
        public delegate void ReachTarget(ItemName itemName, Vector2 targetPos);
        public static event ReachTarget OnReachTarget;
        void OnTargetReached()
        {
            if (!ReferenceEquals(OnReachTarget, null))
            {
                OnReachTarget(itemName, targetPos);
            }
        }
        #endregion

        #region Initialize
        private void Awake()
        {
            reachTargetListener = GetComponents<IReachTargetListener>();
        }
        /// <summary>
        /// Setting lastPos to the new position zeroes the implicit velocity, so launch speed comes
        /// only from impulses added before the next step.
        /// </summary>
        public void Initialize(Vector3 initialPos, Vector3 targetPos, float gravity)
        {
            transform.position = initialPos;
            this.targetPos = targetPos;
            lastPos = transform.position;
            this.gravity = gravity;
            canMove = true;
        }
        public void AddImpulse(Vector3 impulse)
        {
            this.impulse += impulse;
        }
        #endregion
        private void FixedUpdate()
        {
            if (!canMove) return;
            Rotate();
            Move();
            if (IsReachTarget)
            {
                ReachTargetHandler();
            }
        }
        void Rotate()
        {
            transform.Rotate(Vector3.back * rotationSpeed * Time.deltaTime, Space.Self);
        }
        bool IsReachTarget
        {
            get
            {
                // Arrival needs x past the target and y at or below it, so only motion toward +x
                // can arrive.
                if (transform.position.x > targetPos.x && transform.position.y <= targetPos.y)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        void Move()
        {
            float fDeltaTime = Time.fixedDeltaTime;
            Vector3 gravity = -this.gravity * Vector3.up;

            Vector3 pos = transform.position;

            // Verlet step where the previous displacement carries the velocity. E.g. impulse
            // (10,0,0) with fixedDeltaTime 0.02 moves 0.2 in x, and that 0.2 repeats each later
            // step; gravity 9.8 adds 0.00392 more drop each step.
            Vector3 nextPos = pos + (pos - lastPos) + impulse * fDeltaTime + gravity * fDeltaTime * fDeltaTime;

            lastPos = pos;

            transform.position = nextPos;
            // An impulse acts for one step only; afterwards it persists in pos - lastPos.
            impulse = Vector3.zero;
        }
        void ReachTargetHandler()
        {
            OnTargetReached();
            canMove = false;
            for (int i = 0; i < reachTargetListener.Length; i++)
                reachTargetListener[i].OnReachTarget(targetPos);
            GameObjectUtil.Instance.Destroy(gameObject);
        }

    }
}
