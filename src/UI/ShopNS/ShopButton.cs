/*
 * Raises its own OnPressed event on pointer down, passing no data, when at least one handler is
 * attached.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace UI.ShopNS
{
public class ShopButton : MonoBehaviour, IPointerDownHandler
{
    public delegate void Pressed();
    public event Pressed OnPressed;

    public void OnPointerDown(PointerEventData eventData)
    {
        if (!ReferenceEquals(OnPressed, null)) OnPressed();

    }
}
}
