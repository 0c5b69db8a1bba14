/*
 * Auto-scrolls a credits ScrollRect downward in an endless loop. Each enable resets it to the top
 * and starts scrolling after a 2 second wait.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UI.Credits
{
    [RequireComponent(typeof(ScrollRect))]
    public class CreditScrollView : MonoBehaviour, IPointerDownHandler
    {
        ScrollRect scrollRect;
        const float maxPos = 1.5f;
        const float minPos = -0.5f;
        const float waitingTime = 2f;
        IEnumerator moveRoutine;

        private void OnEnable()
        {
            Init();
        }

        void Init()
        {
            scrollRect = GetComponent<ScrollRect>();
            // One Move iterator is kept and passed to StartCoroutine again after each pause. A
            // resumed scroll therefore continues that same loop from where it stopped.
            moveRoutine = Move();
            scrollRect.verticalNormalizedPosition = 1;
            StartCoroutine(StartMoving());
        }

        IEnumerator Move()
        {


            while (true)
            {

                // The scroll moves 0.001 per frame, so speed depends on frame rate. The first pass
                // goes from 1 down to -0.5, which takes 1500 frames. Each pass after the wrap goes
                // from 1.5 to -0.5, which takes 2000 frames.
                scrollRect.verticalNormalizedPosition -= 0.001f;
                if (scrollRect.verticalNormalizedPosition <= minPos)
                {
                    scrollRect.verticalNormalizedPosition = maxPos;
                }

                yield return null;
            }
        }

        /// <summary>
        /// A touch pauses the scroll and resumes it 2 s later. Each touch cancels the delayed
        /// restart of an earlier one, so that only one drives the scroll.
        /// </summary>
        public void OnPointerDown(PointerEventData eventData)
        {
                StopAllCoroutines();
                StartCoroutine(StartMoving());
        }

        IEnumerator StartMoving()
        {
            yield return new WaitForSeconds(waitingTime);
            StartCoroutine(moveRoutine);
        }

        private void OnDisable()
        {
        }

    }
}
