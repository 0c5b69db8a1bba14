using UnityEngine;
using UnityEngine.UI;

namespace Support
{
    /// <summary>
    /// For rotate the gear for old slider component we have
    /// </summary>
    [RequireComponent(typeof(Slider))]
    internal class AutoRotate : MonoBehaviour
    {
        [SerializeField, Range(1, 1000)] private float rotationSpeed;
        Transform trans;
        
        private void Start()
        {
            trans = GetComponent<Transform>();
        }

        private void Update()
        {
            // Vector3.back makes the turn clockwise seen from the camera, and deltaTime makes the
            // speed degrees per second, whatever the frame rate.
            trans.Rotate(Vector3.back * rotationSpeed * Time.deltaTime);
        }
    }
}
