/*
 * Sizes an orthographic camera so that world units track the matched design resolution, and
 * publishes the visible world bounds as static properties. Awake reads
 * ResolutionManager.Instance.Result, so ResolutionManager must wake first. TiledBackground and
 * other code read the static scale and edges after this Awake.
 */
using UnityEngine;


namespace Resolution
{
    public class PixelPerfectCamera :MonoBehaviour
    {
        [SerializeField]
        Vector2 nativeResolution = new Vector2(1920f, 1080f);

        private Camera camera;
        /// <summary>
        /// Static, so any script can read it without a reference; Awake resets it because static
        /// values persist across scene loads and would otherwise keep compounding.
        /// </summary>
        public static float pixelsToUnits = 1f;

        public static float scale = 100f;
        
        public static float Top { get; private set; }
        
        public static float Bottom { get; private set; }
        
        public static float Left { get; private set; }
        
        public static float Right { get; private set; }
        
        public static float Width { get; private set; }
        
        public static float GroundSide { get; private set; }
        
        void Awake()
        {
            // Reset before scaling so a second camera or scene reload starts again from 1 and 100
            // instead of multiplying an old result.
            pixelsToUnits = 1f;
            scale = 100f;
            nativeResolution =ResolutionManager.Instance.Result.Screen;
            camera = GetComponent<Camera>();

            if (camera.orthographic)
            {
                // Example: a 720 pixel tall screen with a 1280x720 match gives scale 720/720*100 =
                // 100, so orthographicSize = 720/2/100 = 3.6 units. A non-orthographic camera
                // keeps scale 100 and pixelsToUnits 1.
                scale = Screen.height / nativeResolution.y * scale;
                pixelsToUnits *= scale;
                // Set's the camera's size to make the screen pixel-perfect for your monitor or device
                camera.orthographicSize = Screen.height / 2.0f / pixelsToUnits;
            }
            
            
            
            InitWorldPosition();
            // Half the visible width in world units, e.g. 1280/2/100 = 6.4.
            Width = Screen.width / 2.0f / pixelsToUnits;
        }

        

        /// <summary>
        /// Converts screen pixel (0,0) to world space and mirrors it through the origin for the top
        /// and right edges.
        /// </summary>
        void InitWorldPosition()
        {
            Vector2 bottomLeft = camera.ScreenToWorldPoint(Vector2.zero);
            Top =  -bottomLeft.y;
            Bottom = bottomLeft.y;
            Right =  -bottomLeft.x;
            Left = bottomLeft.x;

            // Depends only on the matched design height, not the real screen height.
            GroundSide = -nativeResolution.y * 0.00212f;
        }
    
        
    }
}
