/*
 * Enemy factory settings for the zombie tonk: a fixed name, layout positions and sizes, no fire or
 * freeze effects, and a TonkController added to the built object.
 */
using Character.EnemyNS.TonkNS;
using General.Pool;
using UnityEngine;
using Utility;

namespace Tool
{
    class ZombieTonkPrefab : EnemyFactoryBase
    {
        /// <summary>
        /// Read from HelperEnemy.Instance when the factory is constructed, and used as both the
        /// enemy name and the prefab name.
        /// </summary>
        string Name = HelperEnemy.Instance.ZombieTonk;
        public override string EnemyName { get { return Name; } }

        public override string PrefabName { get { return Name; } }

        /// <summary>
        /// A Vector3 is returned as a Vector2 by implicit conversion, which drops z; here z is
        /// already 0.
        /// </summary>
        public override Vector2 TargetPos { get { return new Vector3(-15f, 163f); } }

        public override Vector2 HealthBarPos { get { return new Vector3(0, 262); } }

        public override Vector2 HealthBarSize { get { return new Vector2(300f, 11f); } }

        public override Vector2 ColliderOffset { get { return new Vector2(-24.36481f, 118.8571f); } }

        public override Vector2 ColliderSize { get { return new Vector2(216f, 258f); } }

        public override Vector2 ShieldPos { get { return new Vector3(-25, -29); } }

        public override Vector2 ShieldScale { get { return new Vector2(1.2f, 1.2f); } }

        public override bool HasFireEffect { get { return false; } }

        public override bool HasFreezeEffect { get { return false; } }

        protected override void AddOtherComponent(ref GameObject tempEnemy)
        {
            tempEnemy.AddComponent<TonkController>();
        }
    }
}
