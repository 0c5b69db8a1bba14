using UnityEngine;

namespace InPlay.GateNS
{
    // Points of the gate for the enemies: the top and bottom ends of its front line and where their bullets aim.
    public class EnemyTargetManager : MonoBehaviour
    {
        [SerializeField]
        Transform topPoint;
        [SerializeField]
        Transform bottomPoint;
        [SerializeField]
        Transform bulletTarget;

        public static EnemyTargetManager Instance { get; private set; }

        public Transform TopPoint
        {
            get { return topPoint; }
        }

        public Transform BottomPoint
        {
            get { return bottomPoint; }
        }

        public Transform BulletTarget
        {
            get { return bulletTarget; }
        }

        void Awake()
        {
            Instance = this;
        }
    }
}
