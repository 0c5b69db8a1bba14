/*
 * Button that, when clicked, raises the static OnUseFastReload event with the reload time and
 * duration set in the inspector. Nothing happens if no listener is subscribed.
 */
using Support.WeaponNS.AmmoNS;
using UI.ButtonNS;
using UnityEngine;

namespace UI.HUD
{
    public class FastReload : MyEventTrigger
    {

        [SerializeField]
        float duration;

        [SerializeField]
        float reloadTime;

        public delegate void UseFastReload(float reloadTime, float duration);

        public static event UseFastReload OnUseFastReload;


        public override void OnClikButton()
        {
            if(OnUseFastReload != null)
            {
                OnUseFastReload(reloadTime, duration);

            }
        }
    }
}
