/*
 * Configures the mechanic zombie for EnemyFactoryBase with a shared enemy and prefab name and
 * constant layout vectors. Its only hook override is AddOtherComponent, which calls the base
 * AddHelm. Attack and movement setup fall through to the base class.
 */
using UnityEngine;
using Character.EnemyNS.Interface;
using Utility;

namespace Tool
{
    internal class ZombieMechanicPrefab : EnemyFactoryBase
    {
        private string Name = HelperEnemy.Instance.ZombieMechanic;
        public override string EnemyName { get { return Name; } }

        public override string PrefabName { get { return Name; } }
        /// <summary>
        /// The Vector3 literal is narrowed to the Vector2 (-8.7, 149.5), and the z of 0 is dropped.
        /// </summary>
        public override Vector2 TargetPos { get { return new Vector3(-8.7f, 149.5f, 0); } }
        public override Vector2 HealthBarPos { get { return new Vector3(-18, 222.8f, 0); } }
        public override Vector2 HealthBarSize { get { return new Vector2(180, 11); } }
        public override Vector2 ColliderOffset { get { return new Vector2(2.414871f, 108.2467f); } }
        public override Vector2 ColliderSize { get { return new Vector2(120.7874f, 207.2408f); } }
        public override Vector2 ShieldPos { get { return new Vector3(-7.8f, -11.7f); } }
        public override Vector2 ShieldScale { get { return new Vector2(1, 1); } }
        public override Vector2 FreezePos { get { return new Vector3(18.1f, 0, 0); } }
        public override Vector2 FreezeSize { get { return new Vector2(1f, 1); } }
        public override Vector2 FirePos1 { get { return new Vector2(1f, 79); } }
        public override Vector2 FirePos2 { get { return new Vector2(36, 51); } }
        public override Vector2 FireSize { get { return new Vector2(1f, 1); } }

        protected override void AddOtherComponent(ref GameObject tempEnemy)
        {
            // Passes the object being built by ref, together with this enemy's helm numbers 1, 22
            // and 18.
            AddHelm(ref tempEnemy, 1, 22, 18);
        }
    }
}
