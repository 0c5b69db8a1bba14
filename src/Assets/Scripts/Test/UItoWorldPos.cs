/*
 * Waits until the end of the first frame, then builds a text pairing the RectTransform position
 * with the Extension.ScreenToWorldPoint result for it.
 */
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.Test
{
    public class UItoWorldPos : MonoBehaviour
    {
        private RectTransform rt;

        // Use this for initialization
        void Start()
        {
            rt = GetComponent<RectTransform>();
            StartCoroutine(SecondWays());
        }

        IEnumerator SecondWays()
        {
            yield return new WaitForEndOfFrame();
            var message = $"{gameObject.name} is from {rt.position} to {Extension.ScreenToWorldPoint(rt.position)}";
        }
    }
}
