/*
 * Decides whether a trigger pull becomes a shot and forwards continuous-fire requests. It takes
 * the weapon manager, shot timer and ammo manager from the same GameObject and subscribes to the
 * weapon manager's trigger events. It also hands AmmoListener to the ammo manager so the
 * continuous-fire flag can be sent again. Subscriptions are removed in OnDisable and added back on
 * each later enable.
 */
using Character.EnemyNS;
using Character.EnemyNS.Interface;
using InPlay.Manager;
using UnityEngine;
namespace Support.WeaponNS.AmmoNS
{
    public class FacadePlayer : MonoBehaviour
    {
        TimerShotManager mShotManager;
        AmmoManagerBase mAmmoManagerBase;
        WeaponManager weaponManager;
        public delegate void GiveNoisyDelegate(int noisy);
        public delegate void FaceWeaponTipDelegate(Vector3 target);
        public delegate void OnShotDelegate(IWeaponManager target);
        public delegate void OnShotDelegateCont(ICharacter mTarget, bool IsStart);
        public event FaceWeaponTipDelegate OnFaceWeaponTip;
        public event OnShotDelegate OnShot;
        public event OnShotDelegate OnShotFailure;
        public event OnShotDelegateCont OnShotCont;
        void Start()
        {
            weaponManager = GetComponent<WeaponManager>();
            StartCoroutine(WaitingTillReady());
            mShotManager = GetComponent<TimerShotManager>();
            mAmmoManagerBase = GetComponent<AmmoManagerBase>();
            mAmmoManagerBase.AmmoListener = AmmoListener;

        }

        /// <summary>
        /// If the weapon manager has not been found yet, fetches it again and waits one frame
        /// before subscribing.
        /// </summary>
        System.Collections.IEnumerator WaitingTillReady()
        {
            if (weaponManager == null)
            {
                weaponManager = GetComponent<WeaponManager>();
                yield return null;
            }
            weaponManager.OnPullTrigger += OnPullTrigger;
            weaponManager.OnPullTriggerAlways += WeaponManager_OnPullTriggerAlways;
        }


        bool OnPullTrigger(IWeaponManager iWeaponManager)
        {
            {
                // A shot needs the shot timer ready, the ammo manager allowing it and the game
                // running; success raises the face-tip and shot events and returns true, and
                // anything else raises OnShotFailure and returns false.
                if (mShotManager.CanShot && mAmmoManagerBase.CanShot() && RefereeProxy.Instance.IsGameRunning)
                {
                    if (!object.ReferenceEquals(OnFaceWeaponTip, null))
                        OnFaceWeaponTip(iWeaponManager.target);
                    if (!object.ReferenceEquals(OnShot, null))
                        OnShot(iWeaponManager);
                    return true;
                }
                else
                {
                    OnShotFailure(iWeaponManager);
                    return false;
                }
            }
        }

        void OnEnable()
        {
            // Re-adds what OnDisable removes on every later enable; Start adds it the first time.
            if (weaponManager != null) StartCoroutine(WaitingTillReady());
        }

        void OnDisable()
        {
            weaponManager.OnPullTrigger -= OnPullTrigger;
            weaponManager.OnPullTriggerAlways -= WeaponManager_OnPullTriggerAlways;
        }
        bool ContinueShoting;
        /// <summary>
        /// Stores the target and flag so AmmoListener can send them again later; the face-tip event
        /// fires only when continuous fire starts.
        /// </summary>
        void WeaponManager_OnPullTriggerAlways(ICharacter mTarget, bool IsStart)
        {
            if (IsStart)
                OnFaceWeaponTip(mTarget.HeadPos);
            ContinueShoting = IsStart;
            this.mTarget = mTarget;
            AmmoListener();
        }
        void AmmoListener()
        {
            // Reports continuous fire only while it is requested and the ammo manager allows a
            // shot, so an empty weapon sends false.
            OnShotCont(mTarget, ContinueShoting && mAmmoManagerBase.CanShot());
        }
        ICharacter mTarget;
    }
}
