/*
 * Shows a shield sprite on this enemy and raises OnProtectEnemy or OnStopProtectEnemy in response
 * to static events from ZombieJhonsonAttack and ZombieJhonson. An OnAttack signal arms the shield,
 * and each position update then shows it if this enemy is to the right of the reported x, or hides
 * and disarms it otherwise. Zero HP, OnMoveBackWard and OnDie hide it too, and enabling resets all
 * state.
 */
using UnityEngine;

namespace Character.EnemyNS.EnemyAttackedNS
{
    using Character.EnemyNS.Interface;
    using Character.EnemyNS.EnemyExtendableNS;
    using Character.EnemyNS.EnemyAttackNS;

    public class EnemyGetShieldListener : MonoBehaviour, IZeroHpListener
    {
        public delegate void Shield();
        public event Shield OnProtectEnemy;
        public event Shield OnStopProtectEnemy;

        [SerializeField]
        private SpriteRenderer jhonsonShield;

        /// <summary>
        /// Last position reported by ZombieJhonson.OnUpdateJhonsonPos; only its x is compared.
        /// </summary>
        private Vector3 zombieJhonsonPos;

        private bool isShieldActivated;
        private bool isHpZero;

        void Init()
        {
            isShieldActivated = false;
            isHpZero = false;
            TurnOffShield();
        }

        void UpdateZombieJhonsonPos(Vector3 position)
        {
            zombieJhonsonPos = position;
            CheckEnemyPos();
        }
        void CheckEnemyPos()
        {
            // Both must hold: at x 5 against a reported 3 with the shield armed, it shows; at x 2
            // it hides and disarms, and stays off until another OnAttack.
            if (transform.position.x > zombieJhonsonPos.x & isShieldActivated)
            {
                ActivateShield();
            }
            else
            {
                TurnOffShield();
            }
        }

        void OnAttack()
        {
            isShieldActivated = true;
        }

        void ActivateShield()
        {
            // After zero HP an OnAttack can still arm the flag, but this check keeps the shield
            // hidden.
            if (isHpZero) return;
            jhonsonShield.color = new Color(1, 1, 1, 1);
            // Raised on every position update that passes the check, not only the first.
            if (!object.ReferenceEquals(OnProtectEnemy, null)) OnProtectEnemy();
        }

        void EnemyHp_OnZeroHp(EnemyHp sender)
        {
            TurnOffShield();
        }

        void TurnOffShield()
        {
            isShieldActivated = false;
            jhonsonShield.color = new Color(1, 1, 1, 0);
            if (!object.ReferenceEquals(OnStopProtectEnemy, null)) OnStopProtectEnemy();
        }

        public void OnZeroHp(object sender)
        {
            isHpZero = true;
            TurnOffShield();
        }

        void ZombieJhonsonAttack_OnDie()
        {
            TurnOffShield();
        }

        void OnMoveBackWard()
        {
            TurnOffShield();
        }
        void OnEnable()
        {
            Init();
            ZombieJhonsonAttack.OnAttack += OnAttack;
            ZombieJhonsonAttack.OnMoveBackWard += OnMoveBackWard;
            ZombieJhonsonAttack.OnDie += ZombieJhonsonAttack_OnDie;
            ZombieJhonson.OnUpdateJhonsonPos += UpdateZombieJhonsonPos;
        }

        void OnDisable()
        {
            ZombieJhonsonAttack.OnAttack -= OnAttack;
            ZombieJhonsonAttack.OnMoveBackWard -= OnMoveBackWard;
            ZombieJhonsonAttack.OnDie -= ZombieJhonsonAttack_OnDie;
            ZombieJhonson.OnUpdateJhonsonPos -= UpdateZombieJhonsonPos;
        }
    }
}
