/*
 * Shows the energy state on a button: whether the refill timer is visible, the button label, its
 * sprite and icons, and whether its EventTrigger takes input. Nothing is cached. Each refresh
 * reads the total and the full flag from EnergyManagerProxy.Instance. SetUpView runs in Start and
 * again on each EnergyManager.OnSetEnergy event while the object is enabled, and the event's
 * argument is ignored in favour of the proxy's values.
 */
using Support.Energy;
using Support.Language;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    public class EnergyUIView : MonoBehaviour
    {

        [SerializeField]
        private Text buttonText;

        [SerializeField]
        private GameObject TimeToRefill;

        [SerializeField]
        private GameObject EnergyIcon;

        [SerializeField]
        private GameObject PotionIcon;
        
        [SerializeField]
        private Image EnergyButton;

        [SerializeField]
        [Header("Energy Button Sprite")]
        private Sprite EmptySprite;

        [SerializeField]
        private Sprite FilledSprite;

        /// <summary>
        /// These strings go through LanguageManager.GetTranslatedWord before display, so the shown
        /// text is whatever that call returns for them.
        /// </summary>
        private string EnergyFullText = "ENERGY IS FULL";
        private string EnergyLeft = "Energy Left";
        private string RefillNow = "REFILL NOW!";



        private int currentEnergy
        {
            get
            {
                return EnergyManagerProxy.Instance.GetTotalEnergy();
            }
            
        }

        private bool IsEnergyFull
        {
            get
            {
                return EnergyManagerProxy.Instance.IsEnergyFull;
            }
        }
        
        void SetUpView()
        {
            SetUpRefillingTimeView();
            SetUpButtonView();
        }

        void SetUpRefillingTimeView()
        {
            // The countdown is hidden only while energy is full; any lower level shows it.
            if(IsEnergyFull)
            {
                TimeToRefill.SetActive(false);

            }

            else
            {

                TimeToRefill.SetActive(true);

            }
        }
        
        /// <summary>
        /// Three states are checked in order: full, partly filled, then empty. Only the empty state
        /// turns the EventTrigger on, so the button reacts to input only when no energy is left.
        /// Example: with 2 energy and not full, the label is "2 " plus the translated "Energy
        /// Left", and the trigger stays off.
        /// </summary>
        void SetUpButtonView()
        {
            if(IsEnergyFull)
            {


                buttonText.text = LanguageManager
                    .Instance
                        .GetTranslatedWord(EnergyFullText);

                EnergyButton.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = false;
                SetEnergyButtonToFilledView();

                return;
                
            }


            if (!IsEnergyFull && currentEnergy > 0)
            {

                buttonText.text = string.Format(
                    "{0} {1}",
                    currentEnergy,
                    LanguageManager.Instance.GetTranslatedWord(EnergyLeft));
                
                SetEnergyButtonToFilledView();
                EnergyButton.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = false;

                return;
                
            }


            // Reached only when energy is zero or below; the potion icon replaces the energy icon
            // here.
            if (currentEnergy <= 0)
            {

                buttonText.text = LanguageManager
                    .Instance
                        .GetTranslatedWord(RefillNow);

                EnergyButton.GetComponent<UnityEngine.EventSystems.EventTrigger>().enabled = true;
                SetEnergyButtonToEmptyView();
            }
        }


        void SetEnergyButtonToFilledView()
        {
            
            EnergyButton.sprite = FilledSprite;
            EnergyIcon.SetActive(true);
            PotionIcon.SetActive(false);
        }
        
        void SetEnergyButtonToEmptyView()
        {
            
            EnergyButton.sprite = EmptySprite;
            EnergyIcon.SetActive(false);
            PotionIcon.SetActive(true);
        }

        void EnergyManager_OnSetEnergy(int newEnergy)
        {
            SetUpView();
        }
        
      private void Start()
        {

            SetUpView();
            
            
        }

        /// <summary>
        /// Pairing the subscription with removal in OnDisable stops a hidden or destroyed view from
        /// receiving energy updates.
        /// </summary>
        private void OnEnable()
        {
            EnergyManager.OnSetEnergy += EnergyManager_OnSetEnergy;
        }

        private void OnDisable()
        {   
            
            EnergyManager.OnSetEnergy -= EnergyManager_OnSetEnergy;
        
        }
    }
}
