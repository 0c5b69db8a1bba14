/*
 * Sends the button's inspector-set QuitBtn choice to subscribers when the button is pressed.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace UI
{
    public class QuitButton : MonoBehaviour, IPointerDownHandler
    {
        [SerializeField] private QuitBtn quitBtn;
        public static event QuitBtnDelegate OnClickQuitBtn;

        public delegate void QuitBtnDelegate(QuitBtn quitBtn);
        /// <summary>
        /// Fires on press, not on release.
        /// </summary>
        public void OnPointerDown(PointerEventData eventData)
        {
            if (OnClickQuitBtn != null)
            {
                OnClickQuitBtn(quitBtn);
            }
        }
    }
}
