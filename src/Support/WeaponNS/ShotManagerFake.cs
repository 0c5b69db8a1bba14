/*
 * Allows a shot whenever the current time has passed NextShotTime, which comes from
 * TimerShotManager.
 */
using InPlay.Manager;
using UnityEngine;

namespace Support.WeaponNS
{
    public class ShotManagerFake : TimerShotManager
    {
        public override bool CanShot
        {
            get
            {
                return Time.time > NextShotTime;
            }
        }
    }
}
