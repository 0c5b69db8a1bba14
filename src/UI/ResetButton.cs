/*
 * Button that raises the static ResetProfileRequest event when clicked, so listeners elsewhere can
 * reset the profile.
 */
using UI.ButtonNS;
using UnityEngine;

namespace UI
{
    public class ResetButton : MyEventTrigger
    {
        public delegate void Pressed();
        public static event Pressed ResetProfileRequest;

        #region Override Functions

        /// <summary>
        /// Does nothing when no listener is subscribed.
        /// </summary>
        public override void OnClikButton()
        {
            if(ResetProfileRequest != null)
            {
                ResetProfileRequest();
            }
        }

        #endregion Override Functions
    }
}
