/*
 * Configures the child zombie for EnemyFactoryBase purely through constant values. These are a
 * shared enemy and prefab name and layout vectors for target, health bar, collider, shield, freeze
 * and fire effects. It overrides no component hooks, so whatever the base class defines for
 * attack, movement and other components applies unchanged.
 */
using Character.EnemyNS.EnemyMovementNS;
using UnityEngine;
using Utility;

namespace Tool
{
    internal class ZombieChildPrefab : EnemyFactoryBase
    {
        private string Name = HelperEnemy.Instance.ZombieChild;
        public override string EnemyName { get { return Name; } }
        public override string PrefabName { get { return Name; } }
        /// <summary>
        /// The implicit Vector3-to-Vector2 conversion drops z, so the caller sees (-22.4, 128.5).
        /// </summary>
        public override Vector2 TargetPos { get { return new Vector3(-22.4f, 128.5f, 0); } }
        public override Vector2 HealthBarPos { get { return new Vector3(-8.9f, 198.3f, 0); } }
        public override Vector2 HealthBarSize { get { return new Vector2(180, 11); } }
        public override Vector2 ColliderOffset { get { return new Vector2(-9.305857f, 93.39962f); } }
        public override Vector2 ColliderSize { get { return new Vector2(113.9778f, 177.5466f); } }
        public override Vector2 ShieldPos { get { return new Vector3(-7.8f, -11.7f); } }
        public override Vector2 ShieldScale { get { return new Vector2(1, 1); } }
        public override Vector2 FreezePos { get { return new Vector3(18.1f, 0, 0); } }
        public override Vector2 FreezeSize { get { return new Vector2(1f, 1); } }
        public override Vector2 FirePos1 { get { return new Vector2(11.9f, 118.8f); } }
        public override Vector2 FirePos2 { get { return new Vector2(39.6f, 54); } }
        public override Vector2 FireSize { get { return new Vector2(1f, .5f); } }
    
    }
}
