namespace Support.WeaponNS.AmmoNS {

    public interface IAddWeaponAmmo {
        /// <summary>
        /// Adds total rounds to the reserve of the given weapon.
        /// </summary>
        void OnAddWeaponAmmo(IWeapon weapon, int total);
    }
}
