/*
 * Implements IWeaponListener with an OnWeaponSelect that ignores the selected weapon.
 */
using Support.ItemNS.Model;
using Support.WeaponNS.Listener;
using UnityEngine;

namespace Support.WeaponNS
{


    public class ShotMng : IWeaponListener
    {
        public void OnWeaponSelect(IWeapon iWeapon)
        {

        }

    }
}
