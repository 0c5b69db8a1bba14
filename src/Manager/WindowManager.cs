/*
 * Switches in-game overlay windows to follow game-state changes reported by Referee. When a game
 * ends it plays a win or lose clip and increments a saved win or loss counter. It also opens the
 * potion-shop and no-energy windows on events from PotionManager and SceneManagerFU, and closes a
 * window when a WindowButton asks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using InPlay.Manager;
using InPlay.Listeners;
using UI.ButtonNS;
using Sound.SoundFactory;
using Utility;

namespace Manager
{
	public class WindowManager : MonoBehaviour, IChangeStateListener<StateGame>
	{
		[SerializeField]
		private AudioClip WinClip,LoseClip;

		private WindowsMusic mWindowsMusic;

		[SerializeField]
		private GameObject
			winUI,
			gameoverUI,
			pauseUI,
			offerPotionUI,
			potionUI,
			energyUI;

		private IDictionary<StateGame, GameObject> windows;

		private StateGame currentState;

		private int Counting;
		
		private void Awake()
		{
			// Each state may appear once, since Add throws on a duplicate key. States with no
			// entry have no window.
			windows = new Dictionary<StateGame, GameObject>();
			windows.Add(StateGame.End,       winUI);
			windows.Add(StateGame.GameOver,  gameoverUI);
			windows.Add(StateGame.Pause,     pauseUI);
			windows.Add(StateGame.Break,     offerPotionUI);
			windows.Add(StateGame.BuyPotion, potionUI);
			windows.Add(StateGame.NoEnergy , energyUI);
			mWindowsMusic = new WindowsMusic(this);
		}

		private void Start()
		{
			// Registering in Start relies on Referee.Instance having been set by then.
			Referee.Instance.RegisterChangeListener(this);
			SetupDefaultDisplay();
		}

		private void SetupDefaultDisplay()
		{
			winUI    .SetActive(false);
			pauseUI  .SetActive(false);
			gameoverUI.SetActive(false);
		}

		/// <summary>
		/// Hides the previous state's window before showing the new one. For example, going from
		/// Pause to GameOver hides pauseUI and then shows gameoverUI. currentState begins at the
		/// enum's default value.
		/// </summary>
		public void OnChangeState(StateGame state)
		{
			DisplayWindow(currentState, false);
			DisplayWindow(state, true);
			currentState = state;
			MaybePlayMusic();
		}
	
		private void MaybePlayMusic()
		{
			if (currentState == StateGame.End) {
				SFXAudioFactory.PlayWithAutoDestroy(WinClip, transform);
				SaveGame(ItemNameHelper.GameWin);
			}
			    
			if (currentState == StateGame.GameOver) {
				SFXAudioFactory.PlayWithAutoDestroy(LoseClip, transform);
				SaveGame(ItemNameHelper.GameLost);
			}
			    
		}

		/// <summary>
		/// GetInt returns 0 for a missing key, so the first win or loss stores 1.
		/// </summary>
		private void SaveGame(string Key)
		{
			Counting = PlayerPrefs.GetInt(Key);
			Counting++;
			PlayerPrefs.SetInt(Key, Counting);
		}

		private void DisplayWindow(StateGame state, bool display)
		{
			GameObject windowsObject = GetWindowsUI(state);
			if(!ReferenceEquals(windowsObject, null))
				windowsObject.SetActive(display);
		}

		/// <summary>
		/// A state with no entry makes the indexer throw. That exception becomes null here, so
		/// DisplayWindow then does nothing.
		/// </summary>
		private GameObject GetWindowsUI(StateGame state)
		{
			try {
				return windows[state];
			} catch(System.Exception){
				return null;
			}
		}

		public delegate void ChangeDisplay(StateGame SG);

		public event ChangeDisplay OnChangeDisplay;

		/// <summary>
		/// Shows the potion shop without changing currentState, so the next state change does not
		/// hide it.
		/// </summary>
		private void OfferPotion()
		{
			DisplayWindow(StateGame.BuyPotion, true);
		}

		private void OpenEnergy()
		{
			DisplayWindow(StateGame.NoEnergy, true);	
		}

		private void CLoseWindow(StateGame state)
		{
			DisplayWindow(state, false);
		}

		private void OnEnable()
		{
			Support.PotionNS.PotionManager.OnOfferPotionInApp += OfferPotion;
			WindowButton                                .CloseWindow+= CLoseWindow;
			SceneManagerFU.OnLoadLevelFail += OpenEnergy;
		}

		private void OnDisable()
		{
			Support.PotionNS.PotionManager.OnOfferPotionInApp -= OfferPotion;
			WindowButton                                .CloseWindow-= CLoseWindow;
			SceneManagerFU.OnLoadLevelFail -= OpenEnergy;
		}
	}

	public class WindowsMusic
	{
		public WindowsMusic(WindowManager wm)
		{
			
		}
	}
}
