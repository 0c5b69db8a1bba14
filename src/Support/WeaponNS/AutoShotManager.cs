/*
 * Aims and fires automatically at enemies read from InPlayRelay.Instance.Target. AutoShotBase
 * holds the shared enemy checks and the reload events. AutoShot runs its own coroutine on the
 * weapon manager's MonoBehaviour, counts a magazine down, and raises reload and ready events when
 * it empties. AutoShotBaseTime is driven through Update: it locks onto one target, fires once per
 * target through the weapon manager, and reports start and stop to its IWeaponManagerAutoShot
 * callback.
 */
using Character.EnemyNS;
using Character.EnemyNS.Interface;
using InPlay.Manager;
using Support.WeaponNS.Interface;
using System;
using System.Collections;
using UnityEngine;

namespace Support.WeaponNS
{
    public abstract class AutoShotBase
    {
        protected IWeaponManagerAutoShot AutoShotCallBack;
        protected IWeaponManager iWeaponManager;
        protected MonoBehaviour mono;
        protected AutoShotBase()
        {

        }
        public event AutoShotFunc OnAutoShotReload;
        public event AutoShotFunc OnAutoShotReadyShot;
        protected virtual void MaybeShoot()
        {
            // Only the first enemy in the list is passed to OnFoundEnemy; the loop breaks after
            // one.
            for (int i = 0; i < InPlayRelay.Instance.Target.GetEnemies().Length; i++)
            {
                ICharacter enemy = InPlayRelay.Instance.Target.GetEnemies()[i];
                OnFoundEnemy(enemy);
                break;
            }

        }
        /// <summary>
        /// A target counts as dead once no enemy in the current list IsSame as it.
        /// </summary>
        protected bool IsCurrentTargetDead(ICharacter iCharacter)
        {
            for (int i = 0; i < InPlayRelay.Instance.Target.GetEnemies().Length; i++)
            {
                ICharacter enemy = InPlayRelay.Instance.Target.GetEnemies()[i];
                if (enemy.IsSame(iCharacter))
                    return false;
            }
            return true;
        }
        protected virtual void OnFoundEnemy(ICharacter iCharacter)
        {
        }
        protected bool EnemyFounded()
        {
            return InPlayRelay.Instance != null && InPlayRelay.Instance.HaveEnemy();
        }

        protected void SetAutoShotReload()
        {
            if (!object.ReferenceEquals(OnAutoShotReload, null))
                OnAutoShotReload();
        }
        protected void SetAutoShotReady()
        {
            if (!object.ReferenceEquals(OnAutoShotReadyShot, null))
                OnAutoShotReadyShot();
        }
        public virtual void Update()
        {

        }
    }
    public class AutoShot : AutoShotBase, IDisposable
    {
        float Waiting;
        public AutoShot(IWeaponManager iWeaponManager)
        {
            this.iWeaponManager = iWeaponManager;
            this.mono = iWeaponManager.mono;
            // The magazine size is read from the current weapon's capacity here and again on each
            // refill.
            FillAmmo();
            Waiting = Time.time;
            mono.StartCoroutine(ShotAutomatically());
        }

        int Ammo { get; set; }
        IEnumerator ShotAutomatically()
        {
            float Waiting = 0;
            while (true)
            {
                // With rounds and an enemy, one shot waits FireRate before the next. With an empty
                // magazine, the reload event fires, ReloadRate passes, ready fires, 0.2 s more
                // passes, and then the magazine refills. Capacity 3 and FireRate 0.5 give three
                // shots half a second apart before reloading.
                if (Ammo > 0)
                {
                    if (EnemyFounded())
                    {
                        MaybeShoot();
                        Waiting = iWeaponManager.currentWeapon.Stats.FireRate;
                        yield return new WaitForSeconds(Waiting);

                    }
                }
                else
                {
                    SetAutoShotReload();

                    Waiting = iWeaponManager.currentWeapon.Stats.ReloadRate;
                    yield return new WaitForSeconds(Waiting);
                    SetAutoShotReady();
                    yield return new WaitForSeconds(0.2f);

                    FillAmmo();
                }
                // Yielding a frame on each pass keeps the loop from running without pause when no
                // enemy is present.
                yield return null;
            }

        }
        void FillAmmo()
        {
            Ammo = iWeaponManager.currentWeapon.Stats.Capacity;
        }

        public void Dispose()
        {

        }

        /// <summary>
        /// Each shot aims at the enemy's head position and spends one round.
        /// </summary>
        protected override void OnFoundEnemy(ICharacter iCharacter)
        {
            iWeaponManager.AutoShotFire(iCharacter.HeadPos);
            Ammo--;
        }
    }
    public class AutoShotBaseTime : AutoShotBase, IDisposable
    {
        bool IsEnemyCountChange;
        int LastEnemyCount;
        float Waiting;
        bool Fire;
        ICharacter mCurrentTarget;
        public AutoShotBaseTime(IWeaponManager iWeaponManager, IWeaponManagerAutoShot AutoShotCallBack)
        {
            this.AutoShotCallBack = AutoShotCallBack;
            this.iWeaponManager = iWeaponManager;
            this.mono = iWeaponManager.mono;
        }

        /// <summary>
        /// Looks for a target only when the enemy count changes, for example from 3 to 2; a count
        /// of zero stops firing.
        /// </summary>
        protected override void MaybeShoot()
        {
            int Lenght = InPlayRelay.Instance.Target.GetEnemies().Length;
            if (Lenght <= 0)
            {
                StopShoting();
                LastEnemyCount = Lenght;
                return;
            }
            if (Lenght != LastEnemyCount)
            {
                LastEnemyCount = Lenght;
                IsEnemyCountChange = true;
                base.MaybeShoot();
            }
        }
        IEnumerator ShotAutomatically()
        {
            float Waiting = 0;
            while (true)
            {
                if (object.ReferenceEquals(mCurrentTarget, null))
                {
                    if (EnemyFounded())
                    {
                        MaybeShoot();
                        Waiting = iWeaponManager.currentWeapon.Stats.FireRate;
                        yield return new WaitForSeconds(Waiting);

                    }
                    else
                    {
                        AutoShotCallBack.ShotAlways(null, false);
                    }
                }
                yield return null;
            }

        }

        public void Dispose()
        {

        }
        public override void Update()
        {
            // Outside a running game, firing stops on every call.
            if (!RefereeProxy.Instance.IsGameRunning)
            {
                StopShoting();
                return;
            }
            int Lenght = InPlayRelay.Instance.Target.GetEnemies().Length;
            {
                if (!object.ReferenceEquals(mCurrentTarget, null))
                {

                    // A dead target stops firing and is cleared; a live one is fired at, with Fire
                    // preventing a repeat.
                    if (IsCurrentTargetDead(mCurrentTarget))
                    {
                        StopShoting();
                        return;
                    }
                    else if (!Fire)
                    {
                        Play();
                    }
                }
                else
                {
                    // With no target, stop notifications go out and the first enemy becomes the
                    // target; firing starts on the next Update, so a new target takes two calls.
                    StopShoting();
                    for (int i = 0; i < InPlayRelay.Instance.Target.GetEnemies().Length; i++)
                    {
                        mCurrentTarget = InPlayRelay.Instance.Target.GetEnemies()[i];
                        break;
                    }

                }
            }
        }
        void Play()
        {
            // Fire stays true until StopShoting, so AutoShotFire and ShotAlways(true) are sent
            // once per target.
            Fire = true;
            iWeaponManager.AutoShotFire(mCurrentTarget.HeadPos);
            AutoShotCallBack.ShotAlways(mCurrentTarget, true);
        }
        void StopShoting()
        {
            // Clears the target and the flag, and tells both the callback and the weapon manager
            // that firing has stopped.
            Fire = false;
            mCurrentTarget = null;
            AutoShotCallBack.ShotAlways(null, false);
            iWeaponManager.AutoShotFailure();

        }
    }
}
