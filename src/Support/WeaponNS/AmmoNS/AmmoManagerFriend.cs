/*
 * Ammo component for friendly shooters with no ammo limit. It always reports ready, spawns one
 * bullet straight at the manager's target on each shot and raises noise, while its reload and
 * empty callbacks do nothing. Selecting a weapon loads the bullet prefab and raises OnAmmoReady.
 */
using Support.WeaponNS.Listener;
using UnityEngine;

namespace Support.WeaponNS.AmmoNS
{
    public class AmmoManagerFriend : AmmoManagerBase, IWeaponListener, IShotListener, IAmmo
    {
        public bool IsBulletReady { get { return true; } }
        public void IdleForShot()
        {
        }
        public void OnShot(IWeaponManager iWeaponManager)
        {
            MaybeInstantiateBullet(iWeaponManager);
        }
        protected override void MaybeInstantiateBullet(IWeaponManager iWeaponManager)
        {
            GameObject bullet = Instantiate(bulletPrefab, iWeaponManager.weaponTip.position, iWeaponManager.weaponTip.rotation, transform);
            // Aims at the raw target rather than through the weapon's GetTarget, so there is no
            // per-bullet spread and Stats.Bullet is not used.
            bullet.GetComponent<BulletNS.IBullet>().Initialize(iWeaponManager.target, iWeapon.Stats.Damage);
            GiveNoisy(iWeapon.Stats.Noisy);
        }
        public void OnShotFailure(IWeaponManager iWeaponManager)
        {
        }
        public void OnWeaponSelect(IWeapon iWeapon)
        {
            this.iWeapon = iWeapon;
            bulletPrefab = Resources.Load(iWeapon.BulletAudioPath) as GameObject;
            SetAmmoReady(this);
        }
        public void ReadyToShoot()
        {
        }
        public void OnReloading()
        {
        }
        public void AmmoEmpty()
        {
        }
        public override bool CanShot() { return true; }
        public void OnCompletedReloading()
        {
        }
        public void DoNothing()
        {
        }
    }
}
