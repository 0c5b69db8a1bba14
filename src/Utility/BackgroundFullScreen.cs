using UnityEngine;

namespace Utility
{
    /// <summary>
    /// Scales a sprite so it exactly fills the main orthographic camera's view.
    /// </summary>
    public class BackgroundFullScreen : MonoBehaviour
    {

        /// <summary>
        /// A value just over 2 (orthographicSize is half the view height), so the background
        /// slightly overfills the view height.
        /// </summary>
        private const float percentage = 2.01f;
        private Renderer ren;
        private Transform trans;

        void Start()
        {
            ren = GetComponent<Renderer>();
            trans = GetComponent<Transform>();

            ResizeToFullScreen();
        }

        void ResizeToFullScreen()
        {
            // Scale is reset first so bounds give the unscaled size.
            trans.localScale = Vector3.one;

            float width = ren.bounds.size.x;
            float height = ren.bounds.size.y;

            float worldHeight = Camera.main.orthographicSize * percentage;

            // Unity screen width and height are dynamic: every time you change the aspect ratio of the Game window, they are changed
            float worldWidth = worldHeight / Screen.height * Screen.width;

            float widthScale = worldWidth / width;
            float heightScale = worldHeight / height;

            trans.localScale = new Vector3(widthScale, heightScale, trans.localScale.z);
        }
    }
}
