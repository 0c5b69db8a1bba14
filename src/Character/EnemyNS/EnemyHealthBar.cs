/*
 * Mirrors the parent EnemyHp on a progress bar. OnEnable looks up the bar and the EnemyHp once,
 * then subscribes to their init and change events, and OnDisable unsubscribes, so re-enabling does
 * not add a second subscription. Init resets the bar from default and current HP; each change
 * passes only the current HP.
 */
using UnityEngine;
using Utility;
using UI;
using UI.HUD;
using Character.EnemyNS.Interface;

namespace Character.EnemyNS
{
    [RequireComponent(typeof(ProgressBar))]
    public class EnemyHealthBar : MonoBehaviour
    {
        private EnemyHp enemyHP;
        private IProgressBar progressBar;
        private bool init;

        private void OnChangeHP(float defaultHP, float currentHP)
        {
            progressBar.UpdateImage(currentHP);
        }

        private void OnInitHP(float defautHP, float currentHP)
        {
            progressBar.ResetImage(defautHP, currentHP);
        }

        private void InitComponent()
        {
            if (init) { return; }

            progressBar = GetComponent<IProgressBar>();
            enemyHP = GetComponentInParent<EnemyHp>();
            init = true;
        }

        private void OnEnable()
        {
            InitComponent();
            EnableEvents();
        }

        private void EnableEvents()
        {
            enemyHP.OnInitHP += OnInitHP;
            enemyHP.OnChangeHp += OnChangeHP;
        }
        private void OnDisable()
        {
            enemyHP.OnInitHP -= OnInitHP;
            enemyHP.OnChangeHp -= OnChangeHP;
        }

    }
}
