/*
 * Shows a level message panel at level start with the translated level name, and again when
 * WaveManager announces the last wave with a translated final-wave text. It registers with
 * GameRelay in Start to receive OnLevelStart. The last-wave event is heard only while this is
 * enabled.
 */
using Support.Language;
using UnityEngine;
using UnityEngine.UI;
using InPlay.Manager;
using InPlay.Events.Game;

namespace UI.HUD
{
    public class LevelStartUI : MonoBehaviour , ILevelStartListeners
    {



        [SerializeField]
        Text textMessage;

        [SerializeField]
        GameObject levelMessage;

        string text;
        const string finalWave = "Final Wave.";



        void Start()
        {
            GameRelay.Instance.Register(this);

        }

        void OnEnable()
        {
            WaveManager.OnLastWave += OnLastWave;
        }

        void OnDisable()
        {
            WaveManager.OnLastWave -= OnLastWave;
        }

        void OnLastWave()
        {
            levelMessage.SetActive(true);
            textMessage.text = LanguageManager.Instance.GetTranslatedWord(finalWave);

        }

        void SetLevelName(string[] levelName)
        {
            levelMessage.SetActive(true);
            // The name is a string array, passed to the array overload of GetTranslatedWord.
            textMessage.text = LanguageManager.Instance.GetTranslatedWord(levelName);
        }


        public void OnLevelStart(ILevelService service)
        {
            SetLevelName(service.CurrentLevelModel.Name);
        }
    }
}
