/*
 * Abstract base for enemy builders. Subclasses supply layout values through abstract and virtual
 * properties. AddScriptBehaviour attaches the shared enemy components to a GameObject in a set
 * order, calling the overridable AddMovementBehaviour and AddAttackBehaviour hooks part of the way
 * through, and adds the freeze and fire effects only when HasFreezeEffect and HasFireEffect are
 * true. The static objectList is shared by every factory and keyed by the hash of an enemy name;
 * CreatePrefab looks up the factory's own name there and stores the result in the static emptyObj.
 */
using System.Collections.Generic;
using UnityEngine;
using General.Pool;
using Character.EnemyNS;
using Character.EnemyNS.Interface;
using Character.EnemyNS.EnemyMovementNS;
using Character.EnemyNS.EnemyAttackNS;
using Character.EnemyNS.EnemyEffectNS;

using Character.EnemyNS.EnemyAttackedNS;


namespace Tool {

    public abstract class EnemyFactoryBase : ScriptableObject {

        protected readonly string BasePrefabDir = "Assets/Resources/Enemy/";

        /// <summary>
        /// Static, so one table serves every factory; two names with equal hash codes map to the
        /// same entry.
        /// </summary>
        public static Dictionary<int, Object> objectList = new Dictionary<int, Object>();

        /// <summary>
        /// Static, and overwritten by each CreatePrefab call, whichever factory makes it.
        /// </summary>
        static Object emptyObj;

        public abstract string EnemyName {
            get;
        }

        public abstract string PrefabName {
            get;
        }

        public abstract Vector2 TargetPos {
            get;
        }

        public abstract Vector2 HealthBarPos {
            get;
        }

        public abstract Vector2 HealthBarSize {
            get;
        }

        public abstract Vector2 ColliderOffset {
            get;
        }

        public abstract Vector2 ColliderSize {
            get;
        }

        /// <summary>
        /// Virtual defaults: a subclass that does not override them gets a scale of (1, 1), zero
        /// positions and sizes, and both effects turned on.
        /// </summary>
        public virtual Vector2 ShieldScale {
            get { return new Vector2(1, 1); }
        }

        public virtual Vector2 ShieldPos {
            get { return new Vector3(0, 0); }
        }

        public virtual bool HasFireEffect {
            get { return true; }

        }

        public virtual bool HasFreezeEffect {
            get { return true; }
        }

        public virtual Vector2 FreezePos {
            get { return new Vector3(0, 0); }
        }

        public virtual Vector2 FreezeSize {
            get { return new Vector3(0, 0); }
        }

        public virtual Vector2 FirePos1 {
            get { return new Vector3(0, 0); }
        }

        public virtual Vector2 FirePos2 {
            get { return new Vector3(0, 0); }
        }

        public virtual Vector2 FireSize {
            get { return new Vector3(0, 0); }
        }

        protected virtual string GetAnimPath(string EnemyName) {
            // For an enemy name X, the result is Assets/Animations/Enemies/X/X.controller.
            return string.Format("Assets/Animations/Enemies/{0}/{0}.controller", EnemyName);
        }

        protected virtual string GetSpritePath(string EnemyName) {
            return string.Format("Assets/Textures/Character/Enemies/{0}/{0}_Walk.png", EnemyName);
        }

        /// <summary>
        /// Attaches the core enemy and listener components first. Then come movement, the backward
        /// listener and the attack from the virtual hooks, then sprite order and the bar, the
        /// optional effects, and last the recycling and relay components.
        /// </summary>
        protected void AddScriptBehaviour(ref GameObject tempObj, bool walk = true) {
            tempObj.AddComponent<Enemy>();
            tempObj.AddComponent<EnemyHp>();
            tempObj.AddComponent<EnemyAnimatonState>();
            tempObj.AddComponent<EnemyStateController>();
            tempObj.AddComponent<EnemyGetShotListener>();
            tempObj.AddComponent<EnemyGetExplosionListener>();
            tempObj.AddComponent<EnemyGetBurnListener>();
            tempObj.AddComponent<EnemyGetFrozenListener>();
            tempObj.AddComponent<EnemyGetShockListener>();
            tempObj.AddComponent<EnemyTarget>();
            AddMovementBehaviour(ref tempObj);
            tempObj.AddComponent<EnemyBackwardListener>();

            AddAttackBehaviour(ref tempObj);
            tempObj.AddComponent<EnemySpriteOrder>();
            tempObj.AddComponent<EnemyBar>();
            // FlyPrefab turns this off, so its zero FreezePos and FreezeSize never reach
            // AddFreezeEffect.
            if (HasFreezeEffect) {
                AddFreezeEffect(ref tempObj, FreezePos, FreezeSize.x, FreezeSize.y);
            }
            if (HasFireEffect) {
                // FireSize.x and FireSize.y become the width and height arguments.
                AddFireEffect(ref tempObj, FirePos1, FirePos2, FireSize.x, FireSize.y);
            }
            tempObj.AddComponent<RecycleGameObject>();
            tempObj.AddComponent<InternalEnemyRelay>();
        }

        protected void AddAnimator(ref GameObject tempEnemy, string enemyName) {

        }

        protected void AddBoxCollider2D(ref GameObject tempEnemy, Vector2 offset, Vector2 size) {
            tempEnemy.AddComponent<BoxCollider2D>();
            // If the object already had a BoxCollider2D, GetComponent returns the first one, so
            // the offset and size go to that collider instead of the one just added.
            tempEnemy.GetComponent<BoxCollider2D>().offset = offset;
            tempEnemy.GetComponent<BoxCollider2D>().size = size;
        }

        protected void AddSpriteRenderer(ref GameObject tempEnemy, string enemyName) {

        }

        protected void AddHelm(ref GameObject tempEnemy, int noHelmId, int halfHelmId, int fullHelmId) {
            Transform tempTransform = HelperPrefab.GetHelm(tempEnemy);

            tempEnemy.AddComponent<Character.EnemyNS.EnemyExtendableNS.EnemyHelmController>();

            tempEnemy.GetComponent<Character.EnemyNS.EnemyExtendableNS.EnemyHelmController>().SetAnimator(tempTransform.GetComponent<Animator>());

        }

        protected void AddFreezeEffect(ref GameObject tempEnemy, Vector3 position, float widht = 1f, float height = 1f) {
        }

        protected void AddFireEffect(ref GameObject tempEnemy, Vector3 position1, Vector3 position2, float widht = 1f, float height = 1f) {
        }

        Transform GetEffectClone(GameObject prefab, Vector3 pos, Transform parent, float widht, float heiht) {
            // pos is a world position even though a parent is given.
            GameObject tempObj = Instantiate(prefab, pos, Quaternion.identity, parent);
            // Scales by width and height with z held at 1, so width 3 and height 1 give a local
            // scale of (3, 1, 1).
            tempObj.transform.localScale = new Vector3(widht, heiht, 1.0f);
            return tempObj.transform;
        }

        public static void CreatePrefab(EnemyFactoryBase factory) {
            // Forwards to the instance method, so the factory's own overrides supply the name.
            factory.CreatePrefab();
        }

        public void CreatePrefab() {
            // TryGetValue sets emptyObj to null when the hash of the name is not a key in
            // objectList.
            objectList.TryGetValue(this.EnemyName.GetHashCode(), out emptyObj);
        }

        protected virtual void AddAttackBehaviour(ref GameObject tempEnemy) {
            // Default attack is melee; Boss3, Boss4, Boss5 and FlyPrefab override this hook.
            tempEnemy.AddComponent<EnemyMeleeAttack>();
        }

        protected virtual void AddMovementBehaviour(ref GameObject tempEnemy) {
            // Default movement is walking; FlyPrefab swaps in FlyMovement.
            tempEnemy.AddComponent<WalkMovement>();
        }

        protected virtual void AddOtherComponent(ref GameObject tempEnemy) {

        }
    }

}
