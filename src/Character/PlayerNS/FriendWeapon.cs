/*
 * Weapon manager for a friend character that fires by itself. InitWeapons registers three weapons
 * by item name. Start then looks up the profile's stored item for weaponName and its current
 * level, loads that level's stats into the weapon and selects it. Finally it builds the auto-shot,
 * which Update ticks every frame; the overrides supply its reload rate and perform the shot.
 */
using Manager;
using Support.ItemNS.Enum;
using Support.ItemNS.Model;
using Support.ItemNS.Model.RowData;
using Support.WeaponNS;
using Support.WeaponNS.Inventory;
using System.Collections.Generic;
using UnityEngine;

namespace Character.PlayerNS
{
    public class FriendWeapon : WeaponManager
    {
        [SerializeField]
        private bool IsTimeBase;
        bool IsReady;

        protected override void InitWeapons(WeaponOwnerEnum owner)
        {
            weaponsDict = new Dictionary<ItemName, Weapon>();
            // Only these three names are keys, so a weaponName outside them makes the lookup in
            // Start throw KeyNotFoundException.
            weaponsDict.Add(ItemName.Hitman, new HitManWeapon(owner));
            weaponsDict.Add(ItemName.Commando, new CommandoWeapon(owner));
            weaponsDict.Add(ItemName.FlameThrower, new BurnerWeapon(owner));
        }

        protected override void Start()
        {
            base.Start();

            UserItemModel userItem = GameManager.Instance.Profile.UserItem.GetByItemName(weaponName);
            // The stored item's Id is cast to ItemName to find the level row matching its
            // ItemLevelId.
            ItemLevelModel itemLevel = GameManager.Instance.Profile.DataItem.GetCurrentItemLevel((ItemName)userItem.Id,
                userItem.ItemLevelId);

            weaponsDict[weaponName].InitStats(itemLevel.Stats);
            SetWeapon(weaponName);

            currentWeapon.Stats.Range = GetRange();
            // Set in the inspector: true builds the time-based auto-shot, which receives this
            // manager in both arguments; false builds the plain AutoShot.
            if (IsTimeBase)
            {
                mAutoShot = new AutoShotBaseTime(this, this);
            }
            else
            {
                mAutoShot = new AutoShot(this);
            }
            IsReady = true;
        }

        float GetRange()
        {
            return currentWeapon.Stats.Range;
        }

        public override float AutoShotReload()
        {
            return currentWeapon.Stats.ReloadRate;
        }

        public override void AutoShotFire(Vector3 target)
        {
            // Shifts only the aim point's height, by the amount GetAccurasi derives from the
            // shooter's position and the target, before pulling the trigger.
            target.y += GetAccurasi(transform.position, target);
            _OnPullTrigger(target);
        }

        public override void AutoShotFailure()
        {
            
        }

        void Update()
        {
            // Start builds mAutoShot before Unity's first Update, so the tick always has an
            // object.
            GetAutoShot().Update();
        }

    }
}
