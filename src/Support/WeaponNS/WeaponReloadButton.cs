/*
 * A clickable control that logs a reload request and raises the static OnStartReload event, if
 * anything subscribes, so that code can start the reload.
 */
using Support.WeaponNS;
using UI.ButtonNS;
using UnityEngine;

namespace Support.WeaponNS
{
    public class WeaponReloadButton : MyEventTrigger
    {
        public delegate void StartReloadDelegate();

        public static event StartReloadDelegate OnStartReload;

        public override void OnClikButton()
        {
            Debug.Log("Start Reload Request");
            if (!ReferenceEquals(OnStartReload, null))
            {
                OnStartReload();
            }
        }

    }
}
