/*
 * An obsolete listener for GlobalRelay's broadcast. While enabled, it receives every message and
 * tests it against the eventsHandled list, which the constructor creates with a size argument of
 * 20.
 */
using InPlay.Events;
using UnityEngine;
namespace InPlay.Events
{
    [System.Obsolete]
    public class GlobalListener : MonoBehaviour
    {

        public FuList<GlobalRelay.EventGameMsg> eventsHandled;

        public GlobalListener() : base()
        {
            this.eventsHandled=new FuList<GlobalRelay.EventGameMsg>(20);
        }
        void OnEnable()
        {
            GlobalRelay.OnEventGameAction+=HandleEvent;
        }
        void OnDisable()
        {
            GlobalRelay.OnEventGameAction-=HandleEvent;
        }
        void HandleEvent(GlobalRelay.EventGameMsg type,MonoBehaviour sender)
        {
            if(eventsHandled.Contains(type))
            {
            }
        }

       
    }
}
