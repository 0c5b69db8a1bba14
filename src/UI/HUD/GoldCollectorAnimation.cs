/*
 * When GoldItem reports a finished gold pickup, plays the coin sound and sets the Animator's
 * IsCollected flag.
 */
using Support.CollectableNS;
using UnityEngine;

namespace UI.HUD
{
    public class GoldCollectorAnimation : MonoBehaviour
    {

        [SerializeField]
        AudioClip coinSound;
        
        Animator anim;

        void OnEnable()
        {
            // The Animator is fetched before subscribing, so CollectGold has it.
            anim = GetComponent<Animator>();
            GoldItem.OnFinishCollectGold += CollectGold;
        }

        void PlaySound()
        {
            Sound.SoundFactory.SFXAudioFactory.PlayWithAutoDestroy(coinSound, null);
        }

        void OnDisable()
        {
            GoldItem.OnFinishCollectGold -= CollectGold;
        }

        void CollectGold()
        {
            PlaySound();
            anim.SetBool("IsCollected", true);
        }

    }
}
