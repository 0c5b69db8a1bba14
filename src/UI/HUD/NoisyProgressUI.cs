/*
 * Drives an IProgressBar on the same object to show how much noise remains in the level. At level
 * start it reads the stage's noisy limit and hides the parent object when that limit is zero.
 * After that, each EnemyNoisySpawner update sets the bar to the limit minus the reported noise,
 * either resetting the bar or animating it.
 */
using InPlay.Events.Game;
using InPlay.Manager;
using UnityEngine;

namespace UI.HUD
{
	public class NoisyProgressUI : MonoBehaviour, ILevelStartListeners
	{
		private IProgressBar progressBar;

		private float maxNoisy;

		private float curNoisy;

		private void Awake()
		{
			progressBar = GetComponent<IProgressBar>();
		}

		private void Start()
		{
			GameRelay.Instance.Register(this);
		}

		private void OnEnable()
		{
			EnemyNoisySpawner.OnUpdateNoisy += UpdateNoisy;
		}

		private void OnDisable()
		{
			EnemyNoisySpawner.OnUpdateNoisy -= UpdateNoisy;
		}

		private void UpdateNoisy(float noisy, bool reset = false)
		{
			// With a limit of 100 and a reported noise of 30, the bar shows 70 remaining.
			curNoisy = maxNoisy - noisy;
			if (reset)
			{
				progressBar.ResetImage(maxNoisy, curNoisy);
			}
			else
			{
				progressBar.UpdateImage(curNoisy);
			}
		}

		public void OnLevelStart(ILevelService service)
		{
			maxNoisy = service.CurrentStageModel.Noisy.Value;
			if (maxNoisy == 0f)
			{
				base.transform.parent.gameObject.SetActive(false);
			}
			else
			{
				curNoisy = maxNoisy;
				progressBar.ResetImage(maxNoisy, curNoisy);
			}
		}
	}
}
