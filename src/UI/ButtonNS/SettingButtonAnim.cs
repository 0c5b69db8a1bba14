/*
 * Plays a click animation by setting the "Clicked" trigger on this object's Animator whenever the
 * pointer clicks it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
 
namespace UI.ButtonNS
{
        public class SettingButtonAnim : MonoBehaviour, IPointerClickHandler
        {
                Animator anim;
 
                void Start()
                {
                        // Cached once, so each click skips the component lookup.
                        anim = GetComponent<Animator>();
                }
 
                public void OnPointerClick(PointerEventData eventData)
                {
                        anim.SetTrigger("Clicked");
                }
        }
}
