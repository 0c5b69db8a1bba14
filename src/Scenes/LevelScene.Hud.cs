using InPlay;
using InPlay.Manager;
using Manager;
using Sound;
using Support.CollectableNS;
using Support.PotionNS;
using UI;
using UI.ButtonNS;
using UI.HUD;
using UnityEngine;
using UnityEngine.UI;
using static Scenes.Builder;

namespace Scenes
{
	// The level's HUD and the windows that WindowManager switches by game state.
	static partial class LevelScene
	{
		static void Hud(Transform canvas)
		{
			Nav(ButtonEnum.ToPause, canvas);
			Label("AmmoText", canvas).gameObject.AddComponent<AmmoTextUI>();
			var gold = Add<GoldUI>("Gold", canvas);
			gold.Set("goldImage", Add<Image>("GoldIcon", gold.transform)).Set("goldText", Label("GoldText", gold.transform));
			Bar("GateBar", canvas).gameObject.AddComponent<GateProgressUI>();
			Bar("LevelProgress", canvas).gameObject.AddComponent<LevelProgressUI>();
			Add<Slider>("WaveSlider", canvas).gameObject.AddComponent<EnemySpawnerSlider>();
			Label("Timer", canvas).gameObject.AddComponent<UI.HUD.Timer>();
			var chapter = Add<Chapter>("Chapter", canvas);
			chapter.Set("stage", Label("ChapterStage", chapter.transform)).Set("level", Label("ChapterLevel", chapter.transform));
			var banner = Node("LevelStart", canvas, false);
			Add<LevelStartUI>("LevelStartUI", canvas).Set("levelMessage", banner).Set("textMessage", Label("LevelStartText", banner.transform));
			// Where collected things fly to: the gold counter, the gate bar, the potions; the rack points for weapon and explosive gifts.
			var collectors = Add<UICollectorPosition>("Collectors", canvas);
			collectors.Set("coinCollector", Point("CoinCollector", collectors.transform, -8f, 5f)).Set("gateHealth", Point("GateHealth", collectors.transform, -4f, 5f))
				.Set("potion", Point("PotionCollector", collectors.transform, 0f, 5f)).Set("weaponCollector", Point("WeaponCollector", collectors.transform, -8f, -5f));
			foreach (var slot in new[] { "explosiveRight", "explosiveMidleRight", "explosiveMidleLeft", "explosiveLeft" })
				collectors.Set(slot, Point(slot, collectors.transform, 8f, -5f));
		}

		static Image Bar(string name, Transform parent)
		{
			var image = Add<Image>(name, parent);
			image.gameObject.AddComponent<ProgressBar>();
			return image;
		}

		static void Windows(Transform canvas)
		{
			var pause = Window("PauseWindow", canvas, ButtonEnum.ToResume, ButtonEnum.ToOption, ButtonEnum.ToRestart, ButtonEnum.ToMaps, ButtonEnum.ToHome);
			Add<PauseUI>("PauseUI", canvas).Set("go", pause);
			// ToOption puts the game in the Setting state: the pause window closes and the settings panel opens until ToResume.
			// It holds Home's sound settings.
			var settings = Window("Settings", canvas, ButtonEnum.ToResume);
			MenuScenes.SoundSetting("Music", SoundType.Music, VolumeType.MusicVolume, settings.transform);
			MenuScenes.SoundSetting("Sound", SoundType.Sound, VolumeType.SoundVolume, settings.transform);
			Add<HomeWindowManager>("HomeWindowManager", canvas).Set("settings", settings).Set("creditUI", Node("Credits", canvas, false));
			var win = Window("WinWindow", canvas, ButtonEnum.ToNextLevel, ButtonEnum.ToRestart, ButtonEnum.ToMaps);
			Tally("WinGold", win.transform, false);
			var lose = Window("GameOverWindow", canvas, ButtonEnum.ToRestart, ButtonEnum.ToMaps, ButtonEnum.ToHome, ButtonEnum.ToShop);
			Tally("LoseGold", lose.transform, true);
			var offer = Window("OfferPotionWindow", canvas);
			var use = Add<PotionUseButton>("UsePotion", offer.transform).Set("potionUse", PotionUse.ContinuePlaying);
			Add<OfferPotion>("OfferPotion", offer.transform).Set("waitingTime", Label("OfferTime", offer.transform))
				.Set("potionLeft", Label("PotionLeft", offer.transform)).Set("buttonText", Label("UsePotionText", use.transform));
			Services.Level(win.transform, offer.transform);
			var buy = Window("BuyPotionWindow", canvas);
			Add<WindowButton>("CloseBuyPotionWindow", buy.transform).Set("windowState", WindowState.close).Set("state", StateGame.BuyPotion);
			MenuScenes.Packs(InAppWindows.Potion, buy);
			// The energy window that a restart or next level at 0 energy opens: the menus' energy bar with "RefillEnergy".
			var energy = Window("EnergyWindow", canvas);
			MenuScenes.EnergyBar(energy.transform);
			Add<WindowButton>("CloseEnergyWindow", energy.transform).Set("windowState", WindowState.close).Set("state", StateGame.NoEnergy);
			MenuScenes.Message(canvas);
			Add<WindowManager>("WindowManager", canvas).Set("WinClip", new AudioClip("Win")).Set("LoseClip", new AudioClip("Lose"))
				.Set("winUI", win).Set("gameoverUI", lose).Set("pauseUI", pause).Set("offerPotionUI", offer).Set("potionUI", buy)
				.Set("energyUI", energy);
		}

		// A window, hidden until its state comes, with its navigation buttons.
		static GameObject Window(string name, Transform canvas, params ButtonEnum[] buttons)
		{
			var window = Node(name, canvas, false);
			foreach (var b in buttons) Nav(b, window.transform);
			return window;
		}

		// The level's gold counted up on the win or game-over window, with the first-win bonus label.
		static void Tally(string name, Transform window, bool failed)
		{
			var bonus = Label(name + "Bonus", window);
			bonus.gameObject.SetActive(false);
			var tally = Label(name, window);
			tally.text = "0";
			tally.gameObject.AddComponent<GoldCounter>().Set("isLevelFailed", failed).Set("bonusText", bonus);
		}
	}
}
