/*
 * Shows a muzzle flash by turning the sprite renderer and animator on or off together, so both
 * must sit on the same GameObject; it starts hidden in Awake. Show(float) hides the flash again
 * after the given time, 0.05 s by default, while Show(bool) sets it directly.
 */
using General.Anim;
using System.Collections;
using Support.WeaponNS.Interface;
using UnityEngine;
namespace Support.WeaponNS
{
    public class MuzzleFlash : MonoBehaviour, IMuzzleFlash
    {
        Animator animator;
        SpriteRenderer sprite;
        FlashBehaviour flashBehaviour;
        void Awake()
        {
            this.animator = GetComponent<Animator>();
            this.sprite = GetComponent<SpriteRenderer>();
            SetComponentTo(false);
        }

        private void SetComponentTo(bool value)
        {
            sprite.enabled = value;
            animator.enabled = value;
        }

        IEnumerator ShowMuzzleFlash(float TotalTime)
        {
            SetComponentTo(true);
            yield return new WaitForSeconds(TotalTime);
            SetComponentTo(false);
        }

        public void Show(float TotalTime = 0.05f)
        {
            StartCoroutine(ShowMuzzleFlash(TotalTime));
        }
        public void Show(bool IsShow)
        {
            SetComponentTo(IsShow);
        }

    }
}
