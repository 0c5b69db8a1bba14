/*
 * On pointer down, asks listeners to open or close the window for the configured StateGame. The
 * Inspector's windowState picks between OpenWindow and CloseWindow; any other value raises neither
 * event.
 */
using InPlay.Manager;
using UnityEngine;
using UnityEngine.EventSystems;

namespace UI.ButtonNS
{
    public class WindowButton : MonoBehaviour, IPointerDownHandler
    {
        [SerializeField]
        UI.WindowState windowState;

        [SerializeField]
        StateGame state;

        /// <summary>
        /// This delegate type is also named WindowState, which is why the enum is written in full
        /// as UI.WindowState.
        /// </summary>
        public delegate void WindowState(StateGame state);

        public static event WindowState OpenWindow;
        public static event WindowState CloseWindow;
       

        public void OnPointerDown(PointerEventData eventData)
        {
            if (windowState == UI.WindowState.open)
            {

                 if(!ReferenceEquals(OpenWindow,null))
                 {
                    OpenWindow(state);
                 }
            }


            else if (windowState == UI.WindowState.close)
            {

                if (!ReferenceEquals(CloseWindow, null))
                {
                    CloseWindow(state);
                }
            }

        }
    }
}
