/*
 * Builds the map menu and the parts that every menu scene shares. Menu is the common start: it
 * makes a new canvas and its navigation buttons, then adds the loading screen, the header and the
 * in-app windows in that order, and returns the canvas for the scene to fill. Maps reads the
 * stages from the ProfileStage data resource and makes one tile per stage, with one level node for
 * each level listed under it.
 */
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
	static partial class MenuScenes
	{
		// Stage tiles "Stage<s>" and level nodes "Stage<s>Level<l>" (clicked through their Button) for every stage of the profile template.
		internal static void Maps()
		{
			var map = Node("Map", Menu(ButtonEnum.ToHome, ButtonEnum.ToShop)).transform;
			var stages = JsonUtility.FromJson<RootProfileStage>(Resources.Load<TextAsset>("Data/ProfileStage").text).stages;
			var images = map.gameObject.AddComponent<StageUIImage>();
			// Each image model is given only its stage.
			images.Set("images", stages.Select(s => new StageUIImageModel { stage = (StageEnum)s.Id }).ToArray());
			// One controller serves every level node: the integer "status" chooses between Idle
			// (1) and Shake (0.5) by comparing it with LevelAnimEnum values.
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
					// Stage Id 2 and level Id 3 give "Stage2Level3", with "Stage2Level3Locked",
					// "Stage2Level3Number" and the other children below it.
					string name = stage + "Level" + l.Id;
					var node = Add<LevelUI>(name, tile.transform);
					// The Button forwards its click to LevelUI.OnPointerClick.
					node.gameObject.AddComponent<Button>().onClick.AddListener(node.OnPointerClick);
					var animator = node.gameObject.AddComponent<Animator>();
					animator.runtimeAnimatorController = shake;
					// Locked, UnLocked and levelNumber are each given a one-element array.
					node.Set("stage", (StageEnum)s.Id).Set("level", (LevelEnum)l.Id).Set("animator", animator)
						.Set("lighting", Node(name + "Lighting", node.transform)).Set("Locked", new[] { Node(name + "Locked", node.transform) })
						.Set("UnLocked", new[] { Node(name + "Unlocked", node.transform) }).Set("levelNumber", new[] { Label(name + "Number", node.transform) })
						.Set("unlockedClip", new AudioClip("LevelUnlocked")).Set("lockedClip", new AudioClip("LevelLocked"));
				}
			}
		}

		static Transform Menu(params ButtonEnum[] buttons)
		{
			// Every call makes a new canvas, so each scene built from Menu has its own.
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
	}
}
