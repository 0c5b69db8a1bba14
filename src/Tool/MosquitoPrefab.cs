/*
 * Supplies the fixed setup for one flying enemy to the EnemyFactoryBase it derives from. One name
 * serves as both the enemy name and the prefab name, and the same name builds the sprite path.
 * Layout vectors are given for target, health bar, collider, shield, freeze and fire effects. Its
 * hooks add a FlyMovement component and nothing for attack. Every property returns a constant, so
 * each call gives the same value.
 */
using UnityEngine;
using Character.EnemyNS.EnemyMovementNS;
using Utility;
namespace Tool
{
    class MosquitoPrefab : EnemyFactoryBase
    {
        /// <summary>
        /// Read from HelperEnemy once, when the instance is constructed; EnemyName and PrefabName
        /// both return this one string.
        /// </summary>
        private string Name = HelperEnemy.Instance.Mosquito;

        public override string EnemyName
        {
            get
            {
                return Name;
            }
        }

        public override string PrefabName
        {
            get
            {
                return Name;
            }
        }
        public override Vector2 TargetPos { get { return Vector2.zero; } }
        public override Vector2 HealthBarPos { get { return new Vector2(0, 53.3f); } }
        public override Vector2 HealthBarSize { get { return new Vector2(120, 7f); } }
        public override Vector2 ColliderOffset { get { return new Vector2(-12.84343f, -5.444965f); } }
        public override Vector2 ColliderSize { get { return new Vector2(87.12812f, 75.92113f); } }
        public override Vector2 ShieldPos { get { return new Vector2(0.5f, -60); } }
        public override Vector2 ShieldScale { get { return new Vector2(0.6f, 0.6f); } }
        /// <summary>
        /// The freeze effect is off for this enemy, and FreezePos and FreezeSize are both zero.
        /// </summary>
        public override bool HasFreezeEffect { get { return false; } }
        public override Vector2 FreezePos { get { return Vector2.zero; } }
        public override Vector2 FreezeSize { get { return Vector2.zero; } }
        public override Vector2 FirePos1 { get { return new Vector2(13.1f, -7.9f); } }
        public override Vector2 FirePos2 { get { return Vector2.zero; } }
        public override Vector2 FireSize { get { return new Vector2(.5f, .25f); } }

        protected override string GetSpritePath(string EnemyName)
        {
            // {0} appears twice, so a name N gives Assets/Textures/Character/Enemies/N/N_Fly.png.
            return string.Format("Assets/Textures/Character/Enemies/{0}/{0}_Fly.png", EnemyName);
        }
        /// <summary>
        /// The empty override adds no attack component, and the base implementation does not run
        /// for this enemy.
        /// </summary>
        protected override void AddAttackBehaviour(ref GameObject tempEnemy)
        {

        }
        protected override void AddMovementBehaviour(ref GameObject tempEnemy)
        {
            tempEnemy.AddComponent<FlyMovement>();
        }
    }
}
