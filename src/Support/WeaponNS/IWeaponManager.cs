/*
 * Weapon manager view: its MonoBehaviour, target, weapon tip and current weapon, plus auto-shot
 * fire and failure calls and an AutoShotBase accessor.
 */
using Character.EnemyNS.Interface;
using UnityEngine;

namespace Support.WeaponNS {
    public interface IWeaponManager
    {
        MonoBehaviour mono { get; }

        Vector3 target { get; }

        Transform weaponTip { get; }

        IWeapon currentWeapon { get; }

        void AutoShotFire(Vector3 target);

        void AutoShotFailure();

        AutoShotBase GetAutoShot();
    }
}
