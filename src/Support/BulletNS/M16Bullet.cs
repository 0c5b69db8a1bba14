/*
 * Bullet that moves along its local x axis on each physics step until a scaled step counter passes
 * the target distance, then reports arrival; after damage it spawns an explosion and removes
 * itself.
 */
using UnityEngine;
using Character.EnemyNS;
using Utility;
using Character.PlayerNS;
using General.Pool;
using Character.EnemyNS.Interface;

namespace Support.BulletNS {
    public class M16Bullet : BulletBase {

        private const int Scale = 10000;

        private float MaxDistance;
        private float Step;
        [SerializeField]
        private float ExplodeMotionLenght;
        [SerializeField]
        private TrailRenderer mTrail;

        private float PerForward;

        protected override void AfterDamageEnemy() {
            Instantiate(Resources.Load<GameObject>(HelperPath.Support.Explosive.Explode),
                TargetPos, transform.rotation, transform);

            // The explosion is parented to the bullet, so destroying the bullet after
            // ExplodeMotionLenght seconds removes the explosion too.
            Destroy(gameObject, ExplodeMotionLenght);
        }

        protected override void OnInit() {
            PerForward = 2f - ValueConverter.GetHorizontalValue(1);
            Vector2 Pos = transform.position;
            // Distance scales linearly with its inputs, so this is 10000 times the real distance,
            // multiplied by GetVerticalValue(.9).
            MaxDistance = Vector2.Distance(Pos * Scale, TargetPos * Scale) * ValueConverter.GetVerticalValue(.9f);
            Step = MaxDistance - Mathf.Floor(MaxDistance);
            AllowMove = true;
            //Trail
            mTrail.startWidth = 0;
            mTrail.endWidth = 0.1f;
        }

        protected void FixedUpdate() {
            if (!AllowMove)
                return;
            Step += Scale;
            transform.Translate(PerForward, 0, 0);
            // Example: a MaxDistance of 15000.4 starts Step at 0.4, then 10000.4, then 20000.4, so
            // arrival comes on the second physics step.
            if (Step >= MaxDistance) {
                AllowMove = false;
                OnReachTarget(Target);
            }
        }

    }

}
