/*
 * Plays rewarded videos, the interstitial, Facebook sharing and the promotion banner through the
 * menus, reading gold from the profile and everything else from UI labels and printed output. Each
 * test gets its own temp folder; Restart quits and starts again on that folder, so saved reward
 * waits, the remove-ads flag and the fetched banner carry over while the game's statics start
 * empty. Ads and links are observed only through Printed, which captures the echoed log. A local
 * HttpListener serves the promotion JSON and image and records every path asked. Every test ends
 * by requiring Debug.errors to be empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using InPlay.GateNS;
using InPlay.Manager;
using Manager;
using UnityEngine;
using UnityEngine.UI;
using Utility;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
	// Rewarded ads, the interstitial, Facebook sharing and the cross-promotion banner, played from the menus and the level's windows.
	public class ServicesTests : IDisposable
	{
		/// <summary>
		/// Initialised before the constructor body runs, so Player.Start gets a folder that no
		/// other test uses.
		/// </summary>
		readonly string folder = Player.NewFolder();

		public ServicesTests() { Player.Start(folder); }

		public void Dispose()
		{
			EngineLoop.Reset();
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// Read through GameManager.Instance on each access, so after a restart it reflects the new
		/// instance's profile.
		/// </summary>
		static int Gold { get { return GameManager.Instance.Profile.Model.Gold; } }

		// What the game printed while the action ran.
		static string Printed(Action action)
		{
			// Console.Out and Debug.echo are changed only for the action; finally restores both
			// even when the action throws, so nothing else is captured and echo is off again.
			var before = Console.Out;
			var output = new StringWriter();
			Console.SetOut(output);
			Debug.echo = true;
			try { action(); }
			finally { Debug.echo = false; Console.SetOut(before); }
			return output.ToString();
		}

		static void Restart(string folder)
		{
			EngineLoop.Quit();
			Player.Start(folder);
		}

		[Fact]
		public void FreeCoinsPayOnceThenTheLabelCountsDownTheDay()
		{
			Assert.True(Player.WaitForScene((int)SceneState.Home));
			// A new profile starts with 300 gold, which is why the reward is checked as 300 +
			// 5000.
			Assert.Equal("5000 Coins", Player.Label("FreeCoinsAmount"));
			Player.Click("WatchForCoins");
			Assert.Equal(300 + 5000, Gold);
			Assert.False(Player.Active("WatchAds"));
			string left = Player.Label("AdsRewardTimer");
			Assert.StartsWith("23:59:", left);
			// The label must change within RunUntil's ten real seconds, and the ordinal compare
			// checks it went down, e.g. "23:59:59" to "23:59:58".
			Assert.True(Player.RunUntil(() => Player.Label("AdsRewardTimer") != left));
			Assert.True(string.CompareOrdinal(Player.Label("AdsRewardTimer"), left) < 0);
			Player.Click("WatchForCoins");
			Assert.Equal(5300, Gold);

			// The wait was saved in the folder, so after the restart the button stays hidden and a
			// tap still pays nothing.
			Restart(folder);
			Assert.True(Player.WaitForScene((int)SceneState.Home));
			Assert.False(Player.Active("WatchAds"));
			Player.Click("WatchForCoins");
			Assert.Equal(5300, Gold);
			Assert.Empty(Debug.errors);
		}

		// Taps ToMaps on Home as often as the loading screen lets it be tapped (back from the map for more) until the game has
		// decided on the interstitial that many times, and counts the ones shown.
		static (int shown, int skipped) TapToMaps(int decisions)
		{
			string printed = "";
			// Counts occurrences by splitting: output holding "video is" twice splits into three
			// parts, giving 2.
			Func<string, int> count = what => printed.Split(what).Length - 1;
			while (true)
			{
				Assert.True(Player.WaitForScene((int)SceneState.Home));
				while (Player.Active("ToMaps") && count("video is") < decisions) printed += Printed(() => Player.Click("ToMaps"));
				Assert.True(Player.WaitForScene((int)SceneState.Maps));
				// A decision printed as Finished counts as shown and one printed as Error as
				// skipped.
				if (count("video is") >= decisions) return (count("video is Finished"), count("video is Error"));
				Player.Click("ToHome");
			}
		}

		[Fact]
		public void GoingToTheMapShowsTheInterstitialByChanceUnlessAdsAreRemoved()
		{
			var (shown, skipped) = TapToMaps(50);
			Assert.Equal(50, shown + skipped);
			// Both outcomes must occur in 50 decisions; this fails only if all 50 went one way.
			Assert.InRange(shown, 1, 49);

			// Saved before the restart so the next start reads it; from then on all 50 decisions
			// must come out skipped.
			PlayerPrefsCenter.Instance.SaveInt(PlayerPrefsKey.RemoveAds, 1);
			Restart(folder);
			(shown, skipped) = TapToMaps(50);
			Assert.Equal((0, 50), (shown, skipped));
			Assert.Empty(Debug.errors);
		}

		[Fact]
		public void SharingInTheShopPaysOncePer24Hours()
		{
			Assert.True(Player.WaitForScene((int)SceneState.Home));
			Player.Click("ToShop");
			Assert.True(Player.WaitForScene((int)SceneState.Shop));
			// The "3K" label matches the 3000 gold paid on the first share.
			Assert.Equal("3K", Player.Label("SharingRewardText"));
			Player.Click("ShareOnFacebook");
			Assert.Equal(300 + 3000, Gold);
			Assert.False(Player.Active("SharingReward"));
			Assert.StartsWith("23:59:", Player.Label("SharingTimer"));
			Player.Click("ShareOnFacebook");
			Assert.Equal(3300, Gold);

			Restart(folder);
			Assert.True(Player.WaitForScene((int)SceneState.Home));
			Player.Click("ToShop");
			Assert.True(Player.WaitForScene((int)SceneState.Shop));
			Player.Click("ShareOnFacebook");
			Assert.Equal(3300, Gold);
			Assert.Empty(Debug.errors);
		}

		// A server on this machine that answers the promoted game's JSON and image, and remembers what it was asked.
		sealed class PromotionServer : IDisposable
		{
			// A 3x2 PNG.
			static readonly byte[] image = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAMAAAACCAIAAAASFvFNAAAAEElEQVR4nGP4z8AAQQxwFgBB0gX7h/C5SAAAAABJRU5ErkJggg==");
			readonly HttpListener listener = new HttpListener();
			public readonly List<string> asked = new List<string>();
			public readonly string address;
			/// <summary>
			/// broken answers every request with 404; failing does so only for the one path it
			/// names.
			/// </summary>
			public bool broken;
			public string failing;

			public PromotionServer()
			{
				// Port 0 lets the system pick a free port, which the probe releases so the
				// HttpListener can take it.
				var probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				address = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
				probe.Stop();
				listener.Prefixes.Add(address);
				listener.Start();
				// Each BeginGetContext accepts one request; Answer starts the next before handling
				// the current one, so requests keep being accepted.
				listener.BeginGetContext(Answer, null);
			}

			void Answer(IAsyncResult result)
			{
				HttpListenerContext context;
				try { context = listener.EndGetContext(result); listener.BeginGetContext(Answer, null); }
				catch (Exception) { return; }
				string path = context.Request.Url.AbsolutePath;
				// Locked because Answer runs on thread pool threads while the test reads the list.
				lock (asked) asked.Add(path);
				// A path ending in /android gets the JSON whose urlImage points back at this
				// server's banner.png; any other path gets the image bytes.
				byte[] body = path.EndsWith("/android") ? System.Text.Encoding.UTF8.GetBytes(
					"{\"title\":\"Promoted\",\"urlGame\":\"https://play.example/promoted\",\"urlImage\":\"" + address + "banner.png\"}") : image;
				bool fails = broken || path == failing;
				context.Response.StatusCode = fails ? 404 : 200;
				context.Response.OutputStream.Write(body, 0, fails ? 0 : body.Length);
				context.Response.Close();
			}

			public void Dispose() { listener.Close(); }
		}

		static void StartOnline(string folder, PromotionServer server)
		{
			Player.Start(folder);
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			// Set after Player.Start and before any frame is run by WaitForScene.
			WWW.server = server.address;
		}

		[Fact]
		public void TheBannerShowsThePromotedGameFetchedWhileOnlineAndOfflineTheGameStartsAsBefore()
		{
			using var server = new PromotionServer();
			Assert.True(Player.WaitForScene((int)SceneState.Home));
			Assert.True(Player.Active("GameLogo"));
			Assert.False(Player.Active("GameLinkBtn"));
			Assert.Equal("LocalAdsDefault", GameObject.Find("LocalAdsBanner").GetComponent<Image>().sprite.name);
			Assert.DoesNotContain("OpenURL", Printed(() => Player.Click("LocalAdsBanner")));
			// The constructor's start was offline, so the server was never asked.
			Assert.Empty(server.asked);

			// An image that fails to come is asked for again on the next start; once it came, it is kept.
			string json = "/api/games/getone/zombielegend/android";
			server.failing = "/banner.png";
			EngineLoop.Quit();
			StartOnline(folder, server);
			Assert.True(Player.WaitForScene((int)SceneState.Home));
			server.failing = null;
			EngineLoop.Quit();
			StartOnline(folder, server);
			Assert.True(Player.WaitForScene((int)SceneState.Home));
			// Each online start asks for the JSON then the image; the image failed on the first
			// start, so the second start asks for it again.
			Assert.Equal(new[] { json, "/banner.png", json, "/banner.png" }, server.asked);
			Assert.True(Player.Active("GameLinkBtn"));
			Assert.False(Player.Active("GameLogo"));
			var sprite = GameObject.Find("LocalAdsBanner").GetComponent<Image>().sprite;
			Assert.Equal((3f, 2f), (sprite.rect.width, sprite.rect.height));
			Assert.Contains("Application.OpenURL: https://play.example/promoted", Printed(() => Player.Click("LocalAdsBanner")));
			EngineLoop.Quit();
			StartOnline(folder, server);
			Assert.True(Player.WaitForScene((int)SceneState.Home));
			// The third start asks only for the JSON, taking the count from 4 to 5, because the
			// image is kept.
			Assert.Equal(5, server.asked.Count);

			// A server that fails does not keep the game on the preparing screen, and the promoted game fetched before stays.
			server.broken = true;
			EngineLoop.Quit();
			StartOnline(folder, server);
			Assert.True(Player.WaitForScene((int)SceneState.Home));
			// Only the JSON is asked for and it fails, yet the banner keeps the 3-pixel-wide
			// sprite fetched earlier.
			Assert.Equal(6, server.asked.Count);
			Assert.True(Player.Active("GameLinkBtn"));
			Assert.Equal(3f, GameObject.Find("LocalAdsBanner").GetComponent<Image>().sprite.rect.width);
			Assert.Empty(Debug.errors);
		}

		// Enters stage 1 level 1 from Home, with the level windows' video and sharing buttons.
		static void EnterLevel()
		{
			Player.EnterLevel();
			// Gate.Instance is set only after the level scene has started, so the windows' buttons
			// are used only after it appears.
			Assert.True(Player.RunUntil(() => Gate.Instance != null));
		}

		static void Set(object target, string field, object value)
		{
			// GetField returns null for an unknown name, so a misspelt field ends in a
			// NullReferenceException.
			target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
		}

		[Fact]
		public void OnTheWinWindowTheVideoDoublesTheLevelsGoldAndSharingPaysIntoTheTally()
		{
			EnterLevel();
			int gold = Gold;
			// The level's zombies dropped 35 gold and the last wave is cleared; the tally ends on what is paid.
			typeof(GoldManager).GetProperty("Gold").SetValue(GoldManager.Instance, 35);
			Set(Object.FindObjectsOfType<InPlayManager>()[0], "AllWaveCleared", true);
			Assert.True(Player.RunUntil(() => Player.Active("WinWindow")));
			Assert.True(Player.RunUntil(() => Player.Label("WinGold") == "95"));
			// With 35 dropped, the tally settles on 95 and the profile gains exactly those 95.
			Assert.Equal(gold + 95, Gold);
			Assert.Equal("+1000 \n COINS", Player.Label("SharingVictoryReward"));
			Player.Click("WatchForDoubleCoins");
			Assert.False(Player.Active("WatchForDoubleCoins"));
			Assert.True(Player.Active("DoubleCoinsReward"));
			// The video pays the 95 again: gold + 190 in all, and the tally follows to 190.
			Assert.Equal(gold + 190, Gold);
			Assert.True(Player.RunUntil(() => Player.Label("WinGold") == "190"));
			Player.Click("ShareOnVictory");
			Assert.False(Player.Active("ShareOnVictory"));
			Assert.Equal(gold + 1190, Gold);
			// Sharing adds the 1000 shown on its label, and the tally prints 1190 with a thousands
			// separator.
			Assert.True(Player.RunUntil(() => Player.Label("WinGold") == "1,190"));
			Assert.Empty(Debug.errors);
		}

		[Fact]
		public void OnTheOfferWindowTheVideoContinuesTheLevelAsAPotionWould()
		{
			EnterLevel();
			// Damage equal to the current health empties the gate, which brings up the offer
			// window.
			Gate.Instance.OnAttacked(Gate.Instance.CurrentHealth);
			Assert.True(Player.RunUntil(() => Player.Active("OfferPotionWindow")));
			Player.Click("WatchToContinue");
			Assert.False(Player.Active("OfferPotionWindow"));
			// The potion count stays at the profile's starting 3: the video continues the level
			// without spending one.
			Assert.Equal(3, GameManager.Instance.Profile.Model.Potion);
			Assert.Equal(Gate.Instance.DefaultHealth, Gate.Instance.CurrentHealth);
			Assert.True(Referee.Instance.IsGameRunning);
			EngineLoop.Run(7);
			Assert.False(Player.Active("GameOverWindow"));
			Assert.Empty(Debug.errors);
		}

		[Fact]
		public void TheMoreHPVideoAddsAChargeThatTheNextLevelsGateSpends()
		{
			EnterLevel();
			float plain = Gate.Instance.DefaultHealth;
			Player.Click("ToPause");
			Player.Click("ToHome");
			Assert.True(Player.WaitForScene((int)SceneState.Home));
			Assert.Equal("MORE HP 0", Player.Label("MoreHPText"));
			Player.Click("WatchForMoreHP");
			Assert.Equal("MORE HP 1", Player.Label("MoreHPText"));
			Assert.Equal(1, PlayerPrefs.GetInt(PlayerPrefsKey.MoreGift));
			EnterLevel();
			// The saved charge adds 20 to the next level's gate health and is spent there, leaving
			// 0.
			Assert.Equal(plain + 20, Gate.Instance.DefaultHealth);
			Assert.Equal(0, MoreHPRewardManager.Instance.MoreHP);
			Assert.Empty(Debug.errors);
		}
	}
}
