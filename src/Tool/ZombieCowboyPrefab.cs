/*
 * Configures the cowboy zombie for EnemyFactoryBase with a shared enemy and prefab name, constant
 * layout vectors and three component hooks. Movement gets a BackAndForthMovement component, and
 * the attack hook adds nothing. The other-component hook calls the base AddHelm with fixed
 * numbers.
 */
using UnityEngine;
using Character.EnemyNS.EnemyAttackNS;
using Character.EnemyNS.EnemyMovementNS;
using Utility;

namespace Tool
{
    class ZombieCowboyPrefab : EnemyFactoryBase
    {
        private string Name = HelperEnemy.Instance.ZombieCowboy;
        public override string EnemyName { get { return Name; } }
        public override string PrefabName { get { return Name; } }
        /// <summary>
        /// Narrowed from Vector3, so z is discarded and the result is (-21, 156).
        /// </summary>
        public override Vector2 TargetPos { get { return new Vector3(-21, 156, 0); } }
        public override Vector2 HealthBarPos { get { return new Vector3(-4.3f, 220, 0); } }
        public override Vector2 HealthBarSize { get { return new Vector2(180, 11); } }
        public override Vector2 ColliderOffset { get { return new Vector2(-13.20977f, 115.7347f); } }
        public override Vector2 ColliderSize { get { return new Vector2(147.738f, 231.4695f); } }
        public override Vector2 ShieldPos { get { return new Vector3(0, 0); } }
        public override Vector2 ShieldScale { get { return new Vector2(1, 1); } }
        public override Vector2 FreezePos { get { return new Vector3(0, 0, 0); } }
        public override Vector2 FreezeSize { get { return new Vector2(1, 1); } }
        public override Vector2 FirePos1 { get { return new Vector2(-.1f, 126); } }
        public override Vector2 FirePos2 { get { return new Vector2(27.1f, 79.9f); } }
        public override Vector2 FireSize { get { return new Vector2(1f, .5f); } }

        protected override void AddMovementBehaviour(ref GameObject tempEnemy)
        {
           tempEnemy.AddComponent<BackAndForthMovement>();
        }

        /// <summary>
        /// The empty override adds no attack component, and the base implementation is not called.
        /// </summary>
        protected override void AddAttackBehaviour(ref GameObject tempEnemy)
        {
        }
        protected override void AddOtherComponent(ref GameObject tempEnemy)
        {
            // Passes the same ref object that is being built, together with this enemy's helm
            // numbers 6, 26 and 21.
            AddHelm(ref tempEnemy, 6,26,21);
        }
    }

}
