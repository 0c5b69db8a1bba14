/*
 * Turns one enemy's attack lifecycle into three static events that the whole class shares. While
 * the enemy is attacking, OnAttack is raised every frame. OnMoveBackWard is raised when the enemy
 * is sent backward, and OnDie is raised at zero HP. OnInvokeAttack sets the attacking flag, and
 * OnBackWard and OnZeroHp clear it first, so the per-frame OnAttack stops before either of the
 * other events fires.
 */
namespace Character.EnemyNS.EnemyAttackNS
{
    using UnityEngine;
    using Interface;

    public class ZombieJhonsonAttack : EnemyAttackBase, IZeroHpListener
    {
        private bool startAttack;
        private IAttackListener attackListener;
        public static event JhonsonAttack OnAttack;
        public static event JhonsonAttack OnDie;

        public static event JhonsonAttack OnMoveBackWard;

        public delegate void JhonsonAttack();

        protected override void Start()
        {
            attackListener = GetComponent<IAttackListener>();
            startAttack = false;
        }

        void Update()
        {
            // The events are static and shared by every instance, so each attacking zombie adds
            // its own OnAttack call to every frame.
            if (startAttack && !ReferenceEquals(OnAttack, null))
            {
                OnAttack();
            }
        }

        public override void OnBackWard()
        {
            startAttack = false;
            if (!ReferenceEquals(OnMoveBackWard, null))
            {
                OnMoveBackWard();
            }
        }

        protected override GameObject GetBulletPrefab()
        {
            return null;
        }

        public override void OnInvokeAttack(Vector3 target)
        {
            startAttack = true;
            OnStartAttackReport();
        }

        public override void OnStopAttack()
        {
        }

        public void OnZeroHp(object sender)
        {
            startAttack = false;

            if (!ReferenceEquals(OnDie, null))
            {
                OnDie();
            }
        }
    }
}
