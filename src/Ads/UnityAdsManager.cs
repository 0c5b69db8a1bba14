/*
 * Keeps one persistent ad service object that starts the ad SDK with a per-platform game id and
 * routes ad requests to one handler per placement. Awake keeps the first instance, builds the
 * placement table, reads the stored remove-ads flag and initializes the SDK. Static events from
 * purchases, buttons and placements are hooked in OnEnable and unhooked in OnDisable, and reward
 * and error notices are passed on through this class's own static events.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Utility;
using UI;
using UI.ButtonNS;

namespace Ads {
/// <summary>
/// Runs this script's Awake and OnEnable ahead of default-order scripts, so Instance is set before
/// they reach for it.
/// </summary>
[DefaultExecutionOrder(-100)]
public class UnityAdsManager : MonoBehaviour, IAdsManager {
	
#region Static Variables
	public static UnityAdsManager Instance;

	public delegate void GiveRewardDelegate();
	public static event GiveRewardDelegate OnGiveReward;
	public delegate void MessegeDelegate(string message);
	public static event MessegeDelegate OnMessegeText;
#endregion

#region Variables
	/// <summary>
	/// Mirrors the stored int: 1 means ads are removed, any other value means they are not.
	/// </summary>
	private int adsRemoved;
	private string gameId;

	/// <summary>
	/// IsReady and OnReceiveRequest index this directly, so a Placement value not added in
	/// SetupPlacements throws KeyNotFoundException.
	/// </summary>
	private IDictionary<Placement, PlacementManager> placements;
#endregion

#region Constants
	//Fill this after you register this app on Unity Developement Center
	private const string ANDROID_GAMEID = "ANDROID_GAME_ID";
	private const string IPHONE_GAMEID = "IPHONE_GAME_ID";
#endregion

	public UnityAdsManager() {}

	public bool IsRemoved {
		get {
			return adsRemoved == 1;
		}
	}

	public bool IsReady(Placement placement) {
		return placements[placement].IsReady();
	}

	public bool IsShowing {
		get {
			return Advertisement.isShowing;
		}
	}
	
#region Initialization
	void Awake() {
		if(Instance == null) {
			Instance = this;
			Setup();
		}
		else if(Instance != this) {
			Destroy(gameObject);
		}

		DontDestroyOnLoad(gameObject);
	}

	private void Setup() {
		SetupPlacements();
		SetupAdsRemovedValue();
		SetupGameID();
		Initialize();
	}

	private void SetupAdsRemovedValue() {
		// On first run this writes 0, so the read below always finds a stored value.
		if(!PlayerPrefsCenter.Instance.HasKey(PlayerPrefsKey.RemoveAds)) {
			PlayerPrefsCenter.Instance.SaveInt(PlayerPrefsKey.RemoveAds, 0);
		}
		adsRemoved = PlayerPrefsCenter.Instance.GetInt(PlayerPrefsKey.RemoveAds);
	}

	private void SetupGameID() {
		// On any other platform, such as the editor, gameId stays null and Initialize passes it on
		// as is.
		if(Application.platform == RuntimePlatform.Android) {
			gameId = ANDROID_GAMEID;
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer) {
			gameId = IPHONE_GAMEID;
		}
	}
	public void Initialize() {		
		if(!Advertisement.isInitialized) {
			// The second argument turns test mode off.
			Advertisement.Initialize(gameId, false);
		}
	}

	private void SetupPlacements() {
		placements = new Dictionary<Placement, PlacementManager>();
		placements.Add(Placement.NonRewarded, new NonRewardedVideo(this));
		placements.Add(Placement.DoubleCoin, new DoubleCoinVideo(this));
		placements.Add(Placement.Rewarded, new RewardedVideo(this));
		placements.Add(Placement.ContinuePlaying, new ContinuePlayingVideo(this));
		placements.Add(Placement.MoreHP, new MoreHPRewardVideo(this));
	}

#endregion
	
#region Exposed Function
	private void OnRemoveAds() {
		adsRemoved = 1;
		PlayerPrefsCenter.Instance.SaveInt(PlayerPrefsKey.RemoveAds, 1);
	}
#endregion

#region AdsEvent
    /// <summary>
    /// Only ToMaps triggers an ad, a non-rewarded one; every other button type is ignored.
    /// </summary>
    private void OnClickButton(UI.ButtonNS.ButtonEnum type) {
        switch(type) {
            case UI.ButtonNS.ButtonEnum.ToMaps:
                OnReceiveRequest(Ads.Placement.NonRewarded);
                break;
            default:
                break;
        }
	}


	private void OnReceiveRequest(Placement placement) {
		placements[placement].RequestAds();
	}

	private void OnWatchRequest() {
		OnReceiveRequest(Placement.DoubleCoin);
	}

	private void GiveReward() {
		// With no subscribers the event is null, so invoking it unchecked would throw.
		if(!ReferenceEquals(OnGiveReward, null))
			OnGiveReward();
	}

	private void ErrorMessege() {
		if(!ReferenceEquals(OnMessegeText, null))
			OnMessegeText("Ads is not ready");
	}

#endregion

#region UnityEnvironmentFunction
	/// <summary>
	/// Every subscription here must be matched in OnDisable, or the static events keep calling a
	/// disabled or destroyed manager.
	/// </summary>
	void OnEnable() {
		InApp.Purchaser.OnSuccess += OnRemoveAds;
			UI.ButtonNS.ButtonHandler.OnClick += OnClickButton;
		AdsRequesterButton.OnRequest += OnReceiveRequest;
		WatchAdsButton.OnRequest += OnWatchRequest;
		DoubleCoinVideo.OnFinished += GiveReward;
		PlacementManager.OnError += ErrorMessege;
	}
	
	void OnDisable() {
        InApp.Purchaser.OnSuccess -= OnRemoveAds;
			UI.ButtonNS.ButtonHandler.OnClick -= OnClickButton;
		AdsRequesterButton.OnRequest -= OnReceiveRequest;
		WatchAdsButton.OnRequest -= OnWatchRequest;
		DoubleCoinVideo.OnFinished -= GiveReward;
		PlacementManager.OnError -= ErrorMessege;
	}
#endregion
}
}
