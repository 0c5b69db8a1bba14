/*
 * Opens and closes in-app purchase windows kept by SpecialWindow. The window acted on is whichever
 * one windowName holds, and each receiver sets it before opening or closing. Opening activates the
 * window object, while closing sets the Animator's close trigger instead of deactivating it.
 * Events from the item store, special window buttons, failed level loads and the potion manager
 * are routed here.
 */
#region
using General.Data;
using Manager;
using Support.PotionNS;
using UI.ShopNS;
using UnityEngine;
#endregion

namespace UI.ShopNS
{
    public class InAppWindowManager : MonoBehaviour
    {
        [SerializeField]
        private SpecialWindow specialWindow;
        
        private InAppWindows windowName;

        /// <summary>
        /// Looked up again on every access, so it always follows the latest windowName.
        /// </summary>
        private GameObject window
        {
            get { return specialWindow.GetInAppWindowByName(windowName); }
        }

        /// <summary>
        /// Closes the window that is currently named, then switches to the Potion window and opens
        /// it. The close must run before windowName changes, or the wrong window would be closed.
        /// </summary>
        private void BuyPotion()
        {
            CloseWindow();
            InAppWindow(WindowState.open, InAppWindows.Potion);
        }

        /// <summary>
        /// Any state other than open or close changes only windowName.
        /// </summary>
        private void InAppWindow(WindowState state, InAppWindows window)
        {
            windowName = window;
            
            if (state == WindowState.open)
            {
                OpenWindow();
            }

            if (state == WindowState.close)
            {
                CloseWindow();
            }
        }

        private void OpenWindow()
        {
            window.SetActive(true);
        }

        private void CloseWindow()
        {
            Animator animator = window.GetComponent<Animator>();
            // The trigger name comes from the enum value's name, so the Animator needs a trigger
            // with exactly that name.
            animator.SetTrigger(WindowState.close.ToString());
        }

        //Receiver
        private void ShowEnergy()
        {
            windowName = InAppWindows.Energy;
            OpenWindow();
        }

        private void ShowCoinStore()
        {
            windowName = InAppWindows.Coin;
            OpenWindow();
        }

        private void OnEnable()
        {
            ItemStoreManager.OnBuyGold += ShowCoinStore;
            SpecialWindowButton.OnClick += InAppWindow;
            SceneManagerFU.OnLoadLevelFail += ShowEnergy;
            PotionManager.OnOfferPotionInApp += BuyPotion;
        }

        private void OnDisable()
        {
            ItemStoreManager.OnBuyGold -= ShowCoinStore;
            SpecialWindowButton.OnClick -= InAppWindow;
            SceneManagerFU.OnLoadLevelFail -= ShowEnergy;
            PotionManager.OnOfferPotionInApp -= BuyPotion;
        }
    }
}
