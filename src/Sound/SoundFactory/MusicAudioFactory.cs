/*
 * Creates audio sources bound to SoundManager's background music or SFX channel, and spawns
 * prefab-based SFX players. Each factory subclass returns a composer for its channel, naming and
 * parenting it from the arguments. The static helpers load prefabs from Resources, bind the SFX
 * channel and either play at once or return the player.
 */
using Manager;
using Sound.SourceComposer;
using UnityEngine;
using Utility;

namespace Sound.SoundFactory
{
    public abstract class AudioFactoryBase
    {
        public abstract IAudioSource CreateAudioSource(string objectName,Transform parent);
    }
    
    public class BGMusicAudioFactory : AudioFactoryBase
    {
        public override IAudioSource CreateAudioSource(string sourceName,Transform parent)
        {
            var composer = new BgMusicAudioSourceComposer(SoundManager.Instance.BgMusic,sourceName, parent);
            return composer;
        }
    }
    
    public class SFXAudioFactory : AudioFactoryBase
    {
        [System.Obsolete]
        public override IAudioSource CreateAudioSource(string sourceName,Transform parent)
        {
            var composer = new SFXAudioSourceComposer(SoundManager.Instance.Sfx,sourceName, parent);
            return composer;
        }

        /// <summary>
        /// Returns early when SFX is inactive, so no object is created. A null transform leaves the
        /// instance at the scene root. Play(clip) makes sound only if the prefab's component
        /// overrides it, as AudioSourceSvcAutoKill does.
        /// </summary>
        public static void PlayWithAutoDestroy(AudioClip clip,Transform mTransform = null)
        {
            if(!SoundManager.Instance.Sfx.IsActive) return;
            var go = Object.Instantiate(Resources.Load(HelperPath.Sound.SoundFirePrefabAutoKill, typeof(GameObject))
                ,mTransform) as GameObject;
            
            var audio=  go.GetComponent<AudioSourceSvc>().SetISound(SoundManager.Instance.Sfx);
            audio.Play(clip);
        }

        /// <summary>
        /// Does not check IsActive or play; the caller sets a clip and calls Play, which checks the
        /// channel.
        /// </summary>
        public static AudioSourceSvc GetAudio(Transform mTransform = null)
        {
            var go = Object.Instantiate(Resources.Load(HelperPath.Sound.SoundFirePrefab, typeof(GameObject))
                ,mTransform) as GameObject;
            
            var audio=  go.GetComponent<AudioSourceSvc>().SetISound(SoundManager.Instance.Sfx);

            return audio;
        }
    }
}
