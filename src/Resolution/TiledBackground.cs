/*
 * Scales this object at Start from the real screen size, the matched design resolution and the
 * scale that PixelPerfectCamera computed.
 */
using UnityEngine;

namespace Resolution
{
    public class TiledBackground :MonoBehaviour
    {
        [SerializeField] private int widthTexture;
        
        [SerializeField] private int heightTexture;
        
        void Start()
        {
            ManageScaling();
        }
        
        private void ManageScaling()
        {
            // The serialized values are always overwritten here with the matched design size.
            widthTexture = (int) ResolutionManager.Instance.Result.Screen.x;
            heightTexture = (int) ResolutionManager.Instance.Result.Screen.y;
        
            // Start runs after every Awake, so PixelPerfectCamera.scale is already set. Example: a
            // 1280x720 screen and match with scale 100 gives 1280/(1280*100) = 0.01 on each axis.
            var widthScale = Screen.width / (widthTexture * PixelPerfectCamera.scale);
            var heightScale = Screen.height / (heightTexture * PixelPerfectCamera.scale);
        
            transform.localScale = new Vector3(widthScale, heightScale, 1);
        
        }
    }
}
