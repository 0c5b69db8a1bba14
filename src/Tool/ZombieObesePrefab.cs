/*
 * Supplies the obese zombie's constant setup to EnemyFactoryBase. The same string serves as both
 * the enemy and prefab name. Layout vectors cover target, health bar, collider, shield, freeze and
 * fire, with shield and freeze scaled to 1.5. No hooks are overridden, so attack, movement and
 * other components come from the base class.
 */
using UnityEngine;
using Character.EnemyNS.EnemyAttackNS;
using Utility;

namespace Tool
{
    class ZombieObesePrefab : EnemyFactoryBase
    {
        private string Name = HelperEnemy.Instance.ZombieObese;
        public override string EnemyName { get { return Name; } }
        public override string PrefabName { get { return Name; } }
        public override Vector2 TargetPos { get { return new Vector3(21.5f, 228.3f, 0); } }
        public override Vector2 HealthBarPos { get { return new Vector3(-13.7f, 303.7f, 0); } }
        public override Vector2 HealthBarSize { get { return new Vector2(180, 11); } }
        public override Vector2 ColliderOffset { get { return new Vector2(32.01626f, 143.8938f); } }
        public override Vector2 ColliderSize { get { return new Vector2(191.1165f, 268.7412f); } }
        public override Vector2 ShieldPos { get { return new Vector2(-14, -24); } }
        public override Vector2 ShieldScale { get { return new Vector2(1.5f, 1.5f); } }
        /// <summary>
        /// The freeze position is at the origin, narrowed from Vector3 (0, 0, 0).
        /// </summary>
        public override Vector2 FreezePos { get { return new Vector3(0, 0, 0); } }
        public override Vector2 FreezeSize { get { return new Vector2(1.5f, 1.5f); } }
        public override Vector2 FirePos1 { get { return new Vector2(108.2f, 73.6f); } }
        public override Vector2 FirePos2 { get { return new Vector2(46.8f, 155.4f); } }
        public override Vector2 FireSize { get { return new Vector2(1f, 1); } }

  
    }
}
