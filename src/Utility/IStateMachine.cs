/*
 * State machine view: its MonoBehaviour, the current StateMapping, and whether a transition is
 * underway.
 */
using UnityEngine;

namespace Utility {

    public interface IStateMachine {
        MonoBehaviour Component {
            get;
        }

        StateMapping CurrentStateMap {
            get;
        }

        bool IsInTransition {
            get;
        }
    }
}
