/*
 * Applies bullet hits to an enemy: a hit is ignored entirely while the shield is up, and a
 * fireProof enemy takes no damage but still reports the hit. Each report raises the static GetShot
 * event and then reaches every IEnemyGetShotListener_Internal on the object. Shield state comes
 * from the EnemyGetShieldListener on the same object, subscribed while enabled.
 */
using UnityEngine;

namespace Character.EnemyNS.EnemyAttackedNS
{
    using Character.EnemyNS.Interface;
    using Character.EnemyNS.EnemyAttackNS;

    public class EnemyGetShotListener : EnemyGetDamageBase, IEnemyGetShotListener_External
    {
        public delegate void GetShotDelegate();
        public static event GetShotDelegate GetShot;

        [SerializeField]
        private bool fireProof;
        private bool isShieldActive;

        private IEnemyGetShotListener_Internal[] getShotlisteners;

        protected override void Awake()
        {
            base.Awake();
            getShotlisteners = GetComponents<IEnemyGetShotListener_Internal>();
        }

        public void OnGetShot(float damage)
        {
            // Under the shield there is neither damage nor report, so EnemyAudio and other
            // internal listeners hear nothing.
            if (isShieldActive) return;

            if (!fireProof) OnGetDamage(damage);
            OnGetShotReport();
        }

        void OnGetShotReport()
        {
            // Static, so it fires for a hit on any enemy, before this object's own listeners.
            if (!object.ReferenceEquals(GetShot, null)) GetShot();

            if (object.ReferenceEquals(getShotlisteners, null)) return;

            for (int i = 0; i < getShotlisteners.Length; i++)
            {
                getShotlisteners[i].OnGetShot();
            }

        }
        void OnBulletTriggerEnter(Collider2D collision)
        {

            if (fireProof) return;

            Support.BulletNS.IEnemyDestroyer iBullet = collision.gameObject.GetComponent<Support.BulletNS.IEnemyDestroyer>();
            OnGetDamage(iBullet.BonusDamage);
        }

        bool IsBullet(Collider2D collision)
        {
            return collision.CompareTag(Utility.Tag.Bullet);
        }

        void StopProtectEnemy()
        {
            isShieldActive = false;
        }

        void ProtectEnemy()
        {
            isShieldActive = true;
        }

        void OnEnable()
        {
            // Shield state follows this enemy's own shield listener for as long as this object is enabled.
            EnemyGetShieldListener shield = GetComponent<EnemyGetShieldListener>();
            shield.OnProtectEnemy += ProtectEnemy;
            shield.OnStopProtectEnemy += StopProtectEnemy;
        }

        void OnDisable()
        {
            // Unsubscribing from the same component keeps a disabled enemy from tracking shield
            // changes.
            EnemyGetShieldListener shield = GetComponent<EnemyGetShieldListener>();
            shield.OnProtectEnemy -= ProtectEnemy;
            shield.OnStopProtectEnemy -= StopProtectEnemy;
        }
    }
}
