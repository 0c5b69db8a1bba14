/*
 * Keeps an enemy's HP and reports it. OnEnemyReady takes the starting HP from the character,
 * raises OnInitHP, finds the shield among the children once and sets it up. Damage always spawns a
 * text but lowers HP only when the shield's OnDamage returns true, and healing is capped at the
 * starting HP. After each change ApplyChange raises either OnZeroHp, at or below zero, or
 * OnChangeHp, never both. A serialized flag can also start a timed damage coroutine.
 */
using System;
using System.Collections;
using UnityEngine;
using Sound;
using UnityEngine.UI;
using Character.EnemyNS.Interface;
using System.Collections.Generic;
using Resolution;

namespace Character.EnemyNS
{
    [RequireComponent(typeof(Interface.ICharacter))]
    public class EnemyHp : MonoBehaviour, IDamageListener, IEnemyHP, IEnemyListener
    {
        [SerializeField]
        private Vector3 shieldScale = Vector3.one;
        [SerializeField]
        private bool isZombieJhonson = false;
        [SerializeField]
        private AudioClip receivedHealthClip;
        #region private

        private float defaultHP;
        private bool zeroHP;
        protected IShield iShield;
        private ICharacter enemy;
        private Vector3 scale;

        #endregion

        #region Property
        public float CurrentHp { get; private set; }
        public ICharacter ICharacter { get { return enemy; } }
        #endregion

        #region Delegates
        public event ReportHP OnZeroHp;
        public event HPDeleage OnInitHP;
        public event HPDeleage OnChangeHp;
        private void OnChangeHPReport(float defaultHP, float currentHP)
        {
            if (OnChangeHp != null)
            {
                OnChangeHp(defaultHP, currentHP);
            }
        }
        public delegate void HPDeleage(float defaultHp, float currentHP);
        public delegate void ReportHP(EnemyHp sender);
        #endregion

        // Use this for initialization
        void Start()
        {
            // Resolution ratio read once; every damage or health text is scaled by its x and y.
            scale = (Vector3)ResolutionManager.Instance.Ratio;
        }

        private void Initialize()
        {
            defaultHP = enemy.HP;
            CurrentHp = defaultHP;
            zeroHP = false;
            if (OnInitHP != null)
            {
                OnInitHP(defaultHP, CurrentHp);
            }

            // The shield is found once and kept, so a reused enemy keeps its first shield.
            if (iShield == null)
            {
                iShield = GetComponentInChildren<IShield>();
            }
            iShield.Init(enemy.HPShield);

            //tested for zombie jhonson
            if (isZombieJhonson) { StartCoroutine(StartJhonsonDamage()); }

        }

        public void OnDamaged(float damage)
        {
            ShowDamageText(damage, false);

            if (iShield.OnDamage(damage))
            {
                CurrentHp -= damage;
                ApplyChange();
            }
        }

        const float maxTime = 60;

        /// <summary>
        /// Counts 60, 59 down to 0, so it hits 61 times one second apart; with 120 starting HP each
        /// hit is 2, for 122 in all before the shield.
        /// </summary>
        IEnumerator StartJhonsonDamage()
        {
            float timeLeft = maxTime;
            while (timeLeft >= 0)
            {
                JhonsonOnDamaged();
                yield return new WaitForSeconds(1);
                timeLeft--;
            }
        }

        private void JhonsonOnDamaged()
        {
            float jhonsonDamg = defaultHP / maxTime;
            OnDamaged(jhonsonDamg);
        }

        private void ShowDamageText(float damage, bool isReceiveHealth)
        {
            if (isReceiveHealth) { PlayReceivedHealthSound(); }
            GameObject target = isReceiveHealth ? HealthText : DamageText;
            // The prefab is loaded from Resources on each call through the DamageText or
            // HealthText property.
            GameObject damageText = Instantiate(target, EnemyHeadPos, Quaternion.identity);
            damageText.transform.localScale = new Vector3(scale.x, scale.y, 1);
            // Shown as a whole number of hundredths, e.g. 0.257 damage reads 26.
            float amount = Mathf.RoundToInt(damage * 100);
            damageText.GetComponentInChildren<Text>().text = string.Format("{0}", amount);
        }

        private void PlayReceivedHealthSound()
        {
            Sound.SoundFactory.SFXAudioFactory.PlayWithAutoDestroy(receivedHealthClip, null);
        }

        private GameObject DamageText { get { return Resources.Load<GameObject>(Utility.HelperPath.Support.DamageText); } }
        private GameObject HealthText { get { return Resources.Load<GameObject>(Utility.HelperPath.Support.HealthText); } }
        private Vector2 EnemyHeadPos { get { return new Vector2(enemy.HeadPos.x, enemy.HeadPos.y); } }

        private void ApplyChange()
        {
            if (CurrentHp <= 0)
            {
                zeroHP = true;
                if (OnZeroHp != null)
                {
                    OnZeroHp(this);
                }
                return;
            }

            OnChangeHPReport(defaultHP, CurrentHp);
        }

        public void ReceiveHealth(float extraHealth)
        {
            // Returns when dead, or when already full and the amount is positive; a negative
            // amount still passes and lowers HP.
            if (((CurrentHp.Equals(defaultHP)) & (extraHealth > 0)) || zeroHP) { return; }
            float healedHp = CurrentHp + extraHealth;

            // Clamped to the room left: with 100 starting HP, 90 current and 25 healing, 115
            // exceeds 100, so only 10 is added and shown.
            float value = (healedHp > defaultHP) ? (defaultHP - CurrentHp) : extraHealth;
            // No text for a zero or negative amount, though HP still changes below.
            if (value > 0)
            {
                ShowDamageText(value, true);
            }

            CurrentHp += value;
            ApplyChange();
        }

        public void OnEnemyReady(ICharacter iEnemy)
        {
            enemy = iEnemy;
            Initialize();
        }

        public void OnExtendEnemy(ICharacter iEnemy)
        {

        }
    }
}
