/*
 * Abstract base for weapon holders. Subclasses fill weaponsDict in InitWeapons, which Start calls
 * with the serialized owner. SetWeapon makes a dictionary entry current, calling AddNewWeapon
 * first if that entry's stats are not yet set, then raises OnWeaponReady so relays can pass the
 * change on. _OnPullTrigger records the target and returns the handler's verdict on whether to
 * fire, and ShotAlways forwards continuous-fire start and stop through OnPullTriggerAlways.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Support.ItemNS.Enum;
using Support.WeaponNS.Inventory;
using UnityEngine;
using Character.EnemyNS.Interface;

namespace Support.WeaponNS
{
    [RequireComponent(typeof(TimerShotManager))]
    [RequireComponent(typeof(WeaponAudio))]
    [RequireComponent(typeof(WeaponRelay))]
    [RequireComponent(typeof(Support.WeaponNS.AmmoNS.AmmoManagerBase))]
    public abstract class WeaponManager : MonoBehaviour, IWeaponManager,IWeaponManagerAutoShot, IWeaponSelect
    {
        [SerializeField]
        protected ItemName weaponName;
        [SerializeField]
        protected WeaponOwnerEnum owner;

        public delegate void WeaponReadyDelegate(IWeapon iWeapon);

        public event WeaponReadyDelegate OnWeaponReady;

        protected Dictionary<ItemName, Weapon> weaponsDict;


        public delegate bool dOnPullTrigger(IWeaponManager iWeaponManager);
        public delegate void dOnPullTriggerAlways(ICharacter mTarget,bool IsStart);
        public event dOnPullTrigger OnPullTrigger;
        public event dOnPullTriggerAlways OnPullTriggerAlways;
        protected AutoShotBase mAutoShot { get; set; }
        public AutoShotBase GetAutoShot()
        {
            return mAutoShot;
        }
        public MonoBehaviour mono { get { return this; } }


        public Vector3 target { get; private set; }
        /// <summary>
        /// The first child of this GameObject is taken as the weapon tip; with no children,
        /// GetChild throws.
        /// </summary>
        public Transform weaponTip { get { return gameObject.transform.GetChild(0).transform; } }
        public IWeapon currentWeapon { get; protected set; }
        protected virtual void Start()
        {
            InitWeapons(owner);
        }

        protected abstract void InitWeapons(WeaponOwnerEnum owner);

        protected bool _OnPullTrigger(Vector3 targetPos)
        {
            if (!ReferenceEquals(OnPullTrigger, null))
            {
                target = targetPos;
                // With several handlers, the multicast delegate returns only the last handler's
                // result.
                return OnPullTrigger(this);
            }
            // With no subscriber there is no shot, and target keeps its previous value.
            return false;
        }

        protected void _OnPullTriggerAlways(ICharacter mTarget,bool IsStart)
        {
            if (!ReferenceEquals(OnPullTriggerAlways, null))
            {
                OnPullTriggerAlways(mTarget, IsStart);
            }
        }

        public void SetWeapon(ItemName weaponName)
        {
            // weaponName must already be a key, or the indexer throws; a null Stats marks an entry
            // that still needs AddNewWeapon.
            if (weaponsDict[weaponName].Stats == null)
            {
                AddNewWeapon(weaponName);
            }

            currentWeapon = weaponsDict[weaponName];

            if (!ReferenceEquals(OnWeaponReady, null))
            {
                OnWeaponReady(currentWeapon);
            }
        }

        protected virtual void AddNewWeapon(ItemName itemName)
        {
        }

        IEnumerator WaitingTillReady()
        {
            while (OnWeaponReady == null)
            {
                yield return null;
            }
            OnWeaponReady(currentWeapon);
        }

        protected float GetAccurasi(Vector2 Pos,Vector2 TargetPos)
        {
            var Distance = Vector2.Distance(Pos, TargetPos);
            // The spread grows with distance. For example, Accurate 0.1 at distance 5 gives a
            // random value between -0.5 and 0.5.
            var Accuracy = UnityEngine.Random.Range(-(currentWeapon.Stats.Accurate * Distance), currentWeapon.Stats.Accurate * Distance); 
            return Accuracy;
        }

        #region interface
        public void ShotAlways(ICharacter iCharacter,bool IsStart)
        {
            _OnPullTriggerAlways(iCharacter, IsStart);
        }

        public virtual void AutoShotFire(Vector3 target)
        {
           
        }

        public virtual void AutoShotFailure()
        {
            
        }

        public virtual float AutoShotReload()
        {
            return 0;

        }
        #endregion
    }
}
