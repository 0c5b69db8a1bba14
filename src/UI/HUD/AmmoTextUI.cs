/*
 * Shows ammo as "left/max", for example 7 of 30 as "7/30". It updates only when AmmoManager raises
 * OnUpdateAmmoUIRequest while this is enabled.
 */
using Support.WeaponNS.AmmoNS;
using UnityEngine;
using UnityEngine.UI;

namespace UI.HUD
{
    public class AmmoTextUI : MonoBehaviour
    {
        Text ammo;

        void OnEnable()
        {
            // The Text is fetched before subscribing, so the handler never runs without it.
            ammo = GetComponent<Text>();
            AmmoManager.OnUpdateAmmoUIRequest += SetAmmoText;
        }

        void OnDisable()
        {
            AmmoManager.OnUpdateAmmoUIRequest -= SetAmmoText;
        }

        void SetAmmoText(int ammoLeft, int maxAmmo)
        {
            ammo.text = string.Format("{0}/{1}", ammoLeft, maxAmmo);
        }



    }
}
