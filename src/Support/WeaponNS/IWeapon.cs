/*
 * Read-only weapon description: name, stats, audio and animator strings, bullet total and a
 * bullet-free flag, plus GetTarget, which maps an original target and an index to a position.
 * Owner and Speed are Obsolete; AutoShotFunc is a parameterless void delegate.
 */
using Support.ItemNS.Enum;
using Support.ItemNS.Model;
using UnityEngine;

namespace Support.WeaponNS {

    public delegate void AutoShotFunc();

    public interface IWeapon
    {
        [System.Obsolete] WeaponOwnerEnum Owner { get; }

        ItemName WeaponName { get; }

        StatsModel Stats { get; }

        [System.Obsolete] float Speed { get; }

        string FireAudio { get; }

        string ReloadAudio { get; }

        string BulletAudioPath { get; }

        string Animator { get; }

        bool IsBulletFree { get; }

        int TotalBullet { get; }

        Vector3 GetTarget(Vector3 OriginalTarget, int Index);
    }
}
