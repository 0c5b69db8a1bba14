/*
 * Runs a player flame thrower that aims at the first enemy known to InPlayRelay. It plays two
 * particle systems whose start speed equals the distance to that enemy, and each frame it spawns
 * an invisible bullet, parented to itself, that flies to the enemy's head. A fuel counter caps
 * firing: it grows while shooting, and once it reaches the tank size the flames stop until a
 * ten-second wait ends and the counter resets. A small IWeaponManager holds a FlameThrowerWeapon
 * so that WeaponAudio is told of the weapon at Start.
 */
using Character.EnemyNS.Interface;
using Support.BulletNS;
using Support.WeaponNS;
using Support.WeaponNS.Inventory;
using UnityEngine;
using Utility;
namespace Character.PlayerNS
{
    internal class WeaponManagerFlameThrower : IWeaponManager
    {
        private IWeapon mIWeapon;
        public void SetIWeapon(IWeapon weapon)
        {
            mIWeapon = weapon;
        }
        public IWeapon currentWeapon
        {
            get { return mIWeapon; }
        }

        public MonoBehaviour mono
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public Vector3 target
        {
            get
            {
                return Vector3.zero;
            }
        }

        public Transform weaponTip
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public void AutoShotFire(Vector3 target)
        {
            throw new System.NotImplementedException();
        }

        public void AutoShotFailure()
        {
        }

        public AutoShotBase GetAutoShot()
        {
            throw new System.NotImplementedException();
        }
    }
    public class FlameThrower : MonoBehaviour, IAmmoListener
    {

        protected IAmmo iAmmo;

        [SerializeField]
        private float BurningTime;

        private GameObject mInvisibleBullet;

        [SerializeField]
        private Transform Target;

        [SerializeField]
        private ParticleSystem MainParticle;

        [SerializeField]
        private ParticleSystem Childparticle;

        /// <summary>
        /// Fuel is counted in units, and at 50/60 units per second of firing the tank fills after 4
        /// / (50/60) = 4.8 seconds.
        /// </summary>
        private const int FullTank = 4;
        private float TimeRemainingFuel;
        protected float NextShotTime;

        private bool IsShooting;

        private WeaponManagerFlameThrower mWeaponManager;
        private void Awake()
        {

           mInvisibleBullet = Resources.Load<GameObject>(HelperPath.Support.Bullet.InvisibleBullet);
           mWeaponManager = new WeaponManagerFlameThrower();
           mWeaponManager.SetIWeapon(new FlameThrowerWeapon(WeaponOwnerEnum.Friend));

            // The flames stay off until Update finds a target.
            Stop();
        }
        private void Start()
        {
            GetComponent<WeaponAudio>().OnWeaponSelect(mWeaponManager.currentWeapon);
        }
        private void Stop()
        {
            MainParticle.Stop();
            Childparticle.Stop();
        }
        private void MaybeIncrement()
        {
            if (IsShooting)
            {
                // The counter fills only while a target is being fired at, so with no enemy it
                // holds still.
                TimeRemainingFuel += Time.deltaTime * 50 / 60;
            }
        }

        private void Play()
        {
            MainParticle.Play();
            Childparticle.Play();
        }

        private void SetSpeed(float speed)
        {
            MainParticle.startSpeed = speed;
            Childparticle.startSpeed = speed;
        }

        private void Update()
        {
            if (TimeRemainingFuel < FullTank)
            {
                MaybeIncrement();
                // This is pushed forward every frame while the tank is below full, so the
                // ten-second wait starts at the frame the tank fills.
                NextShotTime = Time.time + 10;
                TargetOnProject();
            }
            else if (NextShotTime < Time.time)
            {
                TimeRemainingFuel = 0;
            }
            else
            {
                IsShooting = false;
                Stop();
            }
        }

        public void OnAmmoReady(IAmmo iAmmo)
        {
            this.iAmmo = iAmmo;
        }

        private void TargetOnProject()
        {
            ICharacter target = null;
            // Takes the first enemy, if any, because the loop exits on its first pass.
            for (int i = 0; i < InPlay.Manager.InPlayRelay.Instance.Target.GetEnemies().Length; i++)
            {
                target = InPlay.Manager.InPlayRelay.Instance.Target.GetEnemies()[i];
                break;
            }

            if (target != null)
            {
                float distance = Vector2.Distance(transform.position, target.HeadPos);
                transform.RotateFu(target.HeadPos, 10000f);
                // Particle start speed equals the distance, so the flames travel about as far in
                // one second as the target is away.
                SetSpeed(distance);
                Play();
                IsShooting = true;
                InitBullet(target.HeadPos, distance);
            }
            else
            {
                IsShooting = false;
                Stop();
            }
        }

        private void InitBullet(Vector3 target, float speed)
        {
            // The bullet is parented to the weapon, so it moves with the weapon.
            GameObject go = Object.Instantiate(mInvisibleBullet, transform.position, transform.rotation, transform);
            IBullet iBullet = go.GetComponent<IBullet>();
            // Passing the distance as the speed gives the bullet a flight of about one second.
            iBullet.Initialize(target, 100, speed);
        }
    }
}
