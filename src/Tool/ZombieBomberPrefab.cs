/*
 * Configures the bomber enemy for EnemyFactoryBase with one name shared by EnemyName and
 * PrefabName, plus constant layout vectors. Its hooks attach EnemykamikazeAttack and add no other
 * components. Several vectors are written as Vector3 and narrowed to Vector2 on return.
 */
using UnityEngine;
using Character.EnemyNS.EnemyAttackNS;
using Utility;
namespace Tool
{
    class ZombieBomberPrefab : EnemyFactoryBase
    {
        private string Name = HelperEnemy.Instance.ZombieBomber;
        public override string EnemyName { get { return Name; } }
        public override string PrefabName { get { return Name; } }
        /// <summary>
        /// Unity converts the Vector3 to a Vector2 implicitly and drops z, so this yields (-20,
        /// 152).
        /// </summary>
        public override Vector2 TargetPos { get { return new Vector3(-20, 152, 0); } }
        public override Vector2 HealthBarPos { get { return new Vector3(-12, 226, 0); } }
        public override Vector2 HealthBarSize { get { return new Vector2(180, 11); } }
        public override Vector2 ColliderOffset { get { return new Vector2(6.599991f, 98.55042f); } }
        public override Vector2 ColliderSize { get { return new Vector2(146.6836f, 197.1008f); } }
        public override Vector2 ShieldPos { get { return new Vector3(0, 0); } }
        public override Vector2 ShieldScale { get { return new Vector2(1, 1); } }
        public override Vector2 FreezePos { get { return new Vector3(18.1f, 0,0); } }
        public override Vector2 FreezeSize { get { return new Vector2(1.2f, 1); } }
        public override Vector2 FirePos1 { get { return new Vector2(19f, 129f); } }
        public override Vector2 FirePos2 { get { return new Vector2(57, 70); } }
        public override Vector2 FireSize { get { return new Vector2(1f, .5f); } }

        /// <summary>
        /// The empty override adds no extra components, and the base version is not run for this
        /// enemy.
        /// </summary>
        protected override void AddOtherComponent(ref GameObject tempEnemy)
        {

        }

        protected override void AddAttackBehaviour(ref GameObject tempEnemy)
        {
            tempEnemy.AddComponent<EnemykamikazeAttack>();
        }
      
    }


}
