/*
 * Names the in-app windows and pairs each name with its GameObject in a serializable struct.
 */
using System;
using UnityEngine;

namespace UI {
    public enum InAppWindows {
        Potion,
        Coin,
        Energy,
        LeaderBoard
    }

    [Serializable]
    public struct Window {
        public InAppWindows name;
        public GameObject window;
    }
}
