using System.Linq;
using General.Anim;
using Manager;
using StageNS.Enum;
using StageNS.Models;
using Support.PotionNS;
using UI;
using UI.ButtonNS;
using UI.Gold;
using UI.Maps.Level;
using UI.Maps.Stage;
using UI.ShopNS;
using UnityEngine;
using UnityEngine.UI;
using static Scenes.Builder;

namespace Scenes
{
	// The menu scenes: each has its navigation buttons, the loading screen, the header (gold, energy, potions) and the in-app windows.
	static class MenuScenes
	{
		internal static void Home()
		{
			var canvas = Menu(ButtonEnum.ToMaps, ButtonEnum.ToShop, ButtonEnum.ToZombieList, ButtonEnum.ToOption, ButtonEnum.ToCredit, ButtonEnum.ToPrivacyPolicy);
			var settings = Node("Settings", canvas, false);
			Add<ResetButton>("ResetButton", settings.transform);
			Add<HomeWindowManager>("HomeWindowManager", canvas).Set("settings", settings).Set("creditUI", Node("Credits", canvas, false));
		}

		internal static void Shop()
		{
			Menu(ButtonEnum.ToHome, ButtonEnum.ToMaps);
		}

		internal static void ZombieList()
		{
			Menu(ButtonEnum.ToHome);
		}

		// Stage tiles "Stage<s>" and level nodes "Stage<s>Level<l>" (clicked through their Button) for every stage of the profile template.
		internal static void Maps()
		{
			var map = Node("Map", Menu(ButtonEnum.ToHome, ButtonEnum.ToShop)).transform;
			var stages = JsonUtility.FromJson<RootProfileStage>(Resources.Load<TextAsset>("Data/ProfileStage").text).stages;
			var images = map.gameObject.AddComponent<StageUIImage>();
			images.Set("images", stages.Select(s => new StageUIImageModel { stage = (StageEnum)s.Id }).ToArray());
			var shake = new RuntimeAnimatorController("Level");
			shake.AddState("Idle", 1f, a => a.GetInteger("status") == (int)LevelAnimEnum.Idle).Loop();
			shake.AddState("Shake", 0.5f, a => a.GetInteger("status") == (int)LevelAnimEnum.Shake).Loop();
			foreach (var s in stages)
			{
				string stage = "Stage" + s.Id;
				var tile = Add<StageUI>(stage, map);
				tile.Set("stage", (StageEnum)s.Id).Set("stageUIImage", images).Set("background", tile.gameObject.AddComponent<Image>())
					.Set("lockImage", Add<Image>(stage + "Lock", tile.transform)).Set("stageName", Label(stage + "Name", tile.transform));
				foreach (var l in s.Levels)
				{
					string name = stage + "Level" + l.Id;
					var node = Add<LevelUI>(name, tile.transform);
					node.gameObject.AddComponent<Button>().onClick.AddListener(node.OnPointerClick);
					var animator = node.gameObject.AddComponent<Animator>();
					animator.runtimeAnimatorController = shake;
					node.Set("stage", (StageEnum)s.Id).Set("level", (LevelEnum)l.Id).Set("animator", animator)
						.Set("lighting", Node(name + "Lighting", node.transform)).Set("Locked", new[] { Node(name + "Locked", node.transform) })
						.Set("UnLocked", new[] { Node(name + "Unlocked", node.transform) }).Set("levelNumber", new[] { Label(name + "Number", node.transform) })
						.Set("unlockedClip", new AudioClip("LevelUnlocked")).Set("lockedClip", new AudioClip("LevelLocked"));
				}
			}
		}

		static Transform Menu(params ButtonEnum[] buttons)
		{
			var canvas = Node("Canvas").transform;
			foreach (var b in buttons) Nav(b, canvas);
			Loading(canvas);
			Header(canvas);
			Windows(canvas);
			return canvas;
		}

		internal static void Loading(Transform canvas)
		{
			var screen = Add<LoadingScreen>("LoadingScreen", canvas);
			var panel = Node("LoadingPanel", screen.transform);
			screen.Set("loadingScreen", panel).Set("slider", Add<Image>("LoadingBar", panel.transform)).Set("progressText", Label("LoadingProgress", panel.transform));
		}

		// Gold, potions, energy count and the energy bar, whose "RefillEnergy" button (a potion) takes clicks only at 0 energy.
		static void Header(Transform canvas)
		{
			var header = Node("Header", canvas).transform;
			Label("Money", header).gameObject.AddComponent<Money>();
			Label("PotionText", header).gameObject.AddComponent<PotionTextView>();
			Label("EnergyText", header).gameObject.AddComponent<EnergyTextView>();
			var bar = Add<EnergyUIView>("EnergyBar", header);
			var refill = Add<PotionUseButton>("RefillEnergy", bar.transform).Set("potionUse", PotionUse.RefillEnergy);
			var time = Node("TimeToRefill", bar.transform);
			Label("RefillTime", time.transform).gameObject.AddComponent<RefillingEnergyTime>();
			bar.Set("buttonText", Label("EnergyStatus", refill.transform)).Set("TimeToRefill", time).Set("EnergyButton", refill.gameObject.AddComponent<Image>())
				.Set("EnergyIcon", Node("EnergyIcon", refill.transform)).Set("PotionIcon", Node("PotionIcon", refill.transform));
			foreach (var w in new[] { InAppWindows.Energy, InAppWindows.Coin, InAppWindows.Potion })
				Add<SpecialWindowButton>("Open" + w + "Window", header).Set("state", WindowState.open).Set("window", w);
		}

		// The in-app windows "EnergyWindow", "CoinWindow", "PotionWindow", each with its "Close...Window" button; the "close" trigger hides it.
		static void Windows(Transform canvas)
		{
			var manager = Add<InAppWindowManager>("InAppWindowManager", canvas);
			var special = manager.gameObject.AddComponent<SpecialWindow>();
			manager.Set("specialWindow", special);
			var close = new RuntimeAnimatorController("Window");
			close.AddState("Open").Loop();
			close.AddState("Close", 0.25f, a => a.GetBool(WindowState.close.ToString())).Then("Closed").With(ScriptableObject.CreateInstance<DeactivateOnStateExit>());
			close.AddState("Closed").Loop();
			special.Set("inAppWindows", new[] { InAppWindows.Potion, InAppWindows.Coin, InAppWindows.Energy }.Select(w =>
			{
				var window = Node(w + "Window", canvas, false);
				window.AddComponent<Animator>().runtimeAnimatorController = close;
				Add<SpecialWindowButton>("Close" + w + "Window", window.transform).Set("state", WindowState.close).Set("window", w);
				return new Window { name = w, window = window };
			}).ToArray());
		}
	}
}
