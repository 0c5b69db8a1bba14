/*
 * Shows a health bar built from a prefab placed under this object's first child. Each HP change
 * fills the bar to the current share of the default HP and shows it for about three seconds.
 * Shutdown destroys the bar and Restart builds a new one.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

using Character.EnemyNS.Interface;
using General.Pool;
using Utility;

namespace Support
{
    /// <summary>
    /// For displaying hp fill amount
    /// </summary>
    public class BarHealth : MonoBehaviour, IRecycle, IChangeHP, IZeroHpListener
    {
        Image image;
        Transform canvas;
        GameObject barUI;

        void Start()
        {
            // The first child is the bar's container, and it stays hidden until the HP changes.
            canvas = transform.GetChild(0);
            canvas.gameObject.SetActive(false);

            GameObject prefab = Resources.Load<GameObject>(HelperPath.Support.BarUI);
            barUI = Instantiate(prefab, GetCanvasTrans().position, GetCanvasTrans().rotation, GetCanvasTrans());
            var childInBar = barUI.transform.GetChild(0);

            image = childInBar.GetComponent<Image>();
            image.fillAmount = 1;
        }

        Transform GetCanvasTrans()
        {
            return canvas.transform;
        }

        void Disable()
        {
        }

        public void Restart()
        {
            // Start creates a new bar each time and overwrites barUI. Unless Shutdown has run
            // first, the earlier bar stays under the container.
            Start();
        }

        public void Shutdown()
        {
            StopAllCoroutines();
            Destroy(barUI);
        }

        public void OnChangeHP(float defaultHP, float currentHP)
        {
            canvas.gameObject.SetActive(true);

            // For example, defaultHP 120 and currentHP 30 give a fill of 0.25.
            float percent = currentHP / defaultHP;
            image.fillAmount = percent;

            // Stopping the running countdown first means each HP change restarts the three-second
            // display.
            StopAllCoroutines();
            if (image.fillAmount == 0)
                canvas.gameObject.SetActive(false);
            else 
                StartCoroutine(ShowBar());
        }

        IEnumerator ShowBar()
        {
            int count = 3;
            // The loop ends early if the container is hidden elsewhere. Either way the bar ends
            // hidden.
            while (canvas.gameObject.activeInHierarchy && count > 0)
            {
                yield return new WaitForSeconds(1);
                count--;
            }

            canvas.gameObject.SetActive(false);
        }

        void IZeroHpListener.OnZeroHp(object sender)
        {
            
        }
    }
}
