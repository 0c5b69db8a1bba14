/*
 * Builds scene 0 in code through the Builder helpers: the PreparingResources view gets its bar
 * image and progress label set by field name, then one object is added for each app-wide manager.
 * Components that belong together share one GameObject, such as the energy manager and its proxy,
 * or the purchaser, InAppManager and SpecialManager.
 */
using System;
using System.Linq;
using Ads;
using FacebookNS;
using InApp;
using LocalAds.Data.Manager;
using Manager;
using Sound.Player;
using StageNS.Enum;
using StageNS.Manager;
using Storage;
using Support;
using Support.Energy;
using Support.Language;
using Support.PotionNS;
using UnityEngine;
using UnityEngine.UI;
using static Scenes.Builder;

namespace Scenes
{
	// Scene 0: the preparing-resources screen and the managers that live for the whole app (each keeps itself with DontDestroyOnLoad).
	static class StartScene
	{
		internal static void Build()
		{
			var preparing = Add<PreparingResources>("PreparingResources");
			preparing.Set("slider", Add<Image>("PreparingBar", preparing.transform)).Set("progressText", Label("PreparingProgress", preparing.transform));

			Add<GameManager>("GameManager");
			Add<SceneManagerFU>("SceneManagerFU");
			Add<LanguageManager>("LanguageManager");
			Add<SoundManager>("SoundManager");
			Add<BGMusicManager>("BGMusicManager").Set("menuBgMusicClip", new AudioClip("MenuMusic"))
				.Set("GamePlayClips", Enum.GetValues(typeof(StageEnum)).Cast<int>().Select(s => new AudioClip("GamePlayMusic" + s)).ToArray());
			Add<UnityAdsManager>("UnityAdsManager");
			Add<AdsDelayTimerManager>("AdsDelayTimerManager");
			Add<MoreHPRewardManager>("MoreHPRewardManager");
			Add<LevelBuilder>("LevelBuilder");
			Add<EnemyData>("EnemyData");
			Add<ZombieDetailData>("ZombieDetailData");
			Add<EnergyManager>("EnergyManager").gameObject.AddComponent<EnergyManagerProxy>();
			Add<PotionManager>("PotionManager");
			var inApp = Add<Purchaser>("InAppPurchaser").gameObject;
			inApp.AddComponent<InAppManager>();
			inApp.AddComponent<SpecialManager>();
			Add<FacebookSharingTimer>("Facebook").gameObject.AddComponent<FacebookManager>();
		}
	}
}
