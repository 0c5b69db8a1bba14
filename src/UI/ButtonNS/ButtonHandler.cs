/*
 * Reports a pointer release on this object through the static OnClick event, passing the button
 * type set in the Inspector. With no subscribers, nothing happens.
 */
using Manager;
using UnityEngine;
using UnityEngine.EventSystems;

namespace UI.ButtonNS
{
    public class ButtonHandler : MonoBehaviour, IPointerUpHandler
    {
        [SerializeField] ButtonEnum buttonType;

        public delegate void Pressed(ButtonEnum type);
        public static event Pressed OnClick;

        public void OnPointerUp(PointerEventData eventData)
        {
            if (OnClick != null)
            {
                OnClick(buttonType);
            }
        }
    }
}
