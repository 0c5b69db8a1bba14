/*
 * Supplies constant setup for the Sakera zombie to EnemyFactoryBase. One name serves as both the
 * enemy and prefab name, and layout vectors cover target, health bar, collider, shield, freeze and
 * fire. With no hook overrides, all component setup is left to the base class.
 */
using UnityEngine;
using Character.EnemyNS.EnemyAttackNS;
using Utility;

namespace Tool
{
    class ZombieSakeraPrefab : EnemyFactoryBase
    {
        private string Name = HelperEnemy.Instance.ZombieSakera;
        public override string EnemyName { get { return Name; } }
        public override string PrefabName { get { return Name; } }
        public override Vector2 TargetPos { get { return new Vector3(-20, 156, 0); } }
        public override Vector2 HealthBarPos { get { return new Vector2(-19, 265); } }
        public override Vector2 HealthBarSize { get { return new Vector2(180, 11); } }
        public override Vector2 ColliderOffset { get { return new Vector2(-21.18648f, 121.2345f); } }
        public override Vector2 ColliderSize { get { return new Vector2(135.6698f, 241.3932f); } }
        public override Vector2 ShieldPos { get { return new Vector2(-18, -11.7f); } }
        public override Vector2 ShieldScale { get { return new Vector2(1, 1); } }
        public override Vector2 FreezePos { get { return new Vector2(0, 0); } }
        public override Vector2 FreezeSize { get { return new Vector2(1, 1); } }
        /// <summary>
        /// The two-argument Vector3 (z = 0) is narrowed on return to the Vector2 (-10, 83).
        /// </summary>
        public override Vector2 FirePos1 { get { return new Vector3(-10, 83); } }
        public override Vector2 FirePos2 { get { return new Vector2(28, 59); } }
        public override Vector2 FireSize { get { return new Vector2(1f, 1); } }
    }

}
