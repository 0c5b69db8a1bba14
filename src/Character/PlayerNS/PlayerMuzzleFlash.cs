/*
 * Gives the player its own MuzzleFlash component type, adding no behaviour.
 */
using Support.WeaponNS;
using UnityEngine;

namespace Character.PlayerNS
{
    public class PlayerMuzzleFlash : MuzzleFlash
    {
    }
}
