/*
 * Supplies constant setup for the China zombie to EnemyFactoryBase. One name is used as both the
 * enemy and prefab name, and layout vectors cover target, health bar, collider, shield, freeze and
 * fire. No hook methods are overridden, so component setup is left entirely to the base class.
 */
using UnityEngine;
using Character.EnemyNS.EnemyAttackNS;
using Utility;

namespace Tool
{
    class ZombieChinaPrefab : EnemyFactoryBase
    {
        private string Name = HelperEnemy.Instance.ZombieChina;
        public override string EnemyName { get { return Name; } }
        public override string PrefabName { get { return Name; } }
        public override Vector2 TargetPos { get { return new Vector3(-28, 158, 0); } }
        public override Vector2 HealthBarPos { get { return new Vector3(-22, 252, 0); } }
        public override Vector2 HealthBarSize { get { return new Vector2(180, 11); } }
        public override Vector2 ColliderOffset { get { return new Vector2(-21.82951f, 119.6676f); } }
        public override Vector2 ColliderSize { get { return new Vector2(146.4025f, 235.9401f); } }
        public override Vector2 ShieldPos { get { return new Vector3(-15.8f, -8.4f); } }
        public override Vector2 ShieldScale { get { return new Vector2(1, 1); } }
        public override Vector2 FreezePos { get { return new Vector2(0,0); } }
        public override Vector2 FreezeSize { get { return new Vector2(1, 1); } }
        /// <summary>
        /// Built with the two-argument Vector3 constructor (z = 0) and narrowed to the Vector2
        /// (-10, 116) on return.
        /// </summary>
        public override Vector2 FirePos1 { get { return new Vector3(-10, 116); } }
        public override Vector2 FirePos2 { get { return new Vector2(-8, 114); } }
        public override Vector2 FireSize { get { return new Vector2(1f, 1); } }
    }

}
