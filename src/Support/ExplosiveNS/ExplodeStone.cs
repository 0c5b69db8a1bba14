/*
 * Plays its explosion clip once when the object starts and does nothing else.
 */
using Sound.SoundFactory;
using UnityEngine;

namespace Support.ExplosiveNS
{
    public class ExplodeStone : MonoBehaviour
    {
        [SerializeField] private AudioClip ExplositionClip;
        private void Start()
        {
            

            SFXAudioFactory.PlayWithAutoDestroy(ExplositionClip);
        }
    }
}
