/*
 * Loads the language table from a Resources JSON asset, keys each row by all its words, and
 * translates text on demand into the current language. Awake keeps one persistent instance,
 * restores the saved language (index 0 if none) and builds the table, so lookups work only after
 * Awake. When LanguageView raises its change event, the choice is saved and every registered
 * ITranslator is asked to translate again.
 */
using Support.Language.Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Utility;
namespace Support.Language
{
    public class LanguageManager : MonoBehaviour
    {
        #region Singleton
        public static LanguageManager Instance;
        private void Awake()
        {
            if (Instance == null) 
                Instance = this;
            else if (Instance != this) 
                Destroy(gameObject);
            DontDestroyOnLoad(gameObject);
            MaybeSetCurrentLanguage ();
			ReadJson ();
			SaveJsonToModel ();
        }
        #endregion
        public Language CurrentLanguage { get; private set; }
        #region ReadData

        Root RootLanguage;
        private IDictionary<string, string[]> languages;

        void ReadJson()
        {
            TextAsset textAsset = Resources.Load<TextAsset>("Data/languages");
            RootLanguage = JsonUtility.FromJson<Root>(textAsset.ToString());
        }
        void SaveJsonToModel()
        {
            languages = new Dictionary<string, string[]>();
            var words = new string[languageCount]; 
            for (int i = 0; i < RootLanguage.languages.Length; i++)
            {
                words = RootLanguage.languages[i].words;

                // A row whose joined key already exists makes Add throw; the key is logged, the
                // row is skipped and the first row is kept.
                try
                {
                    languages.Add(GetKey(words), words);
                }
                catch (Exception)
                {
					Debug.Log (GetKey (words));
                }
            }
        }

		/// <summary>
		/// Builds a row key by joining every word with a trailing underscore, e.g. {"Play","Jouer"}
		/// gives "Play_Jouer_". It also rewrites the Arabic column in place with ArabicFixer, so
		/// stored rows and keys already hold fixed Arabic text.
		/// </summary>
		string GetKey(string[] words)
		{
			string key = string.Empty;
			for (int i = 0; i < words.Length; i++)
			{
				if(i == (int)Language.Arabic)
				{
					words [i] = ArabicSupport.ArabicFixer.Fix (words [i]);
				}
				key += GetWordPattert(words [i]);
			}
			return key;
		}
		string GetWordPattert(string text)
		{
			return text + "_";
		}
        #endregion
        #region Translate
        const string languageKey = "Language";
        private List<ITranslator> Translators = new List<ITranslator>();
		const int languageCount = 5;
        public void Register(ITranslator translator)
        {
            Translators.Add(translator);
        }
        public void Remove(ITranslator translator)
        {
            Translators.Remove(translator);
        }
        void Translate()
        {
            for (int i = 0; i < Translators.Count; i++)
                Translators[i].Translate();
        }

		/// <summary>
		/// Returns the current language's entry from the matched row. If no row matches,
		/// predictedWord is null, the dictionary lookup throws, and the word comes back unchanged.
		/// </summary>
		public string GetTranslatedWord(string word)
		{
			try
			{
				var pattern = GetWordPattert (word);
				// Matches any key holding "word_" as a whole column, case-insensitively, so text in
				// any language column finds its row, e.g. "play_" finds "Play_..." and not
				// "Replay_..."; the shortest such key wins.
				string predictedWord = languages.Keys.Where (k => ("_" + k.ToLower ()).Contains ("_" + pattern.ToLower ())).OrderBy (l => l.Length).FirstOrDefault ();
				return languages [predictedWord] [(int)CurrentLanguage];
			}
			catch (Exception)
			{
				return word;
			}
		
		}
		/// <summary>
		/// Picks the current language's entry straight from a given row and fixes Arabic for
		/// display; if the row is too short for that index, the first entry is returned.
		/// </summary>
		public string GetTranslatedWord(string[] words)
		{
			try
			{
				if (CurrentLanguage == Language.Arabic)
				{
					return ArabicSupport.ArabicFixer.Fix(words[(int)CurrentLanguage]);
				}
				else
				{
					return words[(int)CurrentLanguage];
				}
			}
			catch (Exception)
			{
				return words[0];
			}
		}
       
        #endregion

        #region Save
        /// <summary>
        /// Stores index 0 when nothing is saved yet, so the read below finds a saved value.
        /// </summary>
        private void MaybeSetCurrentLanguage()
        {
            if (!PlayerPrefsCenter.Instance.HasKey(languageKey))
            {
                SaveCurrentLanguage(0);
            }
            CurrentLanguage = GetCurrentLanguage();
        }
        /// <summary>
        /// Saves first, then switches and translates again, so each registered translator reads the
        /// new CurrentLanguage.
        /// </summary>
        void OnChangeLanguage(Language language)
        {
            SaveCurrentLanguage ((int)language);
            CurrentLanguage = language;
            Translate();
        }
        void SaveCurrentLanguage(int language)
        {
            PlayerPrefsCenter.Instance.SaveInt(languageKey, language);
        }
        Language GetCurrentLanguage()
        {
            return (Language)PlayerPrefsCenter.Instance.GetInt(languageKey);
        }
        #endregion

        #region Register
        /// <summary>
        /// Listens to LanguageView's change event only while enabled.
        /// </summary>
        private void OnEnable()
        {
            LanguageView.OnChangeLanguage += OnChangeLanguage;
        }
        private void OnDisable()
        {
            LanguageView.OnChangeLanguage -= OnChangeLanguage;
        }
        #endregion
    }
}
