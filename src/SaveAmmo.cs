/// <summary>
/// Pairs a weapon name with an ammo count, both set in the constructor.
/// </summary>
public class SaveAmmo
{
    public string WeaponName;
    public int AmmoWeapon;
    public SaveAmmo(string NewWeaponName, int NewAmmo)
    {
        WeaponName = NewWeaponName;
        AmmoWeapon = NewAmmo;
    }
}
