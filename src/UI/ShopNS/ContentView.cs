/*
 * Moves its ScrollRect to the top each time the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI.ShopNS
{
    public class ContentView : MonoBehaviour
    {
        private ScrollRect scrollRect;
        /// <summary>
        /// 1 is the top end of the vertical normalized range, and 0 is the bottom.
        /// </summary>
        private const float defaultPos = 1;

        #region MonoBehaviour

        /// <summary>
        /// Fetches the ScrollRect before positioning it, because OnEnable runs before Start on the
        /// first activation.
        /// </summary>
        private void OnEnable()
        {
            this.scrollRect = GetComponent<ScrollRect>();
            SetUpContentView();
        }

        #endregion

        #region Functions

        private void SetUpContentView()
        {
            this.scrollRect.verticalNormalizedPosition = defaultPos;
        }
      
        #endregion

        private void OnDisable()
        {
        }
    }
}
