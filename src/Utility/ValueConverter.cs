using Resolution;
using UnityEngine;

namespace Utility
{
    // Scales values designed for 1920x1080 to the chosen resolution (ResolutionManager.Ratio):
    // horizontal values by the x ratio, vertical values by the y ratio.
    public static class ValueConverter
    {
        static Vector2 Ratio
        {
            get
            {
                // Without a ResolutionManager the design resolution is assumed.
                var manager = ResolutionManager.Instance;
                return ReferenceEquals(manager, null) ? Vector2.one : manager.Ratio;
            }
        }

        public static float XRatio { get { return Ratio.x; } }

        public static float YRatio { get { return Ratio.y; } }

        public static float GetHorizontalValue(float value)
        {
            return value * XRatio;
        }

        public static float GetVerticalValue(float value)
        {
            return value * YRatio;
        }

        public static Vector2 GetVector2Value(Vector2 value)
        {
            return new Vector2(GetHorizontalValue(value.x), GetVerticalValue(value.y));
        }

        public static Vector3 GetVector3Value(Vector3 value)
        {
            return new Vector3(GetHorizontalValue(value.x), GetVerticalValue(value.y), value.z);
        }
    }
}
