/*
 * Registers with Referee for state changes and shows its target object only while the game state
 * is Pause; the object starts hidden.
 */
using InPlay.Listeners;
using InPlay.Manager;
using UnityEngine;

namespace UI.HUD
{
	public class PauseUI : MonoBehaviour, IChangeStateListener<StateGame>
	{
		[SerializeField]
		private GameObject go;

		public void OnChangeState(StateGame current)
		{
			go.SetActive(current == StateGame.Pause);
		}

		private void Start()
		{
			Referee.Instance.RegisterChangeListener(this);
			go.SetActive(false);
		}
	}
}
