/*
 * Scales this object on start by the resolution ratio; for example, a ratio of (0.5, 0.75) gives a
 * local scale of (0.5, 0.75, 1).
 */
using UnityEngine;
using Resolution;

namespace Support
{
    /// <summary>
    /// Mengatur skala komponen pada support
    /// </summary>
    public class ComponentScaler : MonoBehaviour
    {
        Transform transform;

        private void Start()
        {
            transform = GetComponent<Transform>();
            Vector2 scale = ResolutionManager.Instance.Ratio;
            transform.localScale = new Vector3(scale.x, scale.y, 1f);
        }
    }
}
