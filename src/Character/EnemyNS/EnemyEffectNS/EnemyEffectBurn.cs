/*
 * Shows or hides the fire sprites of a burning enemy by setting each sprite's alpha, 255 while
 * burning and 0 otherwise, without disabling the objects. OnEnable caches the sprite renderers and
 * starts hidden; zero HP hides them after the base death handling.
 */
using UnityEngine;
using Character.EnemyNS.Interface;

namespace Character.EnemyNS.EnemyEffectNS
{
    public class EnemyEffectBurn : EnemyEffectBase, IBurningListener_Internal
    {
        [SerializeField]
        private Transform[] fireEffects;
        private SpriteRenderer[] fireSprites;

        private void OnEnable()
        {
            Init();
            SetFireSprite();
            OnStopBurning();
        }

        private void SetFireSprite()
        {
            fireSprites = new SpriteRenderer[fireEffects.Length];
            for (int i = 0; i < fireSprites.Length; i++)
            {
                fireSprites[i]=fireEffects[i].GetComponent<SpriteRenderer>();
            }
        }

        /// <summary>
        /// Only copies the array; renderers are read from it at the next OnEnable, so this must run
        /// before the component is enabled.
        /// </summary>
        public void SetFire(Transform[] fireEffects)
        {
            this.fireEffects = fireEffects;
        }

        public void OnStartBurning()
        {
            SetBurningTo(true);
        }

        public void OnStopBurning()
        {
            SetBurningTo(false);
        }

        private void SetBurningTo(bool active)
        {
            float target = active ? 255f : 0f;

            for (int i = 0; i < fireSprites.Length; i++)
            {
                fireSprites[i].color = new Color(255, 255, 255, target);
            }
        }

        public override void OnZeroHp(object sender)
        {
            base.OnZeroHp(sender);
            OnStopBurning();
        }
    }
}
