/*
 * Internal setup contract: a bullet object, optional tips and clips, and a shot count defaulting
 * to one.
 */
using UnityEngine;

namespace Character.EnemyNS.Interface {
    internal interface IEnemyAttacRepeat {
        void Init(
            GameObject bullet,
            Transform[] tips = null,
            AudioClip[] clips = null,
            int totalShot = 1 // default 1
        );
    }
}
