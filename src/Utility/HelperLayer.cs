/*
 * Fixed Unity layer names exposed as read-only properties. Each literal has to match a layer
 * defined in the project, because LayerMask.NameToLayer returns -1 for an unknown name.
 */
using UnityEngine;

namespace Utility{
    public static class HelperLayer{
        #region Constants
        public static string Gate{
            get{ return "Gate"; }
        }

        public static string Player{
            get { return "Player"; }
        }

        public static string Enemy
        {
            get { return "Enemy"; }
        }

        public static string WeaponArea{
            get { return "WeaponArea"; }
        }

        public static string Collectable
        {
            get { return "Collectable"; }
        }

        public static string UI
        {
            get { return "UI"; }
        }
        #endregion
    }
}
