/*
 * Scrolls its ScrollRect back to the top when the object starts and each time it is enabled again.
 */
using UnityEngine;

using UnityEngine.UI;
using General.Data;

namespace UI
{
    public class ScrollResetter : MonoBehaviour
    {
        private ScrollRect scrollRect;

        #region MonoBehaviour
        private void Start()
        {
            ResetScroller();
        }

        private void OnEnable()
        {
            ResetScroller();
        }

        #endregion

        #region Functions

        /// <summary>
        /// A verticalNormalizedPosition of 1 is the top of a Unity ScrollRect. The component is
        /// fetched again on every call, so this works whether OnEnable or Start runs first.
        /// </summary>
        private void ResetScroller()
        {
            scrollRect = GetComponent<ScrollRect>();
            scrollRect.verticalNormalizedPosition = 1;
        }

        #endregion

    }
}
