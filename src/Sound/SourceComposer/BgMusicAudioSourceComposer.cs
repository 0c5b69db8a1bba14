/*
 * Background-music source that loops and starts by itself, and follows channel mode changes by
 * pausing on silent and playing on any other mode.
 */
using UnityEngine;
using Sound.SoundServerNS;

namespace Sound.SourceComposer
{
    internal class BgMusicAudioSourceComposer : AudioSourceComposer
    {
        public BgMusicAudioSourceComposer(ISound sound, string sourceName, Transform parent) : base(sound, sourceName, parent)
        {
            
        }

        protected override bool Loop
        {
            get { return true; }
        }

        protected override bool PlayOnAwake
        {
            get { return true; }
        }

        public override void ChangeMode(VolumeMode mode)
        {
            // Every mode except silent counts as audible here.
            if (mode == VolumeMode.silent)
            {
                audioSource.Pause();
            }
            else
            {
                audioSource.Play();
            }
        }
    }
}
