/*
 * Base class for clickable UI elements. Start adds a PointerClick entry to the required
 * EventTrigger, and that entry calls the subclass's OnClikButton.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace UI.ButtonNS
{
    [RequireComponent(typeof(EventTrigger))]
    public abstract class MyEventTrigger : MonoBehaviour
    {
        public abstract void OnClikButton();

        /// <summary>
        /// Subclasses that override Start must call base.Start, or no click listener is registered.
        /// </summary>
        protected virtual void Start()
        {
            EventTrigger trigger = GetComponent<EventTrigger>();
            EventTrigger.Entry entry = new EventTrigger.Entry();
            entry.eventID = EventTriggerType.PointerClick;
            entry.callback.AddListener((data) => { OnClikButton(); });
            trigger.triggers.Add(entry);
        }
    }
}
