/*
 * Sound-effect source that neither loops nor plays on awake, and that ignores mode changes, so
 * playback is left to callers through the AudioPlayer.
 */
using UnityEngine;
using Sound.SoundServerNS;

namespace Sound.SourceComposer
{
    [System.Obsolete]
	public class SFXAudioSourceComposer: AudioSourceComposer
    {
        public SFXAudioSourceComposer(ISound sound, string sourceName, Transform parent) : base(sound, sourceName, parent)
        {
        }

        protected override bool Loop
        {
            get { return false; }
        }

        protected override bool PlayOnAwake
        {
            get { return false; }
        }

        public override void ChangeMode(VolumeMode mode)
        {
        }
    }
}
