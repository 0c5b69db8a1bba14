/*
 * Creates a ResolutionFactory from the real screen size at Awake and exposes its matched preset,
 * plus the ratio of that preset to 1920x1080. The static Instance is how other scripts reach it.
 */
using Resolution.Interfaces;
using UnityEngine;

namespace Resolution
{
    /// <summary>
    /// The negative execution order makes this Awake run before scripts with default order, such as
    /// PixelPerfectCamera, whose Awake reads Instance.Result.
    /// </summary>
    [DefaultExecutionOrder(-200)]
    public class ResolutionManager : MonoBehaviour
    {
        ResolutionFactory resoultionFactory;
        public IResolutionModel Result
        {
            get { return resoultionFactory.Result; }
        }
        
        public Vector2 Ratio { get; private set; }

        private Vector2 primaryResolution = new Vector2(1920, 1080);

        public static ResolutionManager Instance { get; private set; }

        void Awake()
        {
            // Only the first manager becomes Instance; later ones still build their own factory.
            if (ReferenceEquals(Instance, null))
            {
                Instance = this;
            }
            
            resoultionFactory = new ResolutionFactory(new Vector2(Screen.width, Screen.height));
            SetScaleRatio();
        }

        void SetScaleRatio()
        {
            // Example: a 1280x720 match gives Ratio (0.667, 0.667); a 1920x1080 match gives (1,
            // 1).
            var x = Result.Screen.x / primaryResolution.x;
            var y = Result.Screen.y / primaryResolution.y;
            Ratio = new Vector2(x, y);
        }
    }
}
