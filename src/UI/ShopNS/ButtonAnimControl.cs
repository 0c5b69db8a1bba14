/*
 * Drives a button's Animator from pointer input, setting its integer parameter "Clicked" to 0
 * while pressed and 1 on release.
 */
using UI;
using UnityEngine;
using UnityEngine.EventSystems;

namespace UI.ShopNS
{
    public class ButtonAnimControl : MonoBehaviour, IPointerUpHandler, IPointerDownHandler
    {
        Animator anim;
        // Use this for initialization
        void Start()
        {
            // Expects an Animator on this same GameObject.
            anim = GetComponent<Animator>();
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            anim.SetInteger("Clicked", 0);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            anim.SetInteger("Clicked", 1);
        }
    }
}
