/*
 * Configures the nuclear zombie for EnemyFactoryBase with a shared enemy and prefab name and
 * constant layout vectors, with shield and freeze scaled to 1.5. Its attack hook adds
 * EnemyNuclearAttack. Movement and other components come from the base class.
 */
using UnityEngine;
using Character.EnemyNS.EnemyAttackNS;
using Utility;

namespace Tool
{
    class ZombieNuclearPrefab : EnemyFactoryBase
    {
        private string Name = HelperEnemy.Instance.ZombieNuclear;
        public override string EnemyName { get { return Name; } }
        public override string PrefabName { get { return Name; } }
        /// <summary>
        /// Narrowed from Vector3 to the Vector2 (21.5, 228.3), dropping z.
        /// </summary>
        public override Vector2 TargetPos { get { return new Vector3(21.5f, 228.3f, 0); } }
        public override Vector2 HealthBarPos { get { return new Vector3(-13.7f, 303.7f, 0); } }
        public override Vector2 HealthBarSize { get { return new Vector2(180, 11); } }
        public override Vector2 ColliderOffset { get { return new Vector2(32.01626f, 143.8938f); } }
        public override Vector2 ColliderSize { get { return new Vector2(191.1165f, 268.7412f); } }
        public override Vector2 ShieldPos { get { return new Vector2(-20, -24); } }
        public override Vector2 ShieldScale { get { return new Vector2(1.5f, 1.5f); } }
        public override Vector2 FreezePos { get { return new Vector3(21, -20, 0); } }
        public override Vector2 FreezeSize { get { return new Vector2(1.5f, 1.5f); } }
        public override Vector2 FirePos1 { get { return new Vector2(91.4f, 125.4f); } }
        public override Vector2 FirePos2 { get { return new Vector2(39.9f, 192.8f); } }
        public override Vector2 FireSize { get { return new Vector2(1f, .6f); } }

        protected override void AddAttackBehaviour(ref GameObject temp)
        {
            // Attaches the attack to the object being assembled. The parameter is named temp here
            // but is the same ref object that the other hooks receive.
            temp.AddComponent<EnemyNuclearAttack>();
        }
    }
}
