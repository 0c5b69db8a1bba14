/*
 * An obsolete static broadcaster: RelayGameEvent forwards a message type and its sender to every
 * OnEventGameAction subscriber, and does nothing when there are none.
 */
using UnityEngine;
namespace InPlay.Events
{
     [System.Obsolete]    
    public class GlobalRelay : MonoBehaviour
    {


        public enum EventGameMsg
        {
            StartLevel,
            EndLevel,
            GameOver
        }

        public delegate void EventAction(EventGameMsg type,MonoBehaviour sender);

        public static event EventAction OnEventGameAction;
        
        
        
        public static void RelayGameEvent(EventGameMsg messageType, MonoBehaviour sender)
        {
            if(!ReferenceEquals(OnEventGameAction,null))
            {
                OnEventGameAction(messageType, sender);
            }
        }
	}
}
