/*
 * Spawns the acid rain prefab from Resources as a child of this object at start.
 */
using UnityEngine;
namespace TEST
{
    public class AcidRainTest : MonoBehaviour
    {
        void Start()
        {
            GameObject Go = Resources.Load<GameObject>(@"Support/Explosive/AcidRain");

            Instantiate(Go, transform);
        }
    }
}
