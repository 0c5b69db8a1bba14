/*
 * These tests drive the game end to end through the Player helper: start it in a fresh folder,
 * wait for scenes, click named buttons and read labels. Every test then asserts that Debug.errors
 * is empty. Tests that restart call EngineLoop.Quit and then Player.Start on the same folder, so
 * the profile saved by the first run is loaded by the second.
 */
using System;
using System.IO;
using Manager;
using StageNS.Manager;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class StartTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own empty profile
        /// folder.
        /// </summary>
        readonly string folder = Player.NewFolder();

        public StartTests() { Player.Start(folder); }

        /// <summary>
        /// Resets the engine loop and deletes the folder with its contents, so no state or profile
        /// file reaches the next test.
        /// </summary>
        public void Dispose()
        {
            EngineLoop.Reset();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void StartShowsPreparingResourcesThenReachesHome()
        {
            Assert.Equal((int)SceneState.PreparingResources, Player.Scene);
            Assert.NotNull(GameObject.Find("PreparingProgress"));
            Assert.True(Player.WaitForScene((int)SceneState.Home));
            Assert.Empty(Debug.errors);
        }

        [Fact]
        public void NavigationGoesThroughTheLoadingScreen()
        {
            Player.WaitForScene((int)SceneState.Home);
            // Returning Home between Shop and ZombieList means each hop starts from a different
            // scene and passes through the loading screen.
            var route = new[] { ("ToMaps", SceneState.Maps), ("ToShop", SceneState.Shop), ("ToHome", SceneState.Home),
                ("ToZombieList", SceneState.ZombieList), ("ToHome", SceneState.Home) };
            foreach (var (button, scene) in route)
            {
                Player.Click(button);
                // Requiring the "Loading..." label before the target scene proves navigation goes
                // through the loading screen rather than switching straight to the scene.
                Assert.True(Player.RunUntil(() => Player.Label("LoadingProgress").StartsWith("Loading...")));
                // The button name is the failure message, so a failing assert names the hop that
                // broke.
                Assert.True(Player.WaitForScene((int)scene), button);
            }
            Assert.Empty(Debug.errors);
        }

        [Fact]
        public void ProfileIsCreatedSavedLoadedAndReset()
        {
            Player.WaitForScene((int)SceneState.Home);
            // After the first start there is exactly one profile file, and it holds the defaults:
            // 300 gold, 3 potions and 8 energy.
            Assert.Single(Directory.GetFiles(folder, "*.mgs"));
            Assert.Equal("300", Player.Label("Money"));
            Assert.Equal("3", Player.Label("PotionText"));
            Assert.Equal("8", Player.Label("EnergyText"));
            Player.Click("ToMaps");
            Assert.True(Player.WaitForScene((int)SceneState.Maps));
            Player.Click("Stage1Level1");
            Player.WaitForScene((int)SceneState.Level);
            // Entering the level spends one energy. After the quit and restart, the saved profile
            // shows 8 - 1 = 7.
            EngineLoop.Run(1);
            EngineLoop.Quit();

            Player.Start(folder);
            Player.WaitForScene((int)SceneState.Home);
            Assert.Equal("7", Player.Label("EnergyText"));
            // Raising the unlock event moves RecentlyUnlockedLevel from 1 to 2. This gives the
            // reset a value to undo.
            Player.Raise(typeof(InPlay.Manager.LevelManager), "OnUnlockNextLevel", 1, 1);
            Assert.Equal(2, GameManager.Instance.Profile.Stage.RecentlyUnlockedLevel);
            Player.Click("ToOption");
            Player.Click("ResetButton");
            Assert.Equal(8, GameManager.Instance.Profile.Model.Energy);
            Assert.Equal(300, GameManager.Instance.Profile.Model.Gold);
            Assert.Equal(8, Support.Energy.EnergyManagerProxy.Instance.GetTotalEnergy());
            Assert.Equal(1, GameManager.Instance.Profile.Stage.RecentlyUnlockedLevel);
            Assert.Empty(Debug.errors);

            // A profile file that cannot be read is rebuilt as a new one.
            EngineLoop.Quit();
            // Overwrites the saved profile with text that cannot be read as one.
            File.WriteAllText(Directory.GetFiles(folder, "*.mgs")[0], "not a profile");
            Player.Start(folder);
            Assert.True(Player.WaitForScene((int)SceneState.Home));
            Assert.Equal("300", Player.Label("Money"));
            Player.Click("ToMaps");
            Assert.True(Player.WaitForScene((int)SceneState.Maps));
            Assert.Empty(Debug.errors);
        }

        [Fact]
        public void EnergyDueWhileAwayIsRefilledOnTheNextStart()
        {
            Player.WaitForScene((int)SceneState.Home);
            GameManager.Instance.Profile.Model.Energy = 4;
            // The next point fell due 500 s ago: that point and one more period of 420 s.
            Utility.PlayerPrefsCenter.Instance.SaveString(Utility.PlayerPrefsKey.LastUseEnergy, DateTime.UtcNow.AddSeconds(-500).ToBinary().ToString());
            EngineLoop.Quit();

            Player.Start(folder);
            Player.WaitForScene((int)SceneState.Home);
            // Waiting 1.5 s gives the refill time to apply: 4 energy plus the two points that fell
            // due while away gives 6.
            EngineLoop.Run(1.5f);
            Assert.Equal("6", Player.Label("EnergyText"));
            // The next point is due two periods after the old due time: 340 s after the save, not 420 s from now.
            Assert.InRange(Support.Energy.EnergyManager.currentTimeToRefill, 300, 340);
            Assert.Empty(Debug.errors);
        }

        [Fact]
        public void OpenLevelLoadsLockedDoesNotAndNoEnergyOpensTheEnergyWindow()
        {
            Player.WaitForScene((int)SceneState.Home);
            Player.Click("ToMaps");
            Assert.True(Player.WaitForScene((int)SceneState.Maps));
            Player.Click("Stage1Level2");
            EngineLoop.Run(1);
            // Level 2 is still locked, so clicking it leaves the game on Maps.
            Assert.Equal((int)SceneState.Maps, Player.Scene);
            // Eight entries take energy from 8 down to 0, one point each. The runs are far shorter
            // than the 420 s refill period, so no point comes back during the loop.
            for (int energy = 7; energy >= 0; energy--)
            {
                Player.Click("Stage1Level1");
                Assert.True(Player.WaitForScene((int)SceneState.Level));
                EngineLoop.Run(0.5f);
                Assert.Equal(1, LevelBuilder.Instance.CurrentStage);
                Assert.Equal(1, LevelBuilder.Instance.CurrentLevel);
                Assert.Equal(energy, GameManager.Instance.Profile.Model.Energy);
                Player.Click("ToPause");
                Player.Click("ToMaps");
                Assert.True(Player.WaitForScene((int)SceneState.Maps));
            }
            Player.Click("Stage1Level1");
            EngineLoop.Run(1);
            // With energy at 0, the level does not load and the energy window opens instead.
            Assert.Equal((int)SceneState.Maps, Player.Scene);
            Assert.True(GameObject.Find("EnergyWindow").activeInHierarchy);
            Assert.Empty(Debug.errors);
        }
    }
}
