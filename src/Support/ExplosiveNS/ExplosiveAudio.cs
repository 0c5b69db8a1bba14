/*
 * Plays the throw clip on every enable, not only the first, skipping it when none is assigned, and
 * plays the explode clip when the explosive reaches its target.
 */
using Sound.SoundFactory;
using Support.ExplosiveNS.ExplosiveAttackNS.Interface;
using UnityEngine;

namespace Support.ExplosiveNS
{
    class ExplosiveAudio : MonoBehaviour,IReachTargetListener
    {
        [SerializeField] private AudioClip explodeClip;
        [SerializeField] private AudioClip throwClip;

        private void OnEnable()
        {
            OnThrow();
        }

        #region IExplosiveAttackListener_External
        public void OnReachTarget(Vector3 target)
        {
            PlaySound(explodeClip);
        }
        #endregion

        private void OnThrow()
        {
            if (throwClip == null) return;
            PlaySound(throwClip);
        }

        private void PlaySound(AudioClip clip)
        {
            SFXAudioFactory.PlayWithAutoDestroy(clip);
        }

        private void OnDisable()
        {
        }
    }
}
