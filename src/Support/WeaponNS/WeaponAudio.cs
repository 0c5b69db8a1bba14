/*
 * Plays weapon sounds and muzzle flashes in response to weapon, shot and reload notifications.
 * OnWeaponSelect loads the fire and reload clips from the weapon's Resources paths. OnShot plays
 * the fire clip through a self-destroying SFX source, and a completed reload plays the reload
 * source created in Awake. Subclasses change behaviour through the virtual hooks: the burner
 * drives a three-clip sequence from continuous-fire notifications, and the friend variant adds a
 * short flash to each shot.
 */
using Support.WeaponNS.Inventory;
using Support.WeaponNS.Interface;
using Support.WeaponNS.WeaponSupport;
using Support.WeaponNS.Listener;
using UnityEngine;
using Character.EnemyNS.Interface;

namespace Support.WeaponNS
{
    public class WeaponAudio : MonoBehaviour, IWeaponListener, IShotListener,IAmmoReloadedListener
    {
        [SerializeField]
        protected Transform muzzle;
        private IMuzzleFlash iMuzzleFlash;
        private AudioClip reloadClip;
        protected AudioClip fireClip;
        private Sound.AudioSourceSvc reloadAudio;

        private void Awake()
        {
          
            // The reload source is created once and reused; only its clip changes when a weapon is
            // selected.
            reloadAudio = Sound.SoundFactory.SFXAudioFactory.GetAudio(transform);
            // SetMuzzle runs before OnAfterAwake. The base version needs the muzzle field set and
            // an IMuzzleFlash component on it, while the burner overrides it to skip the lookup.
            SetMuzzle();
            OnAfterAwake();
        }

        protected virtual void SetMuzzle()
        {
            iMuzzleFlash = muzzle.GetComponent<IMuzzleFlash>();
        }

        protected virtual void OnAfterAwake()
        {
        }

        public virtual void OnWeaponSelect(IWeapon iWeapon)
        {
            reloadClip = Resources.Load<AudioClip>(iWeapon.ReloadAudio);
            fireClip = Resources.Load<AudioClip>(iWeapon.FireAudio);
            reloadAudio.SetClip(Resources.Load<AudioClip>(iWeapon.ReloadAudio));
        }

        public virtual void OnShot(IWeaponManager iWeaponManager)
        {
            Sound.SoundFactory.SFXAudioFactory.PlayWithAutoDestroy(fireClip, transform);
        }

        protected virtual void ShowMuzzle(float TotalTime)
        {
            iMuzzleFlash.Show(TotalTime);
        }

        protected virtual void ShowMuzzleAlways(bool IsShow)
        {
            iMuzzleFlash.Show(IsShow);
        }


        public virtual void OnShotFailure(IWeaponManager iWeaponManager)
        {
        }

        public void OnAmmoReloaded(bool IsCompleted)
        {
            if (IsCompleted)
                reloadAudio.Play();
        }
    }


    /// <summary>
    /// Variabble for only Burner
    /// </summary>
    public class WeaponAudioBurner : WeaponAudio,IShotContinueListener
    {
        private UnityEngine.AudioSource mAs;
        [SerializeField]
        private AudioClip[] Clips;
        private WeaponSupport.GunAudioBase mGunAudioBase;

        private bool IsShot;

        protected override void OnAfterAwake()
        {
            mAs = GetComponent<AudioSource>();
            // Clips[0].length sets how long the intro plays before the loop starts. Clips needs at
            // least three entries because the manager plays indices 0, 1 and 2. The muzzle
            // callbacks passed here are overridden as empty, so no flash shows.
            mGunAudioBase = new WeaponSupport.GunSoundManager(ShowMuzzle, ShowMuzzleAlways, Clips[0].length, PlaySound);
        }

        public override void OnShot(IWeaponManager iWeaponManager)
        {
        }


        public override void OnShotFailure(IWeaponManager iWeaponManager)
        {
        }


        public ICharacter mTarget => null;

        private void Update()
        {
            mGunAudioBase.Update(IsShot);
        }

        private void PlaySound(int ClipNumber, bool Loop = false)
        {
            mAs.Stop();
            mAs.clip = Clips[ClipNumber];
            mAs.loop = Loop;
            // The clip and loop flag are set even when SFX is off; only playback is skipped.
            if (!Manager.SoundManager.Instance.Sfx.IsActive)
            {
                return;
            }

            mAs.Play();
        }

        protected override void ShowMuzzle(float TotalTime)
        {
        }

        protected override void ShowMuzzleAlways(bool IsShow)
        {
        }

        protected override void SetMuzzle()
        {
        }

        public  void OnShotContinue(ICharacter mTarget, bool IsStart)
        {
            // Update passes this flag to the sound state machine each frame, so the sound follows
            // the start and stop of continuous firing.
            IsShot = IsStart;
        }
    }

    public class WeaponAudioFriend : WeaponAudio
    {
        public override void OnShot(IWeaponManager iWeaponManager)
        {
            base.OnShot(iWeaponManager);
            // Plays the base fire clip, then flashes the muzzle for 0.05.
            ShowMuzzle(0.05f);
        }
    }
}
