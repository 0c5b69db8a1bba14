/*
 * Marked obsolete. Wraps an AudioSource with play, pause and stop, and plays only while the given
 * ISound channel is active; pause and stop always act.
 */
using UnityEngine;


namespace Sound.Player
{
    [System.Obsolete]
    public class AudioPlayer : IAudioPlayer
    {
        #region Properties

        private AudioSource audioSorce { get; set; }

        private Sound.SoundServerNS.ISound server { get; set; }

        #endregion


        public AudioPlayer(Sound.SoundServerNS.ISound server ,AudioSource audioSorce)
        {
            this.audioSorce = audioSorce;
            this.server = server;
        }

        public void Pause()
        {
            this.audioSorce.Pause();
        }

        public void Play()
        {
            if (server.IsActive)
            {
                this.audioSorce.Play();
            }
        }

        public void Stop()
        {
            this.audioSorce.Stop();
        }
    }
}
