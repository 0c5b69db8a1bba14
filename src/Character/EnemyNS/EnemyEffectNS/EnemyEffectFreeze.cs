/*
 * Shows the freeze state of an enemy in two ways: it tints the enemy's own sprite and, when a
 * freeze effect is set, shows that effect's sprite and sets its Animator bool "state".
 * OnStartFreezing and OnStopFreezing drive both, and Start, Restart and zero HP all return to the
 * unfrozen look. The tint is applied even when no freeze effect is set.
 */
using UnityEngine;
using Character.EnemyNS.Interface;

namespace Character.EnemyNS.EnemyEffectNS
{
    public class EnemyEffectFreeze : EnemyEffectBase, IFreezingListener_Internal
    {
        [SerializeField]
        [Header("Freeze")]
        private Transform freezeEffect;

        private Animator anim;

        private SpriteRenderer enemySpriteRenderer;

        void Start()
        {
            Init();
            enemySpriteRenderer = GetComponent<SpriteRenderer>();
            OnStopFreezing();
        }

        public void SetEffect(Transform freezeEffect)
        {
            this.freezeEffect = freezeEffect;
            anim = this.freezeEffect.GetComponent<Animator>();
        }

        public void OnStopFreezing()
        {
            SetEnemySpriteColor(false);
            if (IsFreezeEffectNull) { return; }
            SetActiveFreeze(false);
            SetFreezeAnimState(false);
        }

        private void SetFreezeAnimState(bool state)
        {
            // ReferenceEquals skips Unity's null overload, so this branch runs only when SetEffect
            // was never called, e.g. when the effect was assigned in the Inspector, and then the
            // Animator is looked up on every call.
            if (object.ReferenceEquals(anim, null))
            {
                freezeEffect.GetComponent<Animator>().SetBool("state", state);
                return;
            }
            anim.SetBool("state", state);
        }

        private bool IsFreezeEffectNull
        {
            // Uses Unity's == overload, so a destroyed effect object also counts as missing.
            get { return freezeEffect == null; }
        }

        public void OnStartFreezing()
        {
            SetEnemySpriteColor(true);
            if (IsFreezeEffectNull) { return; }
            SetActiveFreeze(true);
            SetFreezeAnimState(true);
        }

        public override void OnZeroHp(object sender)
        {
            base.OnZeroHp(sender);
            OnStopFreezing();
        }

        private void SetActiveFreeze(bool value)
        {
            float target = value ? 255f : 0f;
            freezeEffect.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, target);
        }

        private void SetEnemySpriteColor(bool isFreezed)
        {
            if (isFreezed)
            {
                // Halfway between cyan (0, 1, 1) and blue (0, 0, 1) gives (0, 0.5, 1).
                enemySpriteRenderer.color = Color.Lerp(Color.cyan, Color.blue, .5f);
            }
            else
            {
                enemySpriteRenderer.color = Color.white;
            }
        }

        public override void Restart()
        {
            base.Restart();
            OnStopFreezing();
        }
    }
}
