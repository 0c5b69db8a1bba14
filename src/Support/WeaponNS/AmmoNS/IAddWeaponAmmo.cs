namespace Support.WeaponNS.AmmoNS {

    public interface IAddWeaponAmmo {
        /// <summary>
        /// The first parameter is an IWeapon even though it is named name.
        /// </summary>
        void OnAddWeaponAmmo(IWeapon name, int total);
    }
}
