/*
 * Keeps magazine and reserve counts for the weapon in use, plus a list with one model per weapon
 * name, so counts survive weapon switches. OnChangeWeapon writes CurrentAmmo back into the list,
 * then loads a copy of the new weapon's stored model or builds one from its stats. OnShot,
 * OnReload and AddWeaponAmmo then change CurrentAmmo. Most of those changes are announced through
 * the static OnChangeAmmo delegate, which all instances share, except for bullet-free weapons. The
 * constructor registers with the referee, and its end, restart and game-over states push the final
 * count out.
 */
using InPlay.Manager;
using Support.WeaponNS;
using System;
using UnityEngine;

namespace Support.WeaponNS.AmmoNS
{
    [RequireComponent(typeof(IReferee))]
    public class CurrentAmmoManager : InPlay.Listeners.IChangeStateListener<StateGame>
    {
        public CurrentAmmoManager()
        {
            // Registering makes this object receive OnChangeState calls from the referee.
            ammos = new FuList<AmmoModel>(15);
            RefereeProxy.Instance.RegisterChangeListener(this);
        }
        public delegate void dAmmoChange(AmmoModel mAmmoModel);
        public static dAmmoChange OnChangeAmmo;
        AmmoModel CurrentAmmo;
        protected FuList<AmmoModel> ammos;
        public AmmoModel GetAmmo()
        {
            return CurrentAmmo;
        }
        public bool IsAmmoEmpty()
        {
            return CurrentAmmo.ammoLeft <= 0;
        }

        public bool IsAmmoOnBetween()
        {
            // True only for a partly filled magazine: capacity 30 with 12 left gives true, while 0
            // or 30 give false; StateReady uses it to decide on an automatic reload.
            return CurrentAmmo.ammoLeft > 0 && CurrentAmmo.ammoLeft < CurrentAmmo.ammoCapacity;
        }

        /// <summary>
        /// Writes CurrentAmmo over the stored entry with the same name, moves it to the end of the
        /// list and announces it; with nothing selected or no matching entry, nothing happens.
        /// </summary>
        void MaybeSaveCurrentWeaponToList()
        {
            if (object.ReferenceEquals(CurrentAmmo, null))
                return;
            for (int i = 0; i < ammos.Count(); i++)
            {
                if (ammos.GetElement(i).weaponName == CurrentAmmo.weaponName)
                {
                    ammos.Remove(i);
                    ammos.Add(CurrentAmmo);
                    _OnChangeAmmo(CurrentAmmo);
                    break;
                }
            }
        }
        /// <summary>
        /// On a name match, CurrentAmmo becomes a new model copied field by field from the stored
        /// one; false means the weapon has no entry yet.
        /// </summary>
        bool GetAmmoFromList(IWeapon iWeapon)
        {
            for (int i = 0; i < ammos.Count(); i++)
            {
                if (ammos.GetElement(i).weaponName == iWeapon.WeaponName)
                {
                    AmmoModel nAmmoModel = ammos.GetElement(i);
                    CurrentAmmo = new AmmoModel()
                    {
                        ammoLeft = nAmmoModel.ammoLeft,
                        weaponName = nAmmoModel.weaponName,
                        ammoCapacity = nAmmoModel.ammoCapacity,
                        TotalAmmo = nAmmoModel.TotalAmmo,
                        IsBulletFree = nAmmoModel.IsBulletFree
                    };
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Capacity 30 with 100 bullets gives 30 loaded and 70 in reserve, and 20 bullets give 20
        /// loaded and 0 in reserve; a bullet-free weapon keeps a full magazine and TotalBullet as
        /// its reserve.
        /// </summary>
        AmmoModel InitAmmoModel(IWeapon iWeapon)
        {
            AmmoModel ammoModel = new AmmoModel()
            {
                ammoLeft = iWeapon.Stats.Capacity,
                weaponName = iWeapon.WeaponName,
                ammoCapacity = iWeapon.Stats.Capacity,
                TotalAmmo = iWeapon.TotalBullet,
                IsBulletFree = iWeapon.IsBulletFree
            };
            if (!iWeapon.IsBulletFree)
            {
                if (iWeapon.TotalBullet > iWeapon.Stats.Capacity)
                {
                    ammoModel.TotalAmmo = iWeapon.TotalBullet - iWeapon.Stats.Capacity;
                    ammoModel.ammoLeft = iWeapon.Stats.Capacity;

                }
                else
                {
                    ammoModel.ammoLeft = iWeapon.TotalBullet;
                    ammoModel.TotalAmmo = 0;
                }
            }
            return ammoModel;
        }

        public void OnChangeWeapon(IWeapon iWeapon)
        {
            // Saving first keeps the outgoing weapon's counts; a weapon seen for the first time
            // gets fresh counts and is added, so later switches find it.
            MaybeSaveCurrentWeaponToList();

            if (!GetAmmoFromList(iWeapon))
            {
                CurrentAmmo = InitAmmoModel(iWeapon);
                ammos.Add(CurrentAmmo);
            }
        }
        /// <summary>
        /// Adds to the reserve, not the magazine; a weapon with no stored entry is added with fresh
        /// counts from InitAmmoModel.
        /// </summary>
        public void AddWeaponAmmo(IWeapon weapon, int total)
        {
            if (CurrentAmmo.weaponName == weapon.WeaponName)
            {
                CurrentAmmo = GetAndAddAmmo(CurrentAmmo, total);
            }
            else
            {
                for (int i = 0; i < ammos.Lenght; i++)
                {
                    if (ammos.GetElement(i).weaponName == weapon.WeaponName)
                    {
                        AmmoModel model = ammos.GetElement(i);
                        model = GetAndAddAmmo(model, total);
                        return;
                    }
                }
                ammos.Add(InitAmmoModel(weapon));
            }
        }
        AmmoModel GetAndAddAmmo(AmmoModel model, int total)
        {
            model.TotalAmmo += total;
            return model;
        }
        public bool OnReload(IWeapon iWeapon)
        {
            // For a bullet-free weapon, TotalPerReload is added up to Capacity with no event and
            // the reserve untouched: capacity 6, 4 left and 3 per reload gives 6.
            if (iWeapon.IsBulletFree)
            {
                CurrentAmmo.ammoLeft += iWeapon.Stats.TotalPerReload;
                if (CurrentAmmo.ammoLeft > iWeapon.Stats.Capacity)
                    CurrentAmmo.ammoLeft = iWeapon.Stats.Capacity;
                return true;

            }
            else
            {
                int ammoLeft = CurrentAmmo.ammoLeft;
                int totalAmmo = 0;

                // The magazine is topped up to TotalPerReload from the reserve, or takes the whole
                // reserve if that is smaller; rounds left in it are kept. For example,
                // TotalPerReload 30 with 5 left and reserve 50 gives 30 loaded and 25 kept, and
                // reserve 10 gives 15 loaded and 0 kept.
                if (CurrentAmmo.TotalAmmo > iWeapon.Stats.TotalPerReload - CurrentAmmo.ammoLeft)
                {
                    ammoLeft = iWeapon.Stats.TotalPerReload;
                    totalAmmo = CurrentAmmo.TotalAmmo - (ammoLeft - CurrentAmmo.ammoLeft);
                }
                else if (CurrentAmmo.TotalAmmo > 0)
                    ammoLeft += CurrentAmmo.TotalAmmo;
                // A reserve of zero or less leaves the magazine unchanged and sets the reserve to
                // 0; the event fires, and the result says whether any rounds are loaded.
                SetChangeOnCurrentAmmo(ammoLeft, totalAmmo);
                return ammoLeft > 0;
            }

        }

        private void SetChangeOnCurrentAmmo(int ammoLeft, int totalAmmo)
        {
            CurrentAmmo.ammoLeft = ammoLeft;
            CurrentAmmo.TotalAmmo = totalAmmo;
            _OnChangeAmmo(CurrentAmmo);
        }


        void _OnChangeAmmo(AmmoModel mAmmoModel)
        {
            if (mAmmoModel.IsBulletFree)
                return;
            if (!object.ReferenceEquals(OnChangeAmmo, null))
                OnChangeAmmo(mAmmoModel);
        }
        public bool CanReload()
        {
            return CurrentAmmo.TotalAmmo > 0;
        }
        public void OnShot(IWeapon iWeapon, StateListener listener)
        {
            // A round is spent only when a weapon is selected, it has rounds and it is the weapon
            // being fired; otherwise the call switches to that weapon without spending a round.
            if (!object.ReferenceEquals(CurrentAmmo, null) && CurrentAmmo.ammoLeft > 0 && CurrentAmmo.weaponName == iWeapon.WeaponName)
            {
                CurrentAmmo.ammoLeft--;
            }
            else
                OnChangeWeapon(iWeapon);
            // The listener hears of the shot before the count is stored back into the list and
            // announced.
            listener.OnDone(iWeapon);
            MaybeSaveCurrentWeaponToList();
        }
        public void OnChangeState(StateGame current)
        {
            // Pushes the final count out when the round ends, restarts or is lost, once a weapon
            // has been selected.
            if (!object.ReferenceEquals(CurrentAmmo, null) && (current == StateGame.End || current == StateGame.Restart || current == StateGame.GameOver))
            {
                _OnChangeAmmo(CurrentAmmo);
            }
        }
    }
}
