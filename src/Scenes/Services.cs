using Ads;
using FacebookNS;
using LocalAds.Manager;
using UI;
using UI.Ads;
using UI.Buttons;
using UI.Facebook;
using UI.Gold;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static Scenes.Builder;

namespace Scenes
{
	// The objects of the ads, sharing and cross-promotion on the menus and the level's windows.
	static class Services
	{
		// The free-coin video "WatchForCoins", the More HP video "WatchForMoreHP" and the cross-promotion banner "LocalAdsBanner" (its LinkButton opens the promoted game).
		internal static void Home(Transform canvas)
		{
			FreeCoins(canvas);
			var moreHP = Requester("WatchForMoreHP", canvas, Placement.MoreHP);
			var label = Label("MoreHPText", moreHP.transform);
			label.gameObject.AddComponent<MoreHPAdsRewardUI>().Set("text", label);
			moreHP.gameObject.SetActive(true);
			var banner = Node("LocalAdsBanner", canvas, false);
			banner.AddComponent<Image>();
			banner.AddComponent<LinkButton>();
			banner.AddComponent<LocalAdsManager>().Set("defaultSprite", new Sprite("LocalAdsDefault"))
				.Set("ZombieLegendLogo", Node("GameLogo", banner.transform)).Set("GameLinkBtn", Node("GameLinkBtn", banner.transform));
			banner.SetActive(true);
		}

		// The free-coin video and "ShareOnFacebook", which pays once per 24 hours and then shows the time left.
		internal static void Shop(Transform canvas)
		{
			FreeCoins(canvas);
			var share = Node("ShareOnFacebook", canvas, false);
			share.AddComponent<FacebookSharingButton>();
			var info = Node("SharingReward", share.transform);
			Label("SharingRewardText", info.transform).gameObject.AddComponent<RewardSharingPer24HoursText>();
			var time = Label("SharingTimer", share.transform);
			time.gameObject.AddComponent<FacebookTimerUI>().Set("timerText", time);
			share.AddComponent<SharingOnShop>().Set("image", share.AddComponent<Image>()).Set("getMoneyInfo", info).Set("timeText", time)
				.Set("shareText", Label("ShareText", share.transform));
			share.SetActive(true);
		}

		// For the level's windows: on the win window the double-coin video "WatchForDoubleCoins" (a WatchAdsButton shown by the
		// WatchButtonController, with its nail and reward views) and "ShareOnVictory"; on the offer window "WatchToContinue".
		internal static void Level(Transform win, Transform offer)
		{
			var watch = Node("WatchForDoubleCoins", win);
			watch.AddComponent<Image>();
			watch.AddComponent<Button>();
			var nail = Node("DoubleCoinsNail", win);
			var reward = Node("DoubleCoinsReward", win, false);
			watch.AddComponent<WatchAdsButton>().Set("GetReward", reward).Set("Nail", nail);
			Add<WatchButtonController>("DoubleCoins", win).Set("watchButton", watch).Set("nail", nail).Set("reward", reward);
			var share = Node("ShareOnVictory", win);
			share.AddComponent<FacebookSharingButton>();
			share.AddComponent<SharingOnVictory>();
			Label("SharingVictoryReward", share.transform).gameObject.AddComponent<RewardSharingPerVictoryText>();
			Requester("WatchToContinue", offer, Placement.ContinuePlaying).gameObject.SetActive(true);
		}

		// The free-coin video: grey and unclickable, with the time left, for 24 hours after a finished video.
		static void FreeCoins(Transform canvas)
		{
			var button = Requester("WatchForCoins", canvas, Placement.Rewarded);
			var watch = Node("WatchAds", button.transform);
			var timer = Label("AdsRewardTimer", button.transform);
			timer.gameObject.AddComponent<AdsRewardTimerUI>().Set("timerText", timer);
			button.gameObject.AddComponent<CoinAdsRewardUI>().Set("buttonImage", button.GetComponent<Image>()).Set("eventTrigger", button.GetComponent<EventTrigger>())
				.Set("watctMode", watch).Set("timerMode", timer).Set("totalCoin", Label("FreeCoinsAmount", watch.transform));
			button.gameObject.SetActive(true);
		}

		// A video button of the placement, left inactive so that its fields are set before it enables.
		static AdsRequesterButton Requester(string name, Transform parent, Placement placement)
		{
			var go = Node(name, parent, false);
			go.AddComponent<Image>();
			return go.AddComponent<AdsRequesterButton>().Set("placement", placement);
		}
	}
}
