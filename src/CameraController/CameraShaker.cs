/*
 * Shakes the camera's local position on request. Shake() vibrates the device and starts a
 * coroutine that jitters x and y around the position captured in Awake for duration seconds, then
 * restores that position. The first instance to wake becomes the static Instance.
 */
using UnityEngine;
using System.Collections;

namespace CameraController
{
    public class CameraShaker : MonoBehaviour
    {

        IEnumerator shakeRoutine;
        Vector3 startPos;
        [SerializeField]
        float duration = 1f;
        [SerializeField]
        float magnitude = 0.1f;



        IEnumerator Shake(float duration)
        {
            // The position from before any shake, so a shake that starts during another does not
            // keep the other's offset.
            Vector3 originalPos = startPos;
            float elapsed = 0.0f;

            // Ends early once the referee reports the game stopped, and still restores the
            // position below.
            while (elapsed < duration & InPlay.Manager.Referee.Instance.IsGameRunning)
            {
                Vector3 newPos = new Vector3(originalPos.x + randomPos, originalPos.y + randomPos, originalPos.z);
                transform.localPosition = newPos;

                elapsed += Time.deltaTime;

                yield return null;
            }
            transform.localPosition = originalPos;
            StopCoroutine(Shake(duration));
        }

        /// <summary>
        /// Example: with magnitude 0.1, each axis moves by up to ±0.15, drawn fresh per frame and
        /// per axis.
        /// </summary>
        float randomPos { get { return Random.Range(-1.5f, 1.5f) * magnitude; } }

        static CameraShaker instance = null;

        public static CameraShaker Instance { get { return instance; } }

        void Awake()
        {
            if (instance == null)
            {
                instance = this;
            }
            shakeRoutine = Shake(duration);
            startPos = transform.localPosition;
        }

        public void Shake()
        {
            Handheld.Vibrate();
            StartCoroutine(Shake(duration));
        }
    }
}
