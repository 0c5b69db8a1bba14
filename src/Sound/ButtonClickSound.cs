/*
 * Plays a configured clip as a self-destroying sound effect on pointer down, before release, with
 * no parent.
 */
using UnityEngine;
using UnityEngine.EventSystems;


namespace Sound
{
    public class ButtonClickSound : MonoBehaviour,IPointerDownHandler
    {
        [SerializeField] private AudioClip clip;
        public void OnPointerDown(PointerEventData eventData)
        {
            SoundFactory.SFXAudioFactory.PlayWithAutoDestroy(clip);
        }
    }
}
