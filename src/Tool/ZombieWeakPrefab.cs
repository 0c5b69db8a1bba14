/*
 * Enemy factory settings for the enemy named by HelperEnemy.Instance.Jhonson, with the same
 * layout, shield, freeze and fire values as ZombieWalkerPrefab. Unlike that class it does not
 * override AddOtherComponent, so no AddHelm call is made here.
 */
using UnityEngine;
using Utility;

namespace Tool
{
    class ZombieWeakPrefab: EnemyFactoryBase
    {
        /// <summary>
        /// Read once when the factory is constructed, and used as both the enemy name and the
        /// prefab name.
        /// </summary>
        string Name = HelperEnemy.Instance.Jhonson;

        public override string EnemyName { get { return Name; } }

        public override string PrefabName { get { return Name; } }

        public override Vector2 TargetPos { get { return new Vector3(-26f, 160); } }

        public override Vector2 HealthBarPos { get { return new Vector3(-16, 258); } }

        public override Vector2 HealthBarSize { get { return new Vector2(180f, 11f); } }

        public override Vector2 ColliderOffset { get { return new Vector2(-13.20977f, 115.7347f); } }

        public override Vector2 ColliderSize { get { return new Vector2(147.738f, 231.4695f); } }

        public override Vector2 ShieldPos { get { return new Vector3(-7.8f, -11.7f); } }

        public override Vector2 ShieldScale { get { return new Vector2(1, 1); } }

        /// <summary>
        /// Converting this Vector3 to a Vector2 drops z, leaving (23.2, 0).
        /// </summary>
        public override Vector2 FreezePos { get { return new Vector3(23.2f, 0f, 0f); } }

        public override Vector2 FreezeSize { get { return new Vector2(1, 1); } }

        public override Vector2 FirePos1 { get { return new Vector2(8, 142); } }

        public override Vector2 FirePos2 { get { return new Vector2(49, 58); } }

        public override Vector2 FireSize { get { return new Vector2(1, 0.5f); } }
    }
}
