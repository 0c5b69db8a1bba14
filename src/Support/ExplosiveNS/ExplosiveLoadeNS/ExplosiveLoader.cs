/*
 * Listens to ExplosiveUI.OnLoadExplosiveRequest while enabled and turns each request into an
 * effect. HP raises OnGiveHealth, and any other item is instantiated from a prefab loaded in
 * Start. Spawn chooses the start point by whether the prefab has IExplosiveTarget, passes the
 * level to every IExplosiveStats component, then either gives the target to the falling item or
 * throws its BallisticMotion along an arc. Every request, HP included, then raises OnNoisyGiven
 * with the level's noise.
 */
using System.Collections.Generic;
using General.Pool;
using Support.ItemNS.Enum;
using Support.ItemNS.Model.RowData;
using Support.MotionNS;
using UI.RackItemNS.Explosive;
using UnityEngine;
using Utility;

namespace Support.ExplosiveNS.ExplosiveLoadeNS
{
    // Spawns the explosive that the player drags from the rack onto the field. Falling items drop
    // from the top of the screen onto the target, ballistic items are thrown from this object's
    // position, others (AcidRain, AntiNoisy) act where they are. HP heals the gate instead.
    public class ExplosiveLoader : MonoBehaviour
    {
        public delegate void GiveHealthDelegate(float health);
        public static event GiveHealthDelegate OnGiveHealth;

        public delegate void GiveNoisyDelegate(float noisy);
        public static event GiveNoisyDelegate OnNoisyGiven;

        [SerializeField] private float throwSpeed = 10f;
        [SerializeField] private float throwHeight = 2f;

        /// <summary>
        /// Keyed by ItemName. An item not added in Start makes LoadExplosive throw
        /// KeyNotFoundException, and a request that arrives before Start finds the dictionary null.
        /// </summary>
        private Dictionary<ItemName, GameObject> prefabs;

        private void Start()
        {
            prefabs = new Dictionary<ItemName, GameObject>();
            prefabs.Add(ItemName.Grenade, Resources.Load<GameObject>(HelperPath.Support.Explosive.Grenade));
            prefabs.Add(ItemName.Molotov, Resources.Load<GameObject>(HelperPath.Support.Explosive.Molotov));
            prefabs.Add(ItemName.Freeze, Resources.Load<GameObject>(HelperPath.Support.Explosive.Freeze));
            prefabs.Add(ItemName.AirStrike, Resources.Load<GameObject>(HelperPath.Support.Explosive.AirStrike));
            prefabs.Add(ItemName.Electric, Resources.Load<GameObject>(HelperPath.Support.Explosive.Accu));
            prefabs.Add(ItemName.AcidRain, Resources.Load<GameObject>(HelperPath.Support.Explosive.AcidRain));
            prefabs.Add(ItemName.PushBack, Resources.Load<GameObject>(HelperPath.Support.Explosive.Backward));
            prefabs.Add(ItemName.AntiNoisy, Resources.Load<GameObject>(HelperPath.Support.Explosive.BlackHole));
        }

        private void OnEnable()
        {
            ExplosiveUI.OnLoadExplosiveRequest += LoadExplosive;
        }

        private void OnDisable()
        {
            ExplosiveUI.OnLoadExplosiveRequest -= LoadExplosive;
        }

        private void LoadExplosive(ItemLevelModel itemLevel, Vector3 target)
        {
            // The level's Name string is mapped to an ItemName. An unmapped name throws here,
            // before any event is raised.
            ItemName itemName = ItemEnumHelper.itemName[itemLevel.Name];
            if (itemName == ItemName.HP)
            {
                if (OnGiveHealth != null)
                {
                    OnGiveHealth(itemLevel.StatsNonWeapon.Health);
                }
            }
            else
            {
                Spawn(prefabs[itemName], itemLevel, target);
            }

            // Given after Init, so an AntiNoisy's own noise is already blocked.
            if (OnNoisyGiven != null)
            {
                OnNoisyGiven(itemLevel.StatsNonWeapon.Noisy);
            }
        }

        private void Spawn(GameObject prefab, ItemLevelModel itemLevel, Vector3 target)
        {
            bool isFalling = prefab.GetComponent<IExplosiveTarget>() != null;
            // A falling item starts at the top of the camera view directly above the target,
            // keeping the target's x and z; other items start on the target itself.
            Vector3 startPos = isFalling ? new Vector3(target.x, Resolution.PixelPerfectCamera.Top, target.z) : target;
            GameObject explosive = GameObjectUtil.Instance.Instantiate(prefab, startPos);

            // Stats go in before the object's Start, which reads them.
            IExplosiveStats[] stats = explosive.GetComponents<IExplosiveStats>();
            for (int i = 0; i < stats.Length; i++)
            {
                stats[i].Init(itemLevel);
            }

            if (isFalling)
            {
                explosive.GetComponent<IExplosiveTarget>().Initialize(target);
                return;
            }

            BallisticMotion ballistic = explosive.GetComponent<BallisticMotion>();
            if (ballistic != null)
            {
                Throw(ballistic, target);
            }
        }

        private void Throw(BallisticMotion ballistic, Vector3 target)
        {
            Vector3 origin = transform.position;
            // The target's z is set to the origin's, so only the x and y offset shapes the throw.
            target.z = origin.z;

            Vector3 fireVelocity;
            float gravity;
            Vector3 impactPoint;
            // Solves for a launch with lateral speed throwSpeed and an arc peak throwHeight above,
            // aimed at a still target (zero velocity). It returns both the launch velocity and the
            // gravity that fits that arc.
            if (!fts.solve_ballistic_arc_lateral(origin, throwSpeed, target, Vector3.zero, throwHeight, out fireVelocity, out gravity, out impactPoint))
            {
                // When no arc is found, the item flies straight at the target at throwSpeed with
                // no gravity.
                fireVelocity = (target - origin).normalized * throwSpeed;
                gravity = 0;
            }

            ballistic.Initialize(origin, target, gravity);
            ballistic.AddImpulse(fireVelocity);
        }
    }
}
