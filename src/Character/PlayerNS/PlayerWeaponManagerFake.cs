using System;
using UnityEngine;

namespace Character.PlayerNS
{
    /// <summary>
    /// This script is for testing.
    /// </summary>
    [Obsolete]
    public class PlayerWeaponManagerFake : PlayerWeaponManager
    {
        /// <summary>
        /// Only serialized for setting in the inspector; nothing in this class reads it.
        /// </summary>
        [SerializeField]
        private int LevelId;
    }
}
