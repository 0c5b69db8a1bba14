/*
 * Drives a progress bar on the same GameObject from gate events. OnGateReady resets it with the
 * gate's default and current health, and each OnUpdateGateHealth passes the new health on. The
 * IProgressBar is fetched in Awake, before OnEnable subscribes.
 */
using InPlay.GateNS;
using UnityEngine;
using UnityEngine.UI;
namespace UI.HUD
{
    public class GateProgressUI : MonoBehaviour
    {
        IProgressBar iProgressBar;

        void Awake()
        {
            iProgressBar = GetComponent<IProgressBar>();


        }

        void OnEnable()
        {
            Gate.OnUpdateGateHealth += UpdateGateHealth;
            Gate.OnGateReady += Gate_OnGateReady;

        }

        void OnDisable()
        {
            Gate.OnUpdateGateHealth -= UpdateGateHealth;
            Gate.OnGateReady -= Gate_OnGateReady;

        }

        void Gate_OnGateReady(IGate iGate)
        {
            iProgressBar.ResetImage(iGate.DefaultHealth, iGate.CurrentHealth);
        }

        void UpdateGateHealth(float curentHealth)
        {
            iProgressBar.UpdateImage(curentHealth);
        }
    }
}
