/*
 * Supplies fixed layout values for the Boss1 enemy to EnemyFactoryBase: name, target point, health
 * bar, collider, shield, freeze and fire effect placement. It overrides no builder hook, so it
 * keeps the base melee attack and walk movement.
 */
using UnityEngine;
using Utility;
using Character.EnemyNS.EnemyMovementNS;
using Character.EnemyNS.EnemyAttackNS;
using Character.EnemyNS.EnemyEffectNS;
using General.Pool;
using Support;

namespace Tool {

    class Boss1Prefab : EnemyFactoryBase {

        /// <summary>
        /// Read once when the instance is created; EnemyName and PrefabName both return this value.
        /// </summary>
        string Name = HelperEnemy.Instance.Boss1;

        public override string EnemyName {
            get { return Name; }
        }

        public override string PrefabName {
            get { return Name; }
        }

        public override Vector2 TargetPos {
            // The Vector3 is converted to Vector2 on return, which drops z and gives (-109, 321).
            get { return new Vector3(-109.0f, 321, 0.0f); }
        }

        public override Vector2 HealthBarPos {
            get { return new Vector2(6f, 517f); }
        }

        public override Vector2 HealthBarSize {
            get { return new Vector2(400, 24); }
        }

        public override Vector2 ColliderOffset {
            get { return new Vector2(27.88138f, 228.6733f); }
        }

        public override Vector2 ColliderSize {
            get { return new Vector2(443.7294f, 475.5642f); }
        }

        public override Vector2 ShieldPos {
            // Vector2.one, which is (1, 1).
            get { return Vector2.one; }
        }

        public override Vector2 ShieldScale {
            get { return new Vector2(2, 2); }
        }

        public override Vector2 FreezePos {
            get { return new Vector2(31f, -10.7f); }
        }

        public override Vector2 FreezeSize {
            get { return new Vector2(3, 3); }
        }

        public override Vector2 FirePos1 {
            get { return new Vector2(-90f, 342f); }
        }

        public override Vector2 FirePos2 {
            get { return new Vector2(150, 261); }
        }

        public override Vector2 FireSize {
            get { return new Vector2(3, 1); }
        }
    }
}
