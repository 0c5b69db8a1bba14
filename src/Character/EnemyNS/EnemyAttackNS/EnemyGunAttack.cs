/*
 * Gun enemy whose timer tick only raises OnStartAttack; the shots come from Shot_AnimEvent, which
 * fires a burst of bullets spread over frames with the muzzle flash shown for the burst's length.
 */
using System.Collections;
using UnityEngine;

namespace Character.EnemyNS.EnemyAttackNS
{
    using Support.WeaponNS.Interface;

    public class EnemyGunAttack : EnemyAttackRepeat
    {
        IMuzzleFlash muzzleFlash;

        protected override void OnStart()
        {
            muzzleFlash = GetComponentInChildren<IMuzzleFlash>();
            sortingOrder = GetComponent<SpriteRenderer>().sortingOrder;
        }

        protected override void Attack(Vector3 target)
        {
            OnStartAttackReport();
        }

        public void Shot_AnimEvent()
        {
            StartCoroutine(ShotIEnumerator());
        }

        IEnumerator ShotIEnumerator()
        {
            // Float Random.Range includes both ends and the cast truncates, so bulletPerShot (2,
            // 4) gives 2 or 3, and 4 only on an exact draw.
            int total = (int)Random.Range(bulletPerShot.x, bulletPerShot.y);
            // The character's damage is split across the burst, e.g. 30 over 3 bullets gives 10
            // each.
            float damage = iCharacter.Damage / total;

            MaybeShowMuzzleFlash();
            for (int i = 0; i < total; i++)
            {
                LoadBullet(targetAttack, tipTransform, damage,sortingOrder);
                yield return null;
            }
            MaybeHideMuzzleFlash();
        }

        void MaybeShowMuzzleFlash()
        {
            if (!object.ReferenceEquals(muzzleFlash, null)) muzzleFlash.Show(true);
        }

        void MaybeHideMuzzleFlash()
        {
            if (!object.ReferenceEquals(muzzleFlash, null)) muzzleFlash.Show(false);
        }
    }
}
