/*
 * Computes where an enemy heads on a gate, drawn as the line between the top and bottom points
 * from EnemyTargetManager. It also computes the enemy's start point at the right screen edge and a
 * shared bullet target. Start and Restart refresh these values. Fliers aim at the top point's x at
 * their own height, and every other division aims at the gate line's x for its height.
 */
namespace Character.EnemyNS
{
    using UnityEngine;

    using Interface;
    using Enum;

    using General.Pool;
    using Utility;
    using InPlay.GateNS;

    /// <summary>
    /// The negative order runs this component's Start before scripts at the default order of zero.
    /// </summary>
    [DefaultExecutionOrder(-10)]
    public class EnemyTarget : MonoBehaviour, IRecycle
    {
        Vector2 topGatePoint;
        Vector2 bottomGatePoint;

        ICharacter iCharacter;

        public float DistanceWithGate { get; private set; }

        public Vector3 GatePos { get; private set; }

        public Vector3 StartPos { get; private set; }

        public Vector3 TargetAttack { get; private set; }

        public Vector3 MovementTarget
        {
            get { return GetTarget(); } 
        }

        void Start()
        {
            iCharacter = GetComponent<ICharacter>();

            SetTarget();
        }

        void SetTarget()
        {
            topGatePoint = (Vector2)EnemyTargetManager.Instance.TopPoint.position;
            bottomGatePoint = (Vector2)EnemyTargetManager.Instance.BottomPoint.position;

            Vector3 gatePoint = GetTarget();

            GatePos = new Vector3(gatePoint.x, gatePoint.y, transform.position.z);
            StartPos = new Vector3(global::Resolution.PixelPerfectCamera.Right, transform.position.y, transform.position.z);

            DistanceWithGate = MathHelper.Distance(GatePos, StartPos);

            Vector3 target = EnemyTargetManager.Instance.BulletTarget.position;
            TargetAttack = new Vector3(target.x, target.y, transform.position.z);
        }

        public Vector3 GetTarget()
        {
            if(iCharacter.Division == EnemyDivision.Fly)
            {
                return new Vector2(topGatePoint.x, transform.position.y);
            }

            return new Vector2(GetXPos(), transform.position.y);
        }

        public float GetSlope()
        {
            // Example: a top point of (2,4) and a bottom point of (0,0) give m = 4 / 2 = 2.
            float m = (topGatePoint.y - bottomGatePoint.y) / (topGatePoint.x - bottomGatePoint.x);

            return m;
        }

        public float GetXPos()
        {
            float m = GetSlope();

            // Solves y = m(x - topX) + topY for x. With m = 2, a top point of (2,4) and y = 2,
            // this gives (2 - 4 + 4) / 2 = 1.
            float x = ((transform.position.y - topGatePoint.y + (m * topGatePoint.x)) / m);

            return x;
        }

        public void Restart()
        {
            Start();
        }

        public void Shutdown()
        {
        }
    }
}
