/*
 * Player-side ammo component that turns shot notifications into spawned bullets and leaves ammo
 * bookkeeping to an AmmoManagerBrain. The brain is created in Awake and driven by Think on every
 * frame once a weapon has been selected. Selecting a weapon loads the bullet prefab, resets the
 * brain for that weapon and raises OnAmmoReady. The brain's states are handed this object as
 * IAmmo, and its IAmmo methods translate into the base class's reload, ready and empty events.
 * Ammo counts reach the display through the static OnUpdateAmmoUIRequest event.
 */
using Support.WeaponNS.Listener;
using UnityEngine;

namespace Support.WeaponNS.AmmoNS
{
    public class AmmoManager : AmmoManagerBase, IWeaponListener, IShotListener, IAmmo, IClickListener, IAddWeaponAmmo
    {
        protected AmmoManagerBrain mAmmoMngBrain;
        public static event UpdateAmmoUIDelegate OnUpdateAmmoUIRequest;
        SendingOnReloadManager mSendingOnReloadManager;
        public delegate void UpdateAmmoUIDelegate(int ammoLeft, int maxAmmo);
        public override bool CanShot()
        {
            return mAmmoMngBrain.CanShot();
        }
        public bool IsBulletReady { get { return mAmmoMngBrain.CanShot(); } }
        void Awake()
        {
            mSendingOnReloadManager = new SendingOnReloadManager();
            Init();
        }
        /// <summary>
        /// Virtual, so a subclass can build the brain differently; Awake calls it after the reload
        /// flag holder exists.
        /// </summary>
        protected virtual void Init()
        {
            mAmmoMngBrain = new AmmoManagerBrain(UpdateAmmoUIRequest, this);
        }
        /// <summary>
        /// OnReload(false) is raised only when OnReloading arrives while this is not yet set, so
        /// once per reload; later calls of the same reload find it set.
        /// </summary>
        private class SendingOnReloadManager
        {
            public bool IsReloading { get; private set; }
            public void Update(bool IsReloading = false)
            {
                this.IsReloading = IsReloading;
            }
        }
        public void OnWeaponSelect(IWeapon iWeapon)
        {
            if (iWeapon == null) return;
            this.iWeapon = iWeapon;
            mAmmoMngBrain.OnWeaponSelect(iWeapon);
            bulletPrefab = Resources.Load(iWeapon.BulletAudioPath) as GameObject;
            SetAmmoReady(this);
        }
        public void OnShotFailure(IWeaponManager iWeaponManager)
        {
        }
        public void OnShot(IWeaponManager iWeaponManager)
        {
            MaybeInstantiateBullet(iWeaponManager);
        }
        protected override void MaybeInstantiateBullet(IWeaponManager iWeaponManager)
        {
            // Spawns one bullet for each unit of Stats.Bullet, each aimed through GetTarget with
            // its index. A weapon with Bullet = 3 therefore spawns three bullets and raises noise
            // three times, yet WantShot below consumes ammo only once per shot.
            for (int i = 0; i < iWeaponManager.currentWeapon.Stats.Bullet; i++)
            {
                Vector3 bulletTarget = iWeaponManager.currentWeapon.GetTarget(iWeaponManager.target, i);
                GameObject bullet = Instantiate(bulletPrefab, iWeaponManager.weaponTip.position, iWeaponManager.weaponTip.rotation, transform);
                bullet.GetComponent<BulletNS.IBullet>().Initialize(bulletTarget, iWeapon.Stats.Damage);
                GiveNoisy(iWeapon.Stats.Noisy);
            }
            mAmmoMngBrain.WantShot(iWeapon);
        }
        void Update()
        {
            if (iWeapon == null) return;
            mAmmoMngBrain.Think(iWeapon);
        }
        public void OnReloading()
        {
            // Only the first OnReloading of a reload raises OnReload(false). The flag is cleared
            // again by IdleForShot or AmmoEmpty, not by OnCompletedReloading.
            if (!mSendingOnReloadManager.IsReloading)
            {
                SetOnReload(false);
            }
            mSendingOnReloadManager.Update(true);
        }
        public void OnCompletedReloading()
        {
            SetOnReload(true);
        }
        void UpdateAmmoUIRequest(AmmoModel ammoModel)
        {
            // Reports ammoLeft and TotalAmmo, not ammoCapacity. The event is static, so every
            // AmmoManager instance shares the same subscribers.
            if (OnUpdateAmmoUIRequest != null) OnUpdateAmmoUIRequest(ammoModel.ammoLeft, ammoModel.TotalAmmo);
        }
        public void DoNothing()
        {
        }
        public void IdleForShot()
        {
            SetOnReadyOnShot();
            mSendingOnReloadManager.Update(false);
        }
        public void AmmoEmpty()
        {
            SetOnAmmoEmpty();
            mSendingOnReloadManager.Update();
        }
        public void Status(bool IsClick, bool IsShot, float LastClick)
        {
            // Only LastClick reaches the brain; IsClick and IsShot are ignored.
            mAmmoMngBrain.Click(LastClick);
        }
        public void OnAddWeaponAmmo(IWeapon weapon, int total)
        {
            mAmmoMngBrain.OnAddWeaponAmmo(weapon, total);
        }
    }
}
