/*
 * Configures the RPG zombie for EnemyFactoryBase with a shared enemy and prefab name and constant
 * layout vectors, including a 1.3 shield scale. Its attack hook is overridden with an empty body,
 * so no attack component is added here and the base version does not run. Movement and other
 * components stay with the base class.
 */
using UnityEngine;
using Character.EnemyNS.EnemyAttackNS;
using Utility;

namespace Tool
{
    class ZombieRPG : EnemyFactoryBase
    {
        private string Name = HelperEnemy.Instance.ZombieRPG;
        public override string EnemyName { get { return Name; } }
        public override string PrefabName { get { return Name; } }
        /// <summary>
        /// The Vector3 is narrowed to the Vector2 (-22.4, 212), and z is dropped.
        /// </summary>
        public override Vector2 TargetPos { get { return new Vector3(-22.4f, 212, 0); } }
        public override Vector2 HealthBarPos { get { return new Vector3(-6, 270, 0); } }
        public override Vector2 HealthBarSize { get { return new Vector2(180, 11); } }
        public override Vector2 ColliderOffset { get { return new Vector2(-2.012627f, 124.3935f); } }
        public override Vector2 ColliderSize { get { return new Vector2(177.0088f, 262.5718f); } }
        public override Vector2 ShieldPos { get { return new Vector3(-8, -24); } }
        public override Vector2 ShieldScale { get { return new Vector2(1.3f, 1.3f); } }
        public override Vector2 FreezePos { get { return new Vector3(18.1f, 0, 0); } }
        public override Vector2 FreezeSize { get { return new Vector2(1f, 1); } }
        public override Vector2 FirePos1 { get { return new Vector2(35, 160); } }
        public override Vector2 FirePos2 { get { return new Vector2(65, 95); } }
        public override Vector2 FireSize { get { return new Vector2(1f, .5f); } }

        protected override void AddAttackBehaviour(ref GameObject tempEnemy)
        {
        }
    }

}
