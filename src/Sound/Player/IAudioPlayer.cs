/*
 * Playback control contract with play, pause and stop.
 */
namespace Sound.Player 
{
    public interface IAudioPlayer
    {
        void Play();

        void Pause();

        void Stop();
    }
}
