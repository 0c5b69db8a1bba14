/*
 * Configures the soldier zombie for EnemyFactoryBase with a shared enemy and prefab name and
 * constant layout vectors. The attack hook is overridden with an empty body, so no attack
 * component is added and the base implementation is skipped. Movement and other components are
 * left to the base class.
 */
using UnityEngine;
using Character.EnemyNS.EnemyAttackNS;
using Utility;

namespace Tool
{
    class ZombieSoldierPrefab : EnemyFactoryBase
    {
        private string Name = HelperEnemy.Instance.ZombieSoldier;
        public override string EnemyName { get { return Name; } }
        public override string PrefabName { get { return Name; } }
        /// <summary>
        /// The Vector3 is narrowed to the Vector2 (-22.4, 128.5), dropping the zero z.
        /// </summary>
        public override Vector2 TargetPos { get { return new Vector3(-22.4f, 128.5f, 0); } }
        public override Vector2 HealthBarPos { get { return new Vector3(-15.3f, 221.1f, 0); } }
        public override Vector2 HealthBarSize { get { return new Vector2(180, 11); } }
        public override Vector2 ColliderOffset { get { return new Vector2(-17.36027f, 108.6604f); } }
        public override Vector2 ColliderSize { get { return new Vector2(130.0866f, 208.0682f); } }
        public override Vector2 ShieldPos { get { return new Vector3(-8, -24); } }
        public override Vector2 ShieldScale { get { return new Vector2(1, 1); } }
        public override Vector2 FreezePos { get { return new Vector3(18.1f, 0, 0); } }
        public override Vector2 FreezeSize { get { return new Vector2(1, 1); } }
        public override Vector2 FirePos1 { get { return new Vector2(8.39992f, 134.5f); } }
        public override Vector2 FirePos2 { get { return new Vector2(36.1f, 69.7f); } }
        public override Vector2 FireSize { get { return new Vector2(1f, .5f); } }

        protected override void AddAttackBehaviour(ref GameObject tempEnemy)
        {
        }
    }

}
