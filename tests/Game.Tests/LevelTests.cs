using System;
using System.IO;
using System.Linq;
using Character.EnemyNS;
using InPlay.Events.Game;
using InPlay.GateNS;
using InPlay.Manager;
using Manager;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
	// A level played as its player plays it: from Home to stage 1 level 1, taps at the zombies, the windows' buttons.
	public class LevelTests : IDisposable
	{
		readonly string folder = Player.NewFolder();

		public LevelTests() { Player.Start(folder); }

		public void Dispose()
		{
			UnityPurchasing.TestPaysPurchases = false;
			EngineLoop.Reset();
			Directory.Delete(folder, true);
		}

		// Runs game time unpaced, a frame at a time, until the condition holds or the game seconds run out.
		static bool Play(Func<bool> condition, float seconds, bool shoot = false)
		{
			for (int i = 0; i < seconds * 60 && !condition(); i++)
			{
				if (shoot && i % 6 == 0) ShootOne();
				EngineLoop.Frame();
			}
			return condition();
		}

		static Enemy[] Zombies
		{
			get { return Object.FindObjectsOfType<Enemy>().Where(e => e.gameObject.activeInHierarchy).ToArray(); }
		}

		// Taps the head of the zombie nearest the gate that stands on the screen.
		static void ShootOne()
		{
			var target = Zombies.Where(e => e.GetComponent<EnemyHp>().CurrentHp > 0 && e.HeadPos.x < Resolution.PixelPerfectCamera.Right).OrderBy(e => e.HeadPos.x).FirstOrDefault();
			if (target != null) PlayerInput.Tap(target.HeadPos.x, target.HeadPos.y);
		}

		static float Fill(string name) { return GameObject.Find(name).GetComponent<Image>().fillAmount; }

		static int Gold { get { return GameManager.Instance.Profile.Model.Gold; } }

		[Fact]
		public void WavesBringZombiesFromTheRightToTheGateAndTheGateBarFalls()
		{
			Player.EnterLevel();
			Assert.Equal("1", Player.Label("ChapterStage"));
			Assert.Equal("Level 1", Player.Label("LevelStartText"));
			Assert.True(Play(() => Zombies.Length > 0, 10));
			Assert.All(Zombies, z => Assert.True(z.transform.position.x >= Resolution.PixelPerfectCamera.Right));
			Assert.True(EnemyPositionManager.Instance.GetRandomPos(Character.EnemyNS.Enum.EnemyDivision.Land).x >= Resolution.PixelPerfectCamera.Right);
			Assert.True(Play(() => Gate.Instance.CurrentHealth < Gate.Instance.DefaultHealth, 90));
			Assert.True(Play(() => Fill("GateBar") < 1f, 1));
			Assert.True(GameObject.Find("WaveSlider").GetComponent<Slider>().value > 0f);
			Assert.NotEqual("00:00", Player.Label("Timer"));
			Assert.True(Zombies.Min(z => z.transform.position.x) < -4f);
			Assert.Empty(Debug.errors);
		}

		// The HUD hidden and shown again, a wave restarted before it brought a zombie, changes that come while the bar and the gold still count.
		[Fact]
		public void TheHudFollowsQuickChangesAfterAHideAndARestartedWave()
		{
			Player.EnterLevel();
			var bar = GameObject.Find("GateBar");
			bar.SetActive(false);
			bar.SetActive(true);
			Assert.Empty(Zombies);
			Player.Raise(typeof(InPlay.Manager.WaveManager), "OnRestartWave");
			float full = Gate.Instance.DefaultHealth;
			Gate.Instance.OnAttacked(full / 2);
			EngineLoop.Frame();
			Player.Raise(typeof(Support.CollectableNS.HealthGift), "OnHealthGiftHasTaken", full * 0.3f);
			Player.Raise(typeof(InPlay.Manager.GoldManager), "OnMoneyCome", 100);
			EngineLoop.Run(0.05f);
			Player.Raise(typeof(InPlay.Manager.GoldManager), "OnMoneyCome", 7);
			EngineLoop.Run(1f);
			Assert.Equal(0.8f, Fill("GateBar"), 1);
			Assert.Equal("107", Player.Label("GoldText"));
			Assert.True(Play(() => GameObject.Find("WaveSlider").GetComponent<Slider>().value > 0f, 20));
			Assert.Empty(Debug.errors);
		}

		// The buy window closed before the countdown's second is up: the countdown starts again, once.
		[Fact]
		public void ClosingTheBuyPotionWindowRestartsTheOfferOnce()
		{
			Assert.True(Player.WaitForScene((int)SceneState.Home));
			GameManager.Instance.Profile.Model.Potion = 0;
			EngineLoop.Quit();
			Player.Start(folder);
			Player.EnterLevel();
			Gate.Instance.OnAttacked(Gate.Instance.DefaultHealth);
			Assert.True(Play(() => Player.Active("OfferPotionWindow"), 2));
			Player.Click("UsePotion");
			Player.Click("CloseBuyPotionWindow");
			Assert.False(Play(() => Player.Active("GameOverWindow"), 5));
			Assert.True(Play(() => Player.Active("GameOverWindow"), 2));
			Assert.Empty(Debug.errors);
		}

		[Fact]
		public void KillsMoveTheProgressAndPayGoldWhoseCoinIsCollected()
		{
			Player.EnterLevel();
			int deaths = 0;
			InPlayRelay.OnEnemyDeath += id => deaths++;
			Assert.True(Play(() => deaths > 0, 60, true));
			Assert.Equal(1, deaths);
			Assert.True(Play(() => Fill("LevelProgress") > 0f, 60, true));
			Assert.True(Play(() => Player.Label("GoldText") != "0", 1));
			Assert.NotEmpty(Object.FindObjectsOfType<Support.CollectableNS.GoldItem>());
			Assert.True(Play(() => Object.FindObjectsOfType<Support.CollectableNS.GoldItem>().Length == 0, 8));
			Assert.Empty(Debug.errors);
		}

		[Fact]
		public void ClearingEveryWaveWinsTheLevelAndOpensTheNext()
		{
			Player.EnterLevel();
			int gold = Gold;
			Assert.True(Play(() => Player.Active("WinWindow"), 180, true), string.Join(" ", Zombies.Select(z => z.name + z.HeadPos + z.GetComponent<EnemyHp>().CurrentHp)));
			Assert.True(Play(() => Gold > gold, 3));
			// The level's gold and, on a first win, the level bonus (60), counted up on the window.
			Assert.Equal(InPlay.Manager.GoldManager.Instance.Gold + 60, Gold - gold);
			Assert.True(Play(() => Player.Label("WinGold") == (Gold - gold).ToString(), 10));
			var level = GameManager.Instance.Profile.Stage.GetLevelProfile(1, 1);
			Assert.True(level.Win);
			var clock = Player.Label("Timer").Split(':');
			Assert.Equal(int.Parse(clock[0]) * 60 + int.Parse(clock[1]), level.Time);
			Assert.True(GameManager.Instance.Profile.Stage.GetLevelProfile(1, 2).Open);
			// The kinds killed are saved for the zombie list.
			Assert.Contains(Enumerable.Range(1, 29), id => PlayerPrefs.HasKey(id.ToString()));
			Player.Click("ToNextLevel");
			Assert.True(Player.RunUntil(() => Player.Scene == (int)SceneState.Level && Player.Active("ChapterLevel") && Player.Label("ChapterLevel") == "2"));
			Assert.Empty(Debug.errors);
		}

		[Fact]
		public void AFallenGateOffersPotionsToContinueThenEndsTheGame()
		{
			Player.EnterLevel();
			for (int potions = 3; potions > 0; potions--)
			{
				Assert.True(Play(() => Player.Active("OfferPotionWindow"), 180));
				Assert.Equal(potions + " potions left", Player.Label("PotionLeft"));
				Player.Click("UsePotion");
				Assert.False(Player.Active("OfferPotionWindow"));
				Assert.Equal(potions - 1, GameManager.Instance.Profile.Model.Potion);
				Assert.Equal(Gate.Instance.DefaultHealth, Gate.Instance.CurrentHealth);
				Assert.Empty(Zombies);
			}
			// With no potion left the button offers to buy one, which holds the countdown until that window closes.
			Assert.True(Play(() => Player.Active("OfferPotionWindow"), 180));
			Assert.Equal("Buy Potion", Player.Label("UsePotionText"));
			Player.Click("UsePotion");
			Assert.True(Player.Active("BuyPotionWindow"));
			Assert.False(Play(() => Player.Active("GameOverWindow"), 8));
			Player.Click("CloseBuyPotionWindow");
			Assert.False(Player.Active("BuyPotionWindow"));
			Assert.True(Play(() => Player.Active("GameOverWindow"), 7));
			Assert.False(Player.Active("OfferPotionWindow"));
			// A lost level pays only the gold it earned: none here, and no first-win bonus.
			Assert.False(Play(() => Gold != 300, 3));
			Assert.Equal("0", Player.Label("LoseGold"));
			Assert.Empty(Debug.errors);
		}

		static void Kill(int zombies) { for (int i = 0; i < zombies; i++) Player.Raise(typeof(Enemy), "OnEnemyKilled"); }

		// The king that the noise brings counts in the wave he joins: stage 1 level 1 has one wave of 8.
		[Fact]
		public void TheKingCountsInHisWaveWhichFinishesOnceWhenAllAreDown()
		{
			Player.EnterLevel();
			Assert.True(Play(() => Zombies.Length > 0, 10));
			int finished = 0, cleared = 0;
			WaveManager.OnWaveFinish += w => finished++;
			WaveManager.OnAllWaveCleared += () => cleared++;
			Player.Raise(typeof(Support.WeaponNS.AmmoNS.AmmoManagerBase), "OnGiveNoisy", 150f);
			Assert.Contains(Zombies, z => z.Name == "ZombieMinerKing");
			Kill(8);
			Assert.Equal((0, 0), (finished, cleared));
			Kill(1);
			Assert.Equal((1, 1), (finished, cleared));
		}

		// Stage 1 level 3: wave 1 has 10 and a specific zombie, wave 2 has 11 and the boss. A continue in wave 1 keeps that total.
		[Fact]
		public void AContinueInTheFirstWaveKeepsTheLevelsTotalSoTheBossMustFallToo()
		{
			Assert.True(Player.WaitForScene((int)SceneState.Home));
			GameManager.Instance.Profile.Stage.GetLevelProfile(1, 3).Open = true;
			Player.Click("ToMaps");
			Assert.True(Player.WaitForScene((int)SceneState.Maps));
			Player.Click("Stage1Level3");
			Assert.True(Player.WaitForScene((int)SceneState.Level));
			Gate.Instance.OnAttacked(Gate.Instance.CurrentHealth);
			Assert.True(Play(() => Player.Active("OfferPotionWindow"), 5));
			Player.Click("UsePotion");
			int cleared = 0;
			WaveManager.OnAllWaveCleared += () => cleared++;
			Kill(22);
			Assert.Equal(0, cleared);
			Kill(1);
			Assert.Equal(1, cleared);
			Assert.Empty(Debug.errors);
		}

		// Two specific entries of a wave with the same After both come.
		[Fact]
		public void SpecificZombiesSharingTheirAfterAllCome()
		{
			Assert.True(Player.WaitForScene((int)SceneState.Home));
			var data = GameManager.Instance.Profile.Stage.Data;
			var entry = data.GetLevelDataModel(1, 2).Waves[0].SpecificEnemies[0];
			data.GetLevelDataModel(1, 1).Waves[0].SpecificEnemies = new[] { entry, entry };
			int spawned = 0;
			SpecificEnemySpawner.OnSpawnEnemy += (model, prefab) => spawned++;
			Player.EnterLevel();
			Assert.True(Play(() => spawned == 2, 20));
			Assert.Empty(Debug.errors);
		}

		// A second relay or centre that awakes in a level goes; the first stays in charge.
		[Fact]
		public void ASecondRelayOrCentreLeavesTheFirstInCharge()
		{
			Player.EnterLevel();
			var relay = GameRelay.Instance;
			var centre = InPlayCenter.Instance;
			var second = new GameObject("SecondRelay");
			second.AddComponent<GameRelay>();
			second.AddComponent<InPlayCenter>();
			Assert.True(Play(() => second == null, 1));
			Assert.True(relay != null && centre != null && relay == GameRelay.Instance && centre == InPlayCenter.Instance);
			Gate.Instance.OnAttacked(Gate.Instance.CurrentHealth);
			Assert.True(Play(() => Player.Active("OfferPotionWindow"), 5));
			Player.Click("UsePotion");
			Assert.Equal(Gate.Instance.DefaultHealth, Gate.Instance.CurrentHealth);
			Assert.Empty(Debug.errors);
		}

		// Switched on in Home's settings, the gun fires by itself at the zombies and reloads; switched off, it waits for taps.
		[Fact]
		public void TheAutoShotSettingFiresTheGunWithoutTaps()
		{
			Assert.True(Player.WaitForScene((int)SceneState.Home));
			Player.Click("ToOption");
			Player.Click("ShotSetting");
			Player.EnterLevel();
			int kills = 0;
			Enemy.OnEnemyKilled += () => kills++;
			Assert.True(Play(() => Player.Label("AmmoText") == "0/0", 60));
			Assert.True(Play(() => Player.Label("AmmoText") == "12/0", 3));
			Assert.True(Play(() => kills > 0 && Player.Label("GoldText") != "0", 30));
			Player.Click("ToPause");
			Player.Click("ToHome");
			Assert.True(Player.WaitForScene((int)SceneState.Home));
			Player.Click("ToOption");
			Player.Click("ShotSetting");
			Player.EnterLevel();
			Assert.True(Play(() => Zombies.Any(z => z.HeadPos.x < 0), 60));
			Assert.False(Play(() => Player.Label("AmmoText") != "12/0", 10));
			Assert.Empty(Debug.errors);
		}

		static int Energy { get { return Support.Energy.EnergyManagerProxy.Instance.GetTotalEnergy(); } }

		static int Potions { get { return GameManager.Instance.Profile.Model.Potion; } }

		// Spends the energy as played levels spend it.
		static void SpendEnergy() { while (Energy > 0) Player.Raise(typeof(InPlay.Manager.LevelManager), "OnLevelPlayed"); }

		[Fact]
		public void NoEnergyOpensTheEnergyWindowAndBoughtPotionsContinueTheLevel()
		{
			Player.EnterLevel();
			// A potion refills the energy and the restart goes on; with no potion left the refill opens the potion store.
			for (int potions = 3; potions >= 0; potions--)
			{
				SpendEnergy();
				Player.Click("ToPause");
				Player.Click("ToRestart");
				Assert.True(Player.Active("EnergyWindow"));
				Assert.Equal("REFILL NOW!", Player.Label("EnergyStatus"));
				Player.Click("RefillEnergy");
				if (potions == 0) break;
				Assert.Equal(8, Energy);
				Assert.Equal(potions - 1, Potions);
				Player.Click("CloseEnergyWindow");
				var first = InPlay.Manager.Referee.Instance;
				Player.Click("ToRestart");
				Assert.True(Player.RunUntil(() => first == null));
				Assert.True(Player.WaitForScene((int)SceneState.Level));
			}
			Assert.True(Player.Active("BuyPotionWindow"));
			Player.Click("CloseBuyPotionWindow");
			Player.Click("CloseEnergyWindow");
			Player.Click("ToResume");

			// The fallen gate's offer: the store's packs, unpaid then paid, and the bought potion continues the level.
			Assert.True(Play(() => Player.Active("OfferPotionWindow"), 180));
			Player.Click("UsePotion");
			Assert.True(Player.Active("Potion_2") && Player.Active("Potion_2000"));
			Player.Click("Potion_2");
			Assert.Equal("FAILED", Player.Label("InAppMessageText"));
			Assert.Equal(0, Potions);
			UnityPurchasing.TestPaysPurchases = true;
			Player.Click("Potion_2");
			Assert.Equal("SUCCESS", Player.Label("InAppMessageText"));
			Assert.Equal(2, Potions);
			Player.Click("CloseBuyPotionWindow");
			Player.Click("UsePotion");
			Assert.False(Player.Active("OfferPotionWindow"));
			Assert.Equal(1, Potions);
			Assert.Equal(Gate.Instance.DefaultHealth, Gate.Instance.CurrentHealth);
			Assert.Empty(Debug.errors);
		}

		[Fact]
		public void PauseResumeRestartAndBackToTheMap()
		{
			Player.EnterLevel();
			Player.Click("ToPause");
			Assert.Equal(0f, Time.timeScale);
			Assert.True(Player.Active("PauseWindow"));
			Player.Click("ToResume");
			Assert.Equal(1f, Time.timeScale);
			Assert.False(Player.Active("PauseWindow"));
			// The settings from the pause window let time run until play resumes.
			Player.Click("ToPause");
			Player.Click("ToOption");
			Assert.True(Player.Active("Settings"));
			Assert.False(Player.Active("PauseWindow"));
			Assert.Equal(1f, Time.timeScale);
			Player.Click("ToResume");
			Assert.False(Player.Active("Settings"));
			int energy = GameManager.Instance.Profile.Model.Energy;
			Player.Click("ToPause");
			var first = InPlay.Manager.Referee.Instance;
			Player.Click("ToRestart");
			Assert.True(Player.RunUntil(() => first == null));
			Assert.True(Player.WaitForScene((int)SceneState.Level));
			Assert.Equal(energy - 1, GameManager.Instance.Profile.Model.Energy);
			Player.Click("ToPause");
			Player.Click("ToMaps");
			Assert.True(Player.WaitForScene((int)SceneState.Maps));
			Assert.Equal(1f, Time.timeScale);
			Assert.Empty(Debug.errors);
		}
	}
}
