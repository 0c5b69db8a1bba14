/*
 * SpecialWindow maps InAppWindows names to serialized window objects. SpecialWindowButton raises
 * the static OnClick with its serialized WindowState and window name on pointer down.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;

namespace UI
{
    public class SpecialWindow : MonoBehaviour
    {
        [SerializeField]
        Window[] inAppWindows;

        public GameObject GetInAppWindowByName(InAppWindows name)
        {
            // With duplicate names, the first entry in the array wins.
            return inAppWindows.Where(n => n.name == name).FirstOrDefault().window;
        }
    }

    public class SpecialWindowButton : MonoBehaviour, IPointerDownHandler
    {
        public delegate void OnClicked(WindowState state, InAppWindows window);

        [SerializeField]
        private WindowState state;
        [SerializeField]
        private InAppWindows window;
        
        public static event OnClicked OnClick;    

        public void OnPointerDown(PointerEventData eventData)
        {
            if (!ReferenceEquals(OnClick, null)) OnClick(state, window);
        }
    }
}
