/*
 * Runs a drag through three pointer callbacks that share isDragging. When OnBeginDrag refuses,
 * OnDrag and OnEndDrag do nothing for that gesture. Start must run before any drag, because it
 * finds the parent ExplosiveUI, whose RectTransform is the drop-back zone. Events are raised
 * through Report, which skips a delegate that has no listeners.
 */
using UI.RackItemNS.Explosive;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Support.ExplosiveNS
{
    // The explosive image of a rack slot that the finger drags onto the field. Dropped back on
    // the slot it is put back; dropped elsewhere it asks to explode at that world point. A slot
    // with no ammo, or still cooling down (FireRate), gives nothing to drag.
    public class ExplosiveDragable : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public delegate void DragDelegate();
        public delegate void ExplodeDelegate(Vector3 pos);

        public event DragDelegate OnTakeExplosive;
        public event DragDelegate OnPutExplosiveBack;
        public event ExplodeDelegate OnExplodeRequest;
        public event DragDelegate OnMouseOverSelector;
        public event DragDelegate OnMouseExitSelector;

        private ExplosiveUI explosiveUI;
        private RectTransform selector;
        private Vector3 startPos;
        private bool isDragging;
        private bool isOverSelector;
        /// <summary>
        /// Time.time before which a new drag is refused. It is set only after an explode request,
        /// so putting the item back costs no cooldown.
        /// </summary>
        private float readyTime;

        private void Start()
        {
            explosiveUI = GetComponentInParent<ExplosiveUI>();
            selector = explosiveUI.GetComponent<RectTransform>();
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            if (explosiveUI.totalAmmonition <= 0 || Time.time < readyTime)
                return;

            isDragging = true;
            // Starts as over the selector because the drag begins on the slot. Moving within the
            // slot raises nothing, and leaving it raises OnMouseExitSelector.
            isOverSelector = true;
            startPos = transform.position;
            Report(OnTakeExplosive);
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (!isDragging)
                return;

            transform.position = eventData.position.ScreenToWorldPoint();
            bool over = IsOverSelector(eventData);
            // Raises an event only when the state changes, so moving out and back in raises Exit
            // once, then Over once.
            if (over == isOverSelector)
                return;

            isOverSelector = over;
            Report(over ? OnMouseOverSelector : OnMouseExitSelector);
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            if (!isDragging)
                return;

            isDragging = false;
            // The image always returns to its slot, and only the event carries the drop point.
            transform.position = startPos;
            if (IsOverSelector(eventData))
            {
                Report(OnPutExplosiveBack);
                return;
            }

            // Example: at Time.time 12 with FireRate 3, drags are refused until 15.
            readyTime = Time.time + explosiveUI.FireRate;
            if (OnExplodeRequest != null)
            {
                OnExplodeRequest(eventData.position.ScreenToWorldPoint());
            }
        }

        private bool IsOverSelector(PointerEventData eventData)
        {
            return RectTransformUtility.RectangleContainsScreenPoint(selector, eventData.position, Camera.main);
        }

        private void Report(DragDelegate report)
        {
            if (report != null)
            {
                report();
            }
        }
    }
}
