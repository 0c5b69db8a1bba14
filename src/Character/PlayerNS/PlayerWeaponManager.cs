using Manager;
using Support.ItemNS.Enum;
using Support.ItemNS.Model;
using Support.WeaponNS;
using Support.WeaponNS.AmmoNS;
using Support.WeaponNS.Inventory;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Character.PlayerNS
{
    // The player's gun: a touch that starts on the play field pulls the trigger at the touched
    // point for as long as it is held, paced by the fire rate.
    public class PlayerWeaponManager : WeaponManager, IWeaponGiftReceiver
    {
        public delegate void ClickChangeDelegate(bool IsClick, bool IsShot, float LastClick);
        public event ClickChangeDelegate OnClickChange;

        TimerShotManager mShotManager;
        bool isClick;
        bool isShot;
        float lastClick;

        protected override void Start()
        {
            mShotManager = GetComponent<TimerShotManager>();
            base.Start();
            // The gun starts with its serialized weapon; the weapon rack changes it later.
            SetWeapon(weaponName);
            // With the auto-shot setting on (as AutoShotFeatureManager saved it), the gun also fires by itself.
            if (PlayerPrefs.GetInt(Utility.PlayerPrefsKey.AutoShot) == 1)
                mAutoShot = new AutoShot(this);
        }

        // An auto shot is a pull of the trigger at the zombie, through the same checks as a tap.
        public override void AutoShotFire(Vector3 target)
        {
            if (mShotManager.CanShot)
                _OnPullTrigger(target);
        }

        protected override void InitWeapons(WeaponOwnerEnum owner)
        {
            weaponsDict = new Dictionary<ItemName, Weapon>();
            weaponsDict.Add(ItemName.Pistol, new Pistol(owner));
            weaponsDict.Add(ItemName.Shotgun, new ShotGun(owner));
            weaponsDict.Add(ItemName.MP5, new MP5(owner));
            weaponsDict.Add(ItemName.AK47, new AK47(owner));
            weaponsDict.Add(ItemName.M16, new M16(owner));
            weaponsDict.Add(ItemName.Sniper, new Sniper(owner));
            weaponsDict.Add(ItemName.RPG, new RPG(owner));
            weaponsDict.Add(ItemName.Minigun, new MiniGun(owner));
            weaponsDict.Add(ItemName.Aug, new Aug(owner));
            weaponsDict.Add(ItemName.SilencedPistol, new SilencedPistol(owner));
        }

        protected override void AddNewWeapon(ItemName itemName)
        {
            UserItemModel item = GameManager.Instance.Profile.UserItem.GetByItemName(itemName);
            if (item == null || !weaponsDict.ContainsKey((ItemName)item.Id))
                return;
            Weapon weapon = weaponsDict[(ItemName)item.Id];
            weapon.InitStats(GameManager.Instance.Profile.DataItem.GetCurrentItemLevel((ItemName)item.Id, item.ItemLevelId).Stats);
            weapon.TotalBullet = item.Total;
            weapon.SetBulletPrice(GameManager.Instance.Profile.DataItem.IsAmmunitionFree((ItemName)item.Id));
        }

        // The profile already holds the gift; a weapon not used yet takes its total from there.
        public void OnReceiveGift(ItemName name, int total)
        {
            if (!weaponsDict.ContainsKey(name))
                return;
            if (weaponsDict[name].Stats == null)
                AddNewWeapon(name);
            GetComponent<IAddWeaponAmmo>().OnAddWeaponAmmo(weaponsDict[name], total);
        }

        void Update()
        {
            if (currentWeapon == null)
                return;
            // A touch that starts on a UI object (a button, a dragged explosive) never fires.
            if (Input.GetMouseButtonDown(0))
                isClick = !IsPointerOnUI();

            if (isClick && Input.GetMouseButton(0))
            {
                lastClick = Time.time;
                if (mShotManager.CanShot)
                    isShot = _OnPullTrigger(GetTouchPoint());
                ClickChangeReport();
            }
            else if (isClick)
            {
                isClick = false;
                isShot = false;
                ClickChangeReport();
            }
        }

        Vector3 GetTouchPoint()
        {
            Vector3 point = Input.mousePosition.ScreenToWorldPoint();
            point.z = weaponTip.position.z;
            return point;
        }

        bool IsPointerOnUI()
        {
            return EventSystem.current != null && EventSystem.current.IsPointerOverGameObject();
        }

        void ClickChangeReport()
        {
            if (OnClickChange != null)
                OnClickChange(isClick, isShot, lastClick);
        }
    }
}
