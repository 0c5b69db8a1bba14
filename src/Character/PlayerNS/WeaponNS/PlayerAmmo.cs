/*
 * Ties the player's ammo component to the fast-reload event and runs an auto-reload coroutine.
 * Subscribing in OnEnable and unsubscribing in OnDisable stops the static event from calling this
 * component while it is disabled.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Support.WeaponNS;
using UI.HUD;

namespace Character.PlayerNS.WeaponNS {

    public class PlayerAmmo : TimerShotManager {

        private void OnEnable() {
            FastReload.OnUseFastReload += UseFastReload;
		}

		private void OnDisable() {
            FastReload.OnUseFastReload -= UseFastReload;
		}

		private void UseFastReload(float newRate, float duration) {
            StartCoroutine(UseFastReloadIEnumerator(newRate, duration));
        }
        
        IEnumerator UseFastReloadIEnumerator(float newRate, float duration) {
            yield return new WaitForSeconds(duration);
        }
        
        private void RestartAutoReload() {
            StopAutoReload();
            StartAutoReload();
        }

        private void StartAutoReload() {
            // Started by name so that StopCoroutine("FillAmmo") can stop it, because Unity's
            // string overload only stops coroutines that were started with a string.
            StartCoroutine("FillAmmo");
        }

        private void StopAutoReload() {
            StopCoroutine("FillAmmo");
        }

        IEnumerator FillAmmo() {
            yield return new WaitForSeconds(1);
        }

    }

}
