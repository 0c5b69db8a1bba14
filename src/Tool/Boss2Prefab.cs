/*
 * Fixed layout values for the Boss2 enemy: health bar, collider, shield, freeze and fire
 * placement, with the target point shared with Boss1. No builder hook is overridden, so the base
 * melee attack and walk movement apply.
 */
using UnityEngine;
using Utility;

namespace Tool {
	
	public class Boss2Prefab : EnemyFactoryBase {

        /// <summary>
        /// Taken from HelperEnemy once, when the instance is created, and returned by both name
        /// properties.
        /// </summary>
        string Name = HelperEnemy.Instance.Boss2;

        public override string EnemyName {
            get { return Name; }
        }

        public override string PrefabName
        {
            get { return Name; }
        }

        public override Vector2 TargetPos
        {
            // Converted to Vector2 on return, so z is dropped.
            get { return new Vector3(-109.0f, 321, 0.0f); }
        }

        public override Vector2 HealthBarPos
        {
            get { return new Vector2(81f, 509f); }
        }

        public override Vector2 HealthBarSize
        {
            get { return new Vector2(400, 24); }
        }

        public override Vector2 ColliderOffset
        {
            get { return new Vector2(98.56327f, 234.7523f); }
        }

        public override Vector2 ColliderSize
        {
            get { return new Vector2(253.106f, 487.7221f); }
        }

        public override Vector2 ShieldPos
        {
            get { return new Vector2(61, -40); }
        }

        public override Vector2 ShieldScale
        {
            get { return new Vector2(2, 2); }
        }

        public override Vector2 FreezePos
        {
            get { return new Vector2(93, -17); }
        }

        public override Vector2 FreezeSize
        {
            get { return new Vector2(3f, 3); }
        }

        public override Vector2 FirePos1
        {
            get { return new Vector2(110, 223); }
        }

        public override Vector2 FirePos2
        {
            get { return new Vector2(161, 168); }
        }

        public override Vector2 FireSize
        {
            // Width 2 and height 1.5, passed to AddFireEffect as its size arguments.
            get { return new Vector2(2, 1.5f); }
        }
    }
}
