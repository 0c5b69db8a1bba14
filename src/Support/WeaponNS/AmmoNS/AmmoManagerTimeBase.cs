/*
 * Continuous, fuel-based firing driven by OnShotContinue rather than by individual shots. While
 * firing is on, each Update burns fuel and keeps two particle systems playing, with their speed
 * set to the distance to the target's head. It also spawns a bullet whenever BulletManager's
 * one-second timer allows. When fuel reaches FullTank, or firing is turned off, the particles stop
 * and the empty events fire. Fuel goes back to zero once ReloadTime seconds pass without firing.
 */
using Character.EnemyNS.Interface;
using Support.WeaponNS.Listener;
using UnityEngine;
using static Utility.HelperPath.Support;

namespace Support.WeaponNS.AmmoNS
{
    /// <summary>
    /// Rate limiter: after RestartTimer the first release comes one second later, then at most one
    /// per second while ShouldRelease keeps being polled.
    /// </summary>
    internal class BulletManager
    {
        private const float FlameSpeed = 8f;
        private float Timer;
        public void RestartTimer(Transform Original, ICharacter Target)
        {
            Timer = Time.time + 1;
        }
        public bool ShouldRelease()
        {
            if (Timer < Time.time)
            {
                Timer = Time.time + 1;
                return true;
            }
            return false;
        }
    }

    public class AmmoManagerTimeBase : AmmoManagerBase, IShotListener, IAmmo, IShotContinueListener
    {
        BulletManager mBulletManager;

        [SerializeField]
        ParticleSystem MainParticle;
        [SerializeField]
        ParticleSystem Childparticle;

        public ICharacter mTarget { get; private set; }
        IWeaponManager iWeaponManager;
        AmmoState mAmmoState;
        public bool IsBulletReady { get { return mAmmoState == AmmoState.Ready; } }
        protected float NextShotTime;
        const int FullTank = 40;
        const int ReloadTime = 10;
        private float TimeRemainingFuel;
        bool IsShotingContinue;
        void Awake()
        {
            mBulletManager = new BulletManager();
        }
        void Start()
        {
            SetAmmoReady(this);
            bulletPrefab = Resources.Load(Bullet.HitmanBullet) as GameObject;
        }
        public void OnShot(IWeaponManager iWeaponManager)
        {
            this.iWeaponManager = iWeaponManager;
            // OnShot only stores the weapon manager and marks the state Ready; bullets come from
            // Update.
            mAmmoState = AmmoState.Ready;
        }
        public void OnShotFailure(IWeaponManager iWeaponManager)
        {
            // A failed shot drops to Idle, which clears IsBulletReady, and raises OnReadyShot.
            mAmmoState = AmmoState.Idle;
            SetOnReadyOnShot();
        }
        void Update()
        {
            // NextShotTime is pushed ReloadTime seconds ahead on every firing frame, so the tank
            // returns to zero 10 seconds after the last firing frame.
            if (NextShotTime < Time.time) TimeRemainingFuel = 0;
            if (IsShotingContinue)
            {
                if (TimeRemainingFuel < FullTank)
                {
                    MaybeIncrement();
                    NextShotTime = Time.time + ReloadTime;
                    // mTarget from OnShotContinue and iWeaponManager from OnShot must both be
                    // set before firing starts.
                    var dist = Vector2.Distance(transform.position, mTarget.HeadPos);

                    SetSpeed(dist);
                    Play();
                    MaybeInstantiateBullet(iWeaponManager);
                }
                else Stop();
            }
            else Stop();
        }

        private void SetSpeed(float speed)
        {
            // Start speed takes the head distance directly; for example, a target 5 units away
            // gives a start speed of 5.
            MainParticle.startSpeed = speed;
            Childparticle.startSpeed = speed;
        }

        protected override void MaybeInstantiateBullet(IWeaponManager iWeaponManager)
        {
            if (!mBulletManager.ShouldRelease()) return;

            Vector3 bulletTarget = iWeaponManager.currentWeapon.GetTarget(mTarget.HeadPos, 0);
            GameObject bullet = Instantiate(bulletPrefab, iWeaponManager.weaponTip.position, iWeaponManager.weaponTip.rotation, transform);
            bullet.GetComponent<BulletNS.IBullet>().Initialize(bulletTarget, iWeaponManager.currentWeapon.Stats.Damage);
            GiveNoisy(iWeaponManager.currentWeapon.Stats.Noisy);
        }

        public void OnShotContinue(ICharacter mTarget, bool IsStart)
        {
            IsShotingContinue = IsStart;
            this.mTarget = mTarget;
            mBulletManager.RestartTimer(transform, mTarget);
        }
        private void Play()
        {
            MainParticle.Play();
            Childparticle.Play();
        }
        private void Stop()
        {
            MainParticle.Stop();
            Childparticle.Stop();
            SetOnAmmoEmpty();
            AmmoListener();
        }
        void MaybeIncrement()
        {
            if (IsShotingContinue)
                TimeRemainingFuel += Time.deltaTime * 50 / 60;
        }
        public override bool CanShot()
        {
            // Uses the same fuel check Update applies to decide whether to keep firing.
            return TimeRemainingFuel < FullTank;
        }
        public void OnReloading()
        {
        }
        public void IdleForShot()
        {
        }
        public void AmmoEmpty()
        {
        }
        public void OnCompletedReloading()
        {
        }
        public void DoNothing()
        {
        }
    }
}
