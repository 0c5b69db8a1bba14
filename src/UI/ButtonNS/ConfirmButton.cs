/*
 * Raises the static OnConfirm event when a pointer presses this object, so listeners react on
 * press rather than on release. With no subscribers, nothing happens.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace UI.ButtonNS
{
    public class ConfirmButton : MonoBehaviour, IPointerDownHandler
    {
        public delegate void Confirm();
        public static event Confirm OnConfirm;


        public void OnPointerDown(PointerEventData eventData)
        {
            if(!ReferenceEquals(OnConfirm,null))
            {
                OnConfirm();
            }
        }
    }
}
