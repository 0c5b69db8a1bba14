/*
 * Configures the ninja zombie for EnemyFactoryBase and gives it a ranged attack. A shuriken bullet
 * prefab is loaded from Resources and a single firing tip is placed on the enemy. An
 * EnemyTrounceAttack is then added and initialised through IEnemyAttacRepeat. ShieldScale is not
 * overridden, so the base value applies.
 */
using UnityEngine;
using Character.EnemyNS.EnemyAttackNS;
using Character.EnemyNS.Interface;
using Utility;

namespace Tool
{
    class ZombieNinjaPrefab : EnemyFactoryBase
    {
        private string Name = HelperEnemy.Instance.ZombieNinja;
        public override string EnemyName { get { return Name; } }
        public override string PrefabName { get { return Name; } }
        public override Vector2 TargetPos { get { return new Vector3(-3, 151, 0); } }
        public override Vector2 HealthBarPos { get { return new Vector3(-14.8f, 235.5f, 0); } }
        public override Vector2 HealthBarSize { get { return new Vector2(180, 11); } }
        public override Vector2 ColliderOffset { get { return new Vector2(-13.20977f, 115.7347f); } }
        public override Vector2 ColliderSize { get { return new Vector2(147.738f, 231.4695f); } }
        public override Vector2 ShieldPos { get { return new Vector3(7.8f, -11.7f); } }
        public override Vector2 FreezePos { get { return new Vector3(17.99995f, -5.000019f, 0); } }
        public override Vector2 FreezeSize { get { return new Vector2(1f, 1); } }
        public override Vector2 FirePos1 { get { return new Vector2(17.99995f, 79.99998f); } }
        public override Vector2 FirePos2 { get { return new Vector2(18, 49); } }
        public override Vector2 FireSize { get { return new Vector2(1f, 1); } }

        protected override void AddAttackBehaviour(ref GameObject tempEnemy)
        {
            // An array of exactly one tip transform, which is handed to Init below.
            Transform[] transformTip = new Transform[1];
            transformTip[0] = HelperPrefab.GetTipTransform(tempEnemy, new Vector3(-109, 80, 0));
            // Resources.Load returns null if no GameObject is found at that path.
            GameObject bullet = Resources.Load<GameObject>(HelperPath.Support.Bullet.Enemy.Shuriken);
            tempEnemy.AddComponent<EnemyTrounceAttack>();
            // This runs after AddComponent, so the newly added attack component is on the object
            // when GetComponent searches for the interface. The third argument is null and the
            // last is 1.
            tempEnemy.GetComponent<IEnemyAttacRepeat>().Init(bullet, transformTip, null, 1);
        }


    }

}
