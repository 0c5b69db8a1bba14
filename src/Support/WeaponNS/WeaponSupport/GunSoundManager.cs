/*
 * A three-state sound machine for continuous-fire weapons. Holding the trigger plays the intro
 * clip, then the looping clip once the press lasts longer than the intro. Releasing plays the tail
 * clip and resets the state. Clips are played by index through the Play callback supplied by the
 * owner.
 */
using System;
using UnityEngine;

namespace Support.WeaponNS.WeaponSupport
{
    public class GunSoundManager : GunAudioBase
    {
        private StateGunSound CurrentState;
        private float FirstClip;
        private Action<int, bool> Play;
        private float PressTimer;

        public GunSoundManager(Action<float> ShowMuzzle, Action<bool> ShowMuzzleAlways, float FirstClip,
            Action<int, bool> Play) : base(
            ShowMuzzle, ShowMuzzleAlways)
        {
            this.Play = Play;
            CurrentState = StateGunSound.Empty;
            this.FirstClip = FirstClip;
        }

        public override void Update(bool IsPress)
        {
            if (IsPress)
            {
                // Example: the intro is 0.5 long. On the first pressed frame the state is Empty
                // and the timer is 0, so clip 0 plays. Once the timer passes 0.5 while still
                // pressed, clip 1 loops and the muzzle stays shown.
                if (CurrentState == StateGunSound.Empty && PressTimer <= FirstClip)
                {
                    Play(0, false);
                    CurrentState = StateGunSound.Play;
                    ShowMuzzle(0.05f);
                }
                else if (CurrentState == StateGunSound.Play && PressTimer > FirstClip)
                {
                    Play(1, true);
                    CurrentState = StateGunSound.End;
                    ShowMuzzleAlways(true);
                }
            }
            else
            {
                if (ShouldPlayLast())
                {
                    Play(2, false);
                    CurrentState = StateGunSound.Empty;
                    ShowMuzzleAlways(false);
                }
            }

            TakeCareTimer(IsPress);
        }

        private void TakeCareTimer(bool IsPress)
        {
            if (IsPress)
            {
                PressTimer += Time.deltaTime;
            }
            else
            {
                // Any unpressed frame resets the timer, so the next press starts again from the
                // intro.
                PressTimer = 0;
            }
        }

        private bool ShouldPlayLast()
        {
            return CurrentState == StateGunSound.Play || CurrentState == StateGunSound.End;
        }
    }
}
