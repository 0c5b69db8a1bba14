/*
 * Plays a sound effect for purchase results: a success clip when Purchaser reports success, and a
 * failure clip when Purchaser or PlacementManager reports an error. Handlers exist only between
 * OnEnable and OnDisable, so a disabled object plays nothing.
 */
using UnityEngine;
using Sound.SoundFactory;
using InApp;
using Ads;
namespace Assets.Scripts.InApp
{
    public class PurchaserAudio:MonoBehaviour
    {
        #region inspector
        [SerializeField]AudioClip successClip;
        [SerializeField]AudioClip failedClip;
        #endregion


        #region Monobehaviour
        private void OnEnable()
        {
            Purchaser.OnSuccess+=OnSuccess;
            Purchaser.OnError+=OnError;

            // The same OnError handler serves both publishers, so an ad placement error sounds the
            // same as a store error.
            PlacementManager.OnError+=OnError;
        }

        private void OnDisable()
        {
            Purchaser.OnSuccess-=OnSuccess;
            Purchaser.OnError-=OnError;

            PlacementManager.OnError-=OnError;
        }
        #endregion

        #region listener
        private void OnError()
        {
            SFXAudioFactory.PlayWithAutoDestroy(failedClip);
        }

        private void OnSuccess()
        {
            SFXAudioFactory.PlayWithAutoDestroy(successClip);
        }
        #endregion
    }
}
