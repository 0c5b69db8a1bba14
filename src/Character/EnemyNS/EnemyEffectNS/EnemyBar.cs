/*
 * Fades the enemy's health bar images in when HP changes, keeps them visible until one second
 * after the latest change, then fades them out. Each OnChangeHP moves the deadline and restarts
 * the play coroutine, which starts the show fade, waits while WaitingforHide holds, then starts
 * the hide fade. Both fades step alpha by valueToAdd per frame through AddBarHealthAlpha. Zero HP
 * or an OnIntonjutsu call stops every coroutine and hides the bar at once.
 */
using System.Collections;
using UnityEngine.UI;
using Character.EnemyNS.Interface;
using UnityEngine;

namespace Character.EnemyNS.EnemyEffectNS
{
	public class EnemyBar : EnemyEffectBase,IZeroHpListener,IChangeHP,IIntonjustuListener
	{
		/// <summary>
		/// Every Image under this object, including its own; SetAlpha changes only their alpha and
		/// keeps their colour.
		/// </summary>
		Image[] barHealtImages;
        private IEnumerator playBarHealth;
        private IEnumerator showBarHealth;
        private IEnumerator hideBarHealth;

        private float barHealthAnimLength = 1;
        private const float maxAlpha = 1;
        /// <summary>
        /// A step of 0.1 per frame takes about 10 frames to go from 0 to 1.
        /// </summary>
        private float valueToAdd=0.1f;
        private float currentAlpha = 0;
        private float currentAnimLength;
        
	    // Use this for initialization
	    void Start () {
	        Init();
            barHealtImages = GetComponentsInChildren<Image>();
            // The bar starts hidden; image alpha runs from 0 to 1.
            SetAlpha(0);
            // These enumerators are not started here; they only give ShowBar, HideBar and
            // PlayBarHealthAnim something to stop.
            InitIenumerator();
	    }

        private void InitIenumerator()
        {
            showBarHealth = ShowBarHealth();
            hideBarHealth = HideBarHealth();
            playBarHealth = OnPlayBarHealthAnim();
        }

        private bool WaitingforHide
        {
            // True until the deadline set by PlayBarHealthAnim passes, e.g. a change at 4.2 s
            // keeps the bar up until 5.2 s, and false at once after death.
            get { return currentAnimLength >=Time.time && !isDead; }
        }

        private IEnumerator OnPlayBarHealthAnim()
        {
            ShowBar();
            while (WaitingforHide)
            {
                yield return null;
            }
            HideBar();
        }

        private void ShowBar()
        {
            if (showBarHealth != null)
            {
                StopCoroutine(showBarHealth);
            }
            // A hide fade still running would undo every step of the show fade.
            if (hideBarHealth != null)
            {
                StopCoroutine(hideBarHealth);
            }
            showBarHealth = ShowBarHealth();
            StartCoroutine(showBarHealth);
        }

        private void HideBar()
        {
            if (hideBarHealth != null)
            {
                StopCoroutine(hideBarHealth);
            }
            hideBarHealth = HideBarHealth();
            StartCoroutine(hideBarHealth);
        }

        IEnumerator ShowBarHealth()
        {
            while (currentAlpha < maxAlpha && !isDead)
            {
                // Yields before each step, so with a 0.1 step the fade in takes about ten frames;
                // the final SetAlpha sets the images to full but leaves currentAlpha at its last
                // stepped value.
                yield return null;
                AddBarHealthAlpha(valueToAdd);
            }
            SetAlpha(maxAlpha);
        }

        IEnumerator HideBarHealth()
        {
            while (currentAlpha > 0 && !isDead)
            {
                yield return null;
                AddBarHealthAlpha(-valueToAdd);
            }
            SetAlpha(0);
        }

        private void AddBarHealthAlpha(float value)
        {
            currentAlpha += value;
            SetAlpha(currentAlpha);
        }

        private void SetAlpha(float alpha)
        {
            for (int i = 0; i < barHealtImages.Length; i++)
            {
                Color c = barHealtImages[i].color;
                barHealtImages[i].color = new Color(c.r, c.g, c.b, alpha);
            }
        }

        public override void OnZeroHp(object sender)
        {
            StopCoroutineBar();
            base.OnZeroHp(sender);
            SetAlpha(0);
        }

        private void StopCoroutineBar()
        {
            StopAllCoroutines();
        }

        private void PlayBarHealthAnim()
        {
            // A second change inside the window moves the deadline forward, and the old play
            // coroutine is replaced so only one waits at a time.
            currentAnimLength = barHealthAnimLength + Time.time;

            if (playBarHealth != null)
            {
                StopCoroutine(playBarHealth);
            }

            playBarHealth = OnPlayBarHealthAnim();
            StartCoroutine(playBarHealth);
        }

        public void OnChangeHP(float defaultHP, float currentHP)
        {
            PlayBarHealthAnim();
        }

        public void OnIntonjutsu(bool intonjutsu)
        {
            SetAlpha(0);
            // currentAlpha must match the images, or the next show fade would start from the old
            // value.
            currentAlpha = 0;
            StopCoroutineBar();
        }

        public override void Restart()
        {
            base.Restart();
            // An iterator that has finished cannot run again, so fresh ones are made for a reused
            // object.
            InitIenumerator();
        }
    }
}
