/*
 * Scrolls a ScrollRect's content upward after an idle wait. Each enable records the content's
 * starting height, resets the content there and starts the wait. When the wait ends, canMove lets
 * Update push the content up each frame until its y passes yMaximum. A pointer press stops the
 * movement and restarts the wait, and disabling puts the content back at the start.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UI.HUD
{
    [RequireComponent(typeof(ScrollRect))]
    public class AutoScroll : MonoBehaviour, IPointerDownHandler
    {   

        [SerializeField, Range(1, 5)]
        float scrollSpeed = 2f;
        
        [SerializeField,Range(1, 5)]
        float watingTime = 3.5f;

        float yMaximum;
        float yDefault;

        ScrollRect scrollRect;
        RectTransform content;

        bool canMove;

        /// <summary>
        /// yDefault is a world position and yMaximum is the top of the content rect in its local
        /// space; both are read again on each enable.
        /// </summary>
        void Init()
        {
            scrollRect = GetComponent<ScrollRect>();
            content = scrollRect.content;
            yDefault = content.position.y;
            yMaximum = content.rect.yMax;
            SetUpContentToDefault();
            canMove = false;
            StartCoroutine(ActivateAutoMove());

        }

        void SetUpContentToDefault()
        {
            Vector2 currentPosition = content.position;
            Vector2 newPosition = new Vector2(currentPosition.x, yDefault);
            content.position = newPosition;
        }

        void Update()
        {
            bool scaleMaximumHasReached = content.position.y > yMaximum;

            if (canMove & !scaleMaximumHasReached)
            {
                Move();
            }
        }

        void Move()
        {
            Vector2 currentPosition = content.position;
            // The speed is per frame, not per second: at 2, the content rises 2 units each frame.
            Vector2 newPosition = new Vector2(currentPosition.x, currentPosition.y + scrollSpeed);
            content.position = newPosition;
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            canMove = false;
            StopAllCoroutines();
            StartCoroutine(ActivateAutoMove());
        }

        IEnumerator ActivateAutoMove()
        {
            yield return new WaitForSeconds(watingTime);
            canMove = true;
        }

        void OnEnable()
        {
            Init();
        }

        void OnDisable()
        {
            SetUpContentToDefault();
        }
    }
}
