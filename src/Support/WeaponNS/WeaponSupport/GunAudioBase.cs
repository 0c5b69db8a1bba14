/*
 * Base strategy for gun sound. It keeps the muzzle-flash callbacks supplied by the owning audio
 * component, and its Shot and per-frame Update hooks do nothing unless a subclass overrides them.
 */
using System;
using UnityEngine;


namespace Support.WeaponNS.WeaponSupport
{
    public abstract class GunAudioBase
    {
        protected Action<float> ShowMuzzle;
        protected Action<bool> ShowMuzzleAlways;
        protected AudioSource mAs;

        public GunAudioBase(Action<float> ShowMuzzle, Action<bool> ShowMuzzleAlways)
        {
            this.ShowMuzzle = ShowMuzzle;
            this.ShowMuzzleAlways = ShowMuzzleAlways;
        }

        public virtual void Shot(AudioClip fireClip, Transform transform)
        {
        }

        public virtual void Update(bool IsMousePress)
        {
        }
    }
}
