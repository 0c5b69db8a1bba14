/*
 * Builder values for the flying enemy. It has a small health bar, collider, shield and fire
 * effect, and no freeze effect. It uses a Fly sprite sheet instead of Walk, FlyMovement instead of
 * walking, and an attack hook that adds nothing.
 */
using UnityEngine;
using Utility;
using Character.EnemyNS.EnemyMovementNS;
using Character.EnemyNS.EnemyAttackNS;

namespace Tool {

    class FlyPrefab : EnemyFactoryBase {

        /// <summary>
        /// Read from HelperEnemy once, when the instance is created, and returned by both name
        /// properties.
        /// </summary>
        string Name = HelperEnemy.Instance.Fly;

        public override string EnemyName {
            get { return Name; }
        }

        public override string PrefabName {
            get { return Name; }
        }

        public override Vector2 TargetPos {
            // Vector3.zero converts to the Vector2 (0, 0).
            get { return Vector3.zero; }
        }

        public override Vector2 HealthBarPos {
            get { return new Vector2(-13.1f, 63.9f); }
        }

        public override Vector2 HealthBarSize {
            get { return new Vector2(120, 7); }
        }

        public override Vector2 ColliderOffset {
            get { return new Vector2(-17.59467f, -1.336624f); }
        }

        public override Vector2 ColliderSize {
            get { return new Vector2(121.4204f, 89.80147f); }
        }

        public override Vector2 ShieldPos {
            get { return new Vector2(-19.9f, -86.1f); }
        }

        public override Vector2 ShieldScale {
            get { return new Vector2(.7f, .7f); }
        }
        /// <summary>
        /// False here, so AddScriptBehaviour skips AddFreezeEffect for this enemy, and the zero
        /// freeze values below are not read there.
        /// </summary>
        public override bool HasFreezeEffect {
            get { return false; }
        }

        public override Vector2 FreezePos {
            get { return Vector2.zero; }
        }

        public override Vector2 FreezeSize {
            get { return Vector2.zero; }
        }

        public override Vector2 FirePos1 {
            get { return new Vector2(19.7f, -7.8f); }
        }

        public override Vector2 FirePos2 {
            get { return new Vector2(-16.6f, 11.6f); }
        }

        public override Vector2 FireSize {
            get { return new Vector2(.7f, .4f); }
        }

        protected override string GetSpritePath(string EnemyName) {
            // For a name X, the path ends in X/X_Fly.png instead of the base X/X_Walk.png.
            return string.Format("Assets/Textures/Character/Enemies/{0}/{0}_Fly.png", EnemyName);
        }

        /// <summary>
        /// The empty override adds no attack component, so the base EnemyMeleeAttack is not
        /// attached.
        /// </summary>
        protected override void AddAttackBehaviour(ref GameObject tempEnemy) {
        }

        protected override void AddMovementBehaviour(ref GameObject tempEnemy) {
            tempEnemy.AddComponent<FlyMovement>();
        }
    }

}
