/*
 * Configures the thief zombie for EnemyFactoryBase with a shared enemy and prefab name and
 * constant layout vectors. Its attack hook attaches EnemyAttackResource to the object being built.
 * Movement and other components are left to the base class.
 */
using Character.EnemyNS.EnemyAttackNS;
using UnityEngine;
using Character.EnemyNS.Interface;
using Utility;

namespace Tool
{
    internal class ZombieThiefPrefab : EnemyFactoryBase
    {
        private string Name = HelperEnemy.Instance.ZombieThief;
        public override string EnemyName { get { return Name; } }
        public override string PrefabName { get { return Name; } }
        /// <summary>
        /// The Vector3 is narrowed to the Vector2 (-24, 164), and z is dropped.
        /// </summary>
        public override Vector2 TargetPos { get { return new Vector3(-24, 164, 0); } }
        public override Vector2 HealthBarPos { get { return new Vector3(-1.7f, 260.8f, 0); } }
        public override Vector2 HealthBarSize { get { return new Vector2(180, 11); } }
        public override Vector2 ColliderOffset { get { return new Vector2(-2.453362f, 117.6815f); } }
        public override Vector2 ColliderSize { get { return new Vector2(134.2167f, 220.5468f); } }
        public override Vector2 ShieldPos { get { return new Vector3(7.8f, -11.7f); } }
        public override Vector2 ShieldScale { get { return new Vector2(1, 1); } }
        public override Vector2 FreezePos { get { return new Vector3(0, 0, 0); } }
        public override Vector2 FreezeSize { get { return new Vector2(1f, 1); } }
        public override Vector2 FirePos1 { get { return new Vector2(103.1f, 74.5f); } }
        public override Vector2 FirePos2 { get { return new Vector2(27, 146.7f); } }
        public override Vector2 FireSize { get { return new Vector2(1f, 0.5f); } }

        protected override void AddAttackBehaviour(ref GameObject tempEnemy)
        {
            // Only this component is added; the override does not call the base
            // AddAttackBehaviour.
            tempEnemy.AddComponent<EnemyAttackResource>();
        }

    }
}
