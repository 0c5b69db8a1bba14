/*
 * Player weapon audio that picks one of two sound strategies per weapon. Minigun and FlameThrower
 * use GunSoundManager's intro, loop and tail clips, while every other weapon uses NormalGunAudio,
 * which plays one clip per shot. Each frame the chosen strategy is updated with whether the
 * trigger is held and shots are succeeding. Shot events and Status calls set those two flags.
 */
using Support.WeaponNS.Inventory;
using Support.WeaponNS.Listener;
using Support.WeaponNS.WeaponSupport;
using UnityEngine;
using Support.ItemNS.Enum;



namespace Support.WeaponNS
{
    #region Variable for Minigun , Player , Burner 
    /// <summary>
    /// Variable for Minigun and Player
    /// </summary>  
    public class WeaponAudioPlayer : WeaponAudio,IClickListener
    {
        private AudioSource mAudioSource;
        [SerializeField]
        private AudioClip[] Clips;
        private WeaponSupport.GunAudioBase mGunAudioBase;
        private NormalGunAudio mNormalGunAudio;
        private GunSoundManager mMiniGunAudion;
        private bool IsClick;
        private bool IsShot;

        protected override void OnAfterAwake()
        {
            mAudioSource = GetComponent<AudioSource>();
            mNormalGunAudio = new NormalGunAudio(ShowMuzzle, ShowMuzzleAlways);
            // Clips must hold at least three clips, and the first one's length sets how long the
            // intro plays before the loop.
            mMiniGunAudion = new GunSoundManager(ShowMuzzle, ShowMuzzleAlways, Clips[0].length, PlaySound);
            mGunAudioBase = mNormalGunAudio;
        }

        public override void OnWeaponSelect(IWeapon iWeapon)
        {
            base.OnWeaponSelect(iWeapon);
            if (iWeapon.WeaponName == ItemName.Minigun || iWeapon.WeaponName == ItemName.FlameThrower)
            {
                mGunAudioBase = mMiniGunAudion;
            }
            else
            {
                mGunAudioBase = mNormalGunAudio;
            }
        }

        public override void OnShot(IWeaponManager iWeaponManager)
        {
            mGunAudioBase.Shot(fireClip, transform);
            IsShot = true;
        }

        public override void OnShotFailure(IWeaponManager iWeaponManager)
        {
            IsShot = false;
        }

        public void Status(bool IsClick,bool IsShot,float LastClick)
        {
            this.IsClick = IsClick;
            this.IsShot = IsShot;
        }

        private void Update()
        {
            // Sound continues only while both flags are true. A failed shot, or a Status call with
            // either flag false, lets GunSoundManager play its tail clip; NormalGunAudio ignores
            // Update.
            mGunAudioBase.Update(this.IsClick && this.IsShot);
        }
        
        private void PlaySound(int ClipNumber, bool Loop = false)
        {
            mAudioSource.Stop();
            mAudioSource.clip = Clips[ClipNumber];
            mAudioSource.loop = Loop;
            mAudioSource.Play();
        }

    }




    #endregion
}
