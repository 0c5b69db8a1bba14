/*
 * Shows the selected language as a name and a sprite, and lets the player step through the
 * Language values with wraparound. On Start it reads the saved index, saving English first if none
 * exists, and then applies it. Each change saves the index, updates the label and image, and
 * raises the static OnChangeLanguage event, which LanguageManager handles.
 */
using System;
using General.Data;
using UnityEngine;
using UnityEngine.UI;
using Utility;

namespace Support.Language
{
    public class LanguageView : MonoBehaviour
    {
		[SerializeField] private LanguageImages images;
		[SerializeField] private Text languageName;
        #region Properties
        Image languageImage;

        Language defaultType;
        Language currentLanguage;
        const string languageKey = "Language";
        int languageCount;
        int currentIndex;
        #endregion
        public delegate void ChangeLanguage(Language language);
        public static event ChangeLanguage OnChangeLanguage;
        #region Method
        private void Start()
        {
            Initialize();
            SetUp();
        }
        private void Initialize()
        {
            languageImage = GetComponent<Image>();
            defaultType = Language.English;
            // Count of defined enum values; NextLanguage and PreviousLanguage keep currentIndex
            // within 0..count-1.
            languageCount = Enum.GetValues(typeof(Language)).Length;
        }
        private void SetUp()
        {
            SetCurrentIndex();
            SetCurrentLanguage();
        }
        private void SetCurrentIndex()
        {
            if (!PlayerPrefsCenter.Instance.HasKey(languageKey))
            {
                SaveCurrentLanguage((int)defaultType);
            }
            currentIndex = GetCurrentLanguage();
        }
        void SetLanguageImage(Language language)
        {
            languageImage.sprite = images.GetSprite(language);
        }
        /// <summary>
        /// Maps the index to its enum name and back, so the index must equal a defined Language
        /// value; an undefined index gives a null name and Parse throws.
        /// </summary>
        void SetCurrentLanguage()
        {
            SaveCurrentLanguage(currentIndex);
            #region Set Name and Image
            string name = Enum.GetName(typeof(Language), currentIndex);
            currentLanguage = (Language)Enum.Parse(typeof(Language), name);

            SetLanguageImage(currentLanguage);
            languageName.text = name;
            #endregion

            #region Send Event To Subscriber
            // Also raised from Start, so subscribers get the restored language, not only player
            // changes.
            if (!ReferenceEquals(OnChangeLanguage, null))
            {
                OnChangeLanguage(currentLanguage);
            }
            #endregion
        }

        #endregion
        public void NextLanguage()
        {
            // With N values, index N-1 wraps to 0; PreviousLanguage wraps 0 back to N-1.
            currentIndex++;
            if (currentIndex > languageCount - 1)
            {
                currentIndex = 0;
            }
            SetCurrentLanguage();
        }

        public void PreviousLanguage()
        {
            currentIndex--;
            if (currentIndex < 0)
            {
                currentIndex = languageCount - 1;
            }
            SetCurrentLanguage();
        }

        void SaveCurrentLanguage(int index)
        {
            PlayerPrefsCenter.Instance.SaveInt(languageKey, index);
        }
        int GetCurrentLanguage()
        {
            return PlayerPrefsCenter.Instance.GetInt(languageKey);
        }
    }
}
