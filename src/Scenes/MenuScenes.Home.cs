/*
 * Builds the Home and zombie-list menus, plus the header and energy bar that every menu gets
 * through Menu. Each component's field values are passed by name through chained Set calls. Home
 * and ZombieList begin with Menu, which already adds the navigation buttons, loading screen,
 * header and in-app windows, so each only adds its own panels. SoundSetting and EnergyBar are
 * internal because the level scene's windows reuse them. The leaderboard reads the ProfileStage
 * data resource, so its number of best-time rows follows that file.
 */
using System;
using System.Linq;
using General.Anim;
using InPlay.Manager;
using Manager;
using Sound;
using StageNS.Enum;
using StageNS.Models;
using Support.Language;
using Support.PotionNS;
using UI;
using UI.ButtonNS;
using UI.Credits;
using UI.Gold;
using UI.HUD;
using UI.Maps.Level;
using UI.Maps.Stage;
using UI.ShopNS;
using UnityEngine;
using UnityEngine.UI;
using static Scenes.Builder;

namespace Scenes
{
	// Home (settings, credits, quit dialog, leaderboard), the zombie list, and the header that every menu shows.
	static partial class MenuScenes
	{
		internal static void Home()
		{
			// The canvas that Menu returns already holds these six navigation buttons, the header
			// and the in-app windows.
			var canvas = Menu(ButtonEnum.ToMaps, ButtonEnum.ToShop, ButtonEnum.ToZombieList, ButtonEnum.ToOption, ButtonEnum.ToCredit, ButtonEnum.ToPrivacyPolicy);
			Add<AutoShotFeatureManager>("AutoShotFeatureManager", canvas);
			// Settings and Credits start inactive and are both passed to HomeWindowManager below;
			// the level scene builds its own settings panel for the same manager.
			var settings = Node("Settings", canvas, false);
			Add<ResetButton>("ResetButton", settings.transform);
			SoundSetting("Music", SoundType.Music, VolumeType.MusicVolume, settings.transform);
			SoundSetting("Sound", SoundType.Sound, VolumeType.SoundVolume, settings.transform);
			Add<Image>("ShotSetting", settings.transform).gameObject.AddComponent<ShotSettingUI>();
			var info = Add<Image>("ShotSettingInfo", settings.transform);
			info.gameObject.AddComponent<ShotSettingInfoUI>();
			Label("ShotMode", info.transform);
			Add<RateUsButton>("RateUsButton", settings.transform);
			Add<ExitButton>("ExitButton", settings.transform);
			// The language title goes through Translated, like the sound titles, so its text
			// starts as the given word.
			Translated("LanguageTitle", "Language", settings.transform);
			var language = Add<Image>("Language", settings.transform).gameObject.AddComponent<LanguageView>();
			language.Set("languageName", Label("LanguageName", language.transform));
			// The two arrows are plain Buttons whose onClick listeners call the LanguageView
			// directly.
			Add<Button>("NextLanguage", language.transform).onClick.AddListener(language.NextLanguage);
			Add<Button>("PreviousLanguage", language.transform).onClick.AddListener(language.PreviousLanguage);
			var credits = Node("Credits", canvas, false);
			credits.AddComponent<CreditScrollView>();
			Add<HomeWindowManager>("HomeWindowManager", canvas).Set("settings", settings).Set("creditUI", credits);
			// The quit dialog itself is built in Header, which Menu has already run.
			Add<QuitButton>("WantToQuit", canvas).Set("quitBtn", QuitBtn.WantToQuit);
			LeaderBoard(canvas);
			// Services adds the free-coin and More HP video buttons and the cross-promotion banner
			// to this canvas.
			Services.Home(canvas);
		}

		// A SoundView: its mute button and five volume steps (clicks wired as in the inspector), with its icon and step images.
		internal static void SoundSetting(string name, SoundType sound, VolumeType volume, Transform settings)
		{
			// The title label is named after the setting, for example "MusicTitle", and starts
			// with the word "Music".
			Translated(name + "Title", name, settings);
			var view = Add<Image>(name + "Setting", settings).gameObject.AddComponent<SoundView>();
			view.Set("soundType", sound).Set("volumeType", volume).Set("image", view.GetComponent<Image>());
			Add<Button>(name + "Mode", view.transform).onClick.AddListener(view.OnClickMode);
			// Index 0 is the quietest step and index 4 the loudest, and the array is handed to the
			// view in that order.
			var steps = new Image[5];
			for (int i = 0; i < steps.Length; i++)
			{
				// The fraction is copied into a local so each listener keeps its own value. The
				// first step sends 1/5 = 0.2 and the fifth sends 5/5 = 1.0. Capturing i instead
				// would give every listener the loop's final value.
				float step = (i + 1) / 5f;
				steps[i] = Add<Image>(name + "Volume" + (i + 1), view.transform);
				steps[i].gameObject.AddComponent<Button>().onClick.AddListener(() => view.OnVolumeChanged(step));
			}
			view.Set("volumeImages", steps);
		}

		static Text Translated(string name, string word, Transform parent)
		{
			// The label's text is set to the word before WordTranstalor is added, so the label
			// starts out showing that word.
			var label = Label(name, parent);
			label.text = word;
			label.gameObject.AddComponent<WordTranstalor>();
			return label;
		}

		// No script opens the leaderboard: a plain Button shows its panel. Chapter tabs with the best time of each level, and the statistics.
		static void LeaderBoard(Transform canvas)
		{
			// Both listeners toggle the panel with SetActive; no other component is told about it.
			var panel = Node("LeaderBoard", canvas, false);
			Add<Button>("ToLeaderBoard", canvas).onClick.AddListener(() => panel.SetActive(true));
			Add<Button>("CloseLeaderBoard", panel.transform).onClick.AddListener(() => panel.SetActive(false));
			var best = Node("BestScore", panel.transform);
			// BestScore starts active and Statistic inactive; ChoseMenu receives both.
			var statistic = Node("Statistic", panel.transform, false);
			panel.AddComponent<ChoseMenu>().Set("BestScoreMenu", best).Set("StatisticMenu", statistic);
			// There is one ScoreBtn per KindsBtnEnum value, named after the value, and each has
			// its own selected image.
			foreach (KindsBtnEnum kind in Enum.GetValues(typeof(KindsBtnEnum)))
				Add<ScoreBtn>(kind + "Button", panel.transform).Set("SelectEnum", kind).Set("SelectedImage", Add<Image>(kind + "Selected", panel.transform));
			foreach (StageEnum stage in Enum.GetValues(typeof(StageEnum)))
			{
				// The tab is named by the stage's numeric value, so a stage whose value is 1 gives
				// "Chapter1", "Chapter1Lock" and so on.
				string name = "Chapter" + (int)stage;
				var tab = Add<ChapterUI>(name, best.transform);
				tab.Set("stageEnum", stage).Set("lockImage", Add<Image>(name + "Lock", tab.transform)).Set("stageName", Label(name + "Name", tab.transform))
					.Set("SelectedImage", Add<Image>(name + "Selected", tab.transform));
			}
			// The row count is the longest Levels array of any stage: stages with 10 and 12 levels
			// give 12 rows. An empty stages array makes Max throw.
			int levels = JsonUtility.FromJson<RootProfileStage>(Resources.Load<TextAsset>("Data/ProfileStage").text).stages.Max(s => s.Levels.Length);
			// l counts from 1, so row n is "BestTime<n>" and gets (LevelEnum)n.
			for (int l = 1; l <= levels; l++)
			{
				var row = Add<LeadBoard>("BestTime" + l, best.transform);
				row.Set("LevelEnum", (LevelEnum)l).Set("LevelText", Label("BestTime" + l + "Level", row.transform)).Set("BestTimerText", Label("BestTime" + l + "Time", row.transform));
			}
			// GetStatisticValue gets three labels, all children of the Statistic node.
			Add<GetStatisticValue>("Statistics", statistic.transform).Set("GamePlay", Label("GamesPlayed", statistic.transform))
				.Set("GameWin", Label("GamesWon", statistic.transform)).Set("GameLost", Label("GamesLost", statistic.transform));
		}

		// The cards of the zombies (EnemyUI, locked until a won level recorded a kill) and the detail panel that a pressed card fills.
		internal static void ZombieList()
		{
			// Only the Home navigation button is added, besides what Menu adds to every menu.
			var canvas = Menu(ButtonEnum.ToHome);
			var details = Add<EnemyDetails>("EnemyDetails", canvas);
			details.Set("EnemyName", Label("EnemyName", details.transform)).Set("EnemyDetail", Label("EnemyDetail", details.transform));
			// There is one picture image under the details, and every card receives this same
			// Image as its ZombieDetail.
			var picture = Add<Image>("EnemyPicture", details.transform);
			var list = Node("Zombies", canvas).transform;
			foreach (EnemyEnum enemy in Enum.GetValues(typeof(EnemyEnum)))
			{
				// Cards are named by the enemy's numeric value, so value 3 gives "Zombie3" with
				// "Zombie3Image" and "Zombie3Selected".
				string name = "Zombie" + (int)enemy;
				var card = Add<EnemyUI>(name, list);
				// Board is the card's own Image, added here; the card is given white as its
				// unlocked tint and black as its locked tint.
				card.Set("enemyEnum", enemy).Set("Board", card.gameObject.AddComponent<Image>()).Set("ZombieImage", Add<Image>(name + "Image", card.transform))
					.Set("selectObject", Add<Image>(name + "Selected", card.transform)).Set("ZombieDetail", picture)
					.Set("UnLockColor", Color.white).Set("LockColor", Color.black);
			}
		}

		// Gold, potions, energy count, the quit dialog and the energy bar, whose "RefillEnergy" button (a potion) takes clicks only at 0 energy.
		static void Header(Transform canvas)
		{
			// Header is a plain node that groups the counters under the canvas.
			var header = Node("Header", canvas).transform;
			Label("Money", header).gameObject.AddComponent<Money>();
			Label("PotionText", header).gameObject.AddComponent<PotionTextView>();
			Label("EnergyText", header).gameObject.AddComponent<EnergyTextView>();
			EnergyBar(header);
			// One opener is made per window, named like "OpenEnergyWindow". The matching
			// "Close...Window" buttons and the windows are made in Windows, which Menu calls after
			// Header.
			foreach (var w in new[] { InAppWindows.Energy, InAppWindows.Coin, InAppWindows.Potion })
				Add<SpecialWindowButton>("Open" + w + "Window", header).Set("state", WindowState.open).Set("window", w);
			// The quit dialog that Escape (or "WantToQuit") opens on every menu.
			var quit = Node("QuitWindow", canvas, false);
			Add<QuitButton>("QuitYes", quit.transform).Set("quitBtn", QuitBtn.Yes);
			Add<QuitButton>("QuitNo", quit.transform).Set("quitBtn", QuitBtn.No);
			// QuitMessageUI stays active on the canvas and is handed the inactive dialog, with the
			// Yes and No buttons inside it.
			Add<QuitMessageUI>("QuitMessageUI", canvas).Set("QuitMessageWindow", quit);
		}

		// The energy bar, also in the level's energy window.
		internal static void EnergyBar(Transform parent)
		{
			var bar = Add<EnergyUIView>("EnergyBar", parent);
			// The refill button's Image is added only in the next statement and passed as
			// EnergyButton. The energy and potion icons are children of this button.
			var refill = Add<PotionUseButton>("RefillEnergy", bar.transform).Set("potionUse", PotionUse.RefillEnergy);
			var time = Node("TimeToRefill", bar.transform);
			// The refill countdown label sits inside the TimeToRefill node, which the bar receives
			// as a whole.
			Label("RefillTime", time.transform).gameObject.AddComponent<RefillingEnergyTime>();
			bar.Set("buttonText", Label("EnergyStatus", refill.transform)).Set("TimeToRefill", time).Set("EnergyButton", refill.gameObject.AddComponent<Image>())
				.Set("EnergyIcon", Node("EnergyIcon", refill.transform)).Set("PotionIcon", Node("PotionIcon", refill.transform));
		}
	}
}
