/*
 * Obsolete component that writes an ammo count as "left/max", such as "3/10", into the Text on its
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Obsolete]
public class UpdateNosiyUI : MonoBehaviour
{

    Text ammo;

    void OnEnable()
    {
        ammo = GetComponent<Text>();
    }

    void OnDisable()
    {

    }

    void SetAmmoText(float ammoLeft, float maxAmmo)
    {
        ammo.text = string.Format("{0}/{1}", ammoLeft, maxAmmo);
    }
}
