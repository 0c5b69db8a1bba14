/*
 * Shows a loading panel and loads a scene asynchronously whenever SceneManagerFU reports a
 * scene-state change, using the state's integer value as the build index. After a half-second
 * wait, it starts the load and updates the slider and a translated percentage text each frame
 * until the operation is done.
 */
using System.Collections;
using Support.Language;
using Manager;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UI
{
	public class LoadingScreen : MonoBehaviour
	{
		[SerializeField]
		private GameObject loadingScreen;

		[SerializeField]
		private Image slider;

		[SerializeField]
		private Text progressText;

		private IEnumerator loadingRoutine;

		private void Start()
		{
			loadingScreen.SetActive(false);
		}

		private void LoadScene(int sceneIndex)
		{
			loadingScreen.SetActive(true);
			loadingRoutine = LoadAsynchronously(sceneIndex);
			StartCoroutine(loadingRoutine);
		}

		private IEnumerator LoadAsynchronously(int sceneIndex)
		{
			// UI.Timer compares DateTime values, so this wait does not depend on the game's time
			// scale.
			double waitingTimeInSecond = 0.5;
			Timer time = new Timer(waitingTimeInSecond);
			while (!time.IsTimeOut)
			{
				yield return null;
			}
			AsyncOperation operation = SceneManager.LoadSceneAsync(sceneIndex);
			while (!operation.isDone)
			{
				// Unity reports load progress only up to 0.9 before activation, so dividing by 0.9
				// lets the bar reach full; a progress of 0.45 shows 50%.
				float progress = Mathf.Clamp01(operation.progress / 0.9f);
				slider.fillAmount = progress;
				double progressLoader = progress * 100f;
				progressText.text = GetProgressText((int)progressLoader);
				yield return null;
			}
		}

		private string GetProgressText(int progress)
		{
			// For Arabic the percentage comes before the translated word, as in 50% ... followed
			// by the word.
			if (LanguageManager.Instance.CurrentLanguage == Language.Arabic)
			{
				return string.Format("{0}%", progress) + string.Format(" ...{0}", Loading);
			}
			return Loading + "... " + progress + "%";
		}

		private string Loading
		{
			get
			{
				return LanguageManager.Instance.GetTranslatedWord("Loading");
			}
		}

		private void OnEnable()
		{
			SceneManagerFU.OnChangeSceneState += OnChangeSceneState;
		}

		private void OnChangeSceneState(SceneState state)
		{
			LoadScene((int)state);
		}

		private void OnDisable()
		{
			SceneManagerFU.OnChangeSceneState -= OnChangeSceneState;
		}
	}
}
