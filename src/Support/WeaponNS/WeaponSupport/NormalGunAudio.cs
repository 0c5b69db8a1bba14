/*
 * Per-shot gun sound: each Shot plays the fire clip through a self-destroying SFX source and
 * flashes the muzzle for 0.05, and Update does nothing.
 */
using System;
using UnityEngine;


namespace Support.WeaponNS.WeaponSupport
{
    public class NormalGunAudio : GunAudioBase
    {
        public NormalGunAudio(Action<float> ShowMuzzle, Action<bool> ShowMuzzleAlways) : base(ShowMuzzle,
            ShowMuzzleAlways)
        {
        }

        public override void Shot(AudioClip fireClip, Transform transform)
        {
            Sound.SoundFactory.SFXAudioFactory.PlayWithAutoDestroy(fireClip,transform);
            ShowMuzzle(0.05f);
        }
    }
}
