/*
 * Drops an object down its local axis at a fixed speed each frame until it reaches the target
 * height, then reports arrival. Initialize sets the target and starts motion. Start converts the
 * speed and caches components. On arrival the static OnTargetReached event fires and every
 * IReachTargetListener is told the target. The object is then removed through GameObjectUtil,
 * unless it is an Electric or PushBack item.
 */
using General.Pool;
using Support.ExplosiveNS.ExplosiveAttackNS.Interface;
using Support.ItemNS.Enum;
using UnityEngine;
using Utility;

namespace Support.MotionNS
{
	public class FallingMotion : MonoBehaviour,Support.ExplosiveNS.IExplosiveTarget
    {
        [SerializeField] float moveSpeed;
        [SerializeField] ItemName itemName;
        new Transform transform;
        Vector2 targetPos;
        bool canMove;
        IReachTargetListener[] reachTargetListener;
        #region Event
        public delegate void ReachTarget(ItemName itemName, Vector2 targetPos);
        public static event ReachTarget OnTargetReached;
        void TargetHasBeenReached()
        {
            if (!ReferenceEquals(OnTargetReached, null))
            {
                OnTargetReached(itemName, targetPos);
            }
        }
        #endregion
        #region Initialize
        void Start()
        {
            // The inspector speed is converted once here by ValueConverter before any movement
            // uses it.
            moveSpeed = ValueConverter.GetVerticalValue(moveSpeed);
            transform = GetComponent<Transform>();
            reachTargetListener = GetComponents<IReachTargetListener>();
        }
        public void Initialize(Vector3 targetPos)
        {
            this.targetPos = targetPos;
            canMove = true;
        }
        #endregion
        void Update()
        {
            if (!canMove)
                return;
            // Moves in local space, so a rotated object falls along its own down axis.
            transform.Translate(Vector3.down * moveSpeed * Time.deltaTime, Space.Self);
            if (IsReachTarget)
            {
                OnReachTarget();
            }
        }
        bool IsReachTarget
        {
            get
            {
                // Only height is tested, so an overshoot within one frame still counts as arrival.
                return transform.position.y <= targetPos.y;
            }
        }
        void OnReachTarget()
        {
            TargetHasBeenReached();
            canMove = false;
            for (int i = 0; i < reachTargetListener.Length; i++)
            {
                reachTargetListener[i].OnReachTarget(targetPos);
            }
            Destroy();
        }
        void Destroy()
        {
            // Electric and PushBack items stay in the scene, stopped, after arrival.
            if (itemName == ItemName.Electric | itemName == ItemName.PushBack)
                return;
            GameObjectUtil.Instance.Destroy(gameObject);
        }
    }
}
