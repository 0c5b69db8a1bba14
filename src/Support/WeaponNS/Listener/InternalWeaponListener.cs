/*
 * Declares an empty class in the weapon listener namespace.
 */
using Support.ItemNS.Model;
using Support.WeaponNS;
using Support.WeaponNS.Interface;
using UnityEngine;
namespace Support.WeaponNS.Listener
{
    public class InternalWeaponListener
    {
    }
}
