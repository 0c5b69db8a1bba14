/*
 * Registers with the relay in Awake and plays the configured clip through the SFX factory each
 * time a level start is reported.
 */
using InPlay.Events.Game;
using Sound.SoundFactory;
using UnityEngine;

namespace InPlay.Manager
{
    class InPlayAudio : MonoBehaviour, ILevelStartListeners
    {
        [SerializeField]
        AudioClip OnLevelStartClip;

        void Awake()
        {
            GameRelay.Instance.Register(this);
        }

        public void OnLevelStart(ILevelService service)
        {
            SFXAudioFactory.PlayWithAutoDestroy(OnLevelStartClip, null);
        }
    }
}
