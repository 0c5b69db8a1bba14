/*
 * Drives the game's menus as a player would, through the Player and EngineLoop helpers, and checks
 * energy refills and potions, language, music and sound, settings, the zombie list and the
 * leaderboard. Each test starts the game on its own save folder and waits for Home, and Dispose
 * resets the engine loop and deletes that folder. Restart quits and starts again on the same
 * folder, which is how a test shows that a profile change or saved preference survives a new
 * launch. Checks read labels and active windows by object name, and each test ends by asserting
 * that nothing logged an error.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using InPlay.Manager;
using Manager;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Energy and potions, language, sound, settings, the zombie list and the leaderboard, played from the menus.
    public class MenuTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh folder and so a
        /// fresh save.
        /// </summary>
        readonly string folder = Player.NewFolder();

        /// <summary>
        /// Every test begins on the Home scene, after the first load has finished.
        /// </summary>
        public MenuTests() { Player.Start(folder); Player.WaitForScene((int)SceneState.Home); }

        public void Dispose()
        {
            // The loop is reset, then the folder is removed with everything in it.
            EngineLoop.Reset();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The next launch reads the same folder, so it sees what the previous run saved there.
        /// </summary>
        void Restart()
        {
            EngineLoop.Quit();
            Player.Start(folder);
            Player.WaitForScene((int)SceneState.Home);
        }

        /// <summary>
        /// The button's name is the assertion message, so a failed scene wait names the click that
        /// caused it.
        /// </summary>
        void GoTo(string button, SceneState scene) { Player.Click(button); Assert.True(Player.WaitForScene((int)scene), button); }

        // The click of a Button without the frames after it: a clip with no length ends (and its source goes) on the next frame.
        static void Press(string name) { GameObject.Find(name).GetComponent<UnityEngine.UI.Button>().onClick.Invoke(); }

        [Fact]
        public void EnergyComesBackWhileRunningAndAPotionRefillsItOrTheStoreIsOffered()
        {
            // Energy 6 with its last use stamped two seconds ahead: after the restart the
            // countdown shows 0:00 to 0:02 and energy soon becomes 7.
            GameManager.Instance.Profile.Model.Energy = 6;
            // The stamp is stored as the DateTime's binary form, written as a string.
            Utility.PlayerPrefsCenter.Instance.SaveString(Utility.PlayerPrefsKey.LastUseEnergy, DateTime.UtcNow.AddSeconds(2).ToBinary().ToString());
            Restart();
            Assert.Equal("6", Player.Label("EnergyText"));
            Assert.Matches(@"^0:0[0-2] to refill$", Player.Label("RefillTime"));
            Assert.True(Player.RunUntil(() => Player.Label("EnergyText") == "7"));
            // After a refill the countdown starts over, matched as 6 or 7 minutes since seconds
            // may tick away before the label is read.
            Assert.Matches(@"^[67]:\d\d to refill$", Player.Label("RefillTime"));
            Assert.Equal("7 Energy Left", Player.Label("EnergyStatus"));

            // Zero energy with one potion: the status asks for a refill, and the refill spends the
            // potion to fill energy to 8.
            GameManager.Instance.Profile.Model.Energy = 0;
            GameManager.Instance.Profile.Model.Potion = 1;
            Restart();
            Assert.Equal("REFILL NOW!", Player.Label("EnergyStatus"));
            // The header, hidden and shown again, still follows the refill.
            var header = GameObject.Find("Header");
            header.SetActive(false);
            header.SetActive(true);
            Player.Click("RefillEnergy");
            Assert.Equal("8", Player.Label("EnergyText"));
            Assert.Equal("0", Player.Label("PotionText"));
            Assert.Equal("ENERGY IS FULL", Player.Label("EnergyStatus"));
            Assert.Equal(0, GameManager.Instance.Profile.Model.Potion);

            // Full energy: the button takes no click. At 0 energy with no potion left, the potion store opens instead.
            Player.Click("RefillEnergy");
            // The click on full energy did nothing, so it did not open the store either.
            Assert.False(Player.Active("PotionWindow"));
            // The potion is already spent, so at zero energy the refill has nothing to use and
            // opens the store.
            GameManager.Instance.Profile.Model.Energy = 0;
            Restart();
            Player.Click("RefillEnergy");
            Assert.True(Player.Active("PotionWindow"));
            Assert.Equal("0", Player.Label("EnergyText"));
            Assert.Empty(Debug.errors);
        }

        [Fact]
        public void ChosenLanguageRetranslatesLabelsAndBuiltTextsIsKeptAndArabicPutsNumbersFirst()
        {
            // Next from English gives Indonesia; Previous goes back to English, then Spanish, then
            // Arabic, so the labels change with each step.
            Player.Click("ToOption");
            Assert.Equal("English", Player.Label("LanguageName"));
            Player.Click("NextLanguage");
            Assert.Equal("Indonesia", Player.Label("LanguageName"));
            Assert.Equal("Musik", Player.Label("MusicTitle"));
            Player.Click("PreviousLanguage");
            Player.Click("PreviousLanguage");
            Assert.Equal("Spanish", Player.Label("LanguageName"));
            Assert.Equal("Música", Player.Label("MusicTitle"));
            Player.Click("PreviousLanguage");
            Assert.Equal("Arabic", Player.Label("LanguageName"));
            Assert.Equal("الموسيقى", Player.Label("MusicTitle"));

            Player.Click("ToMaps");
            // The loading label in Arabic starts with the percentage and the dots, with the
            // localized text after them.
            Assert.True(Player.RunUntil(() => Regex.IsMatch(Player.Label("LoadingProgress"), @"^\d+% \.\.\.جار التحميل$")));
            Assert.True(Player.WaitForScene((int)SceneState.Maps));
            Assert.Equal("الطاقة ممتلئة", Player.Label("EnergyStatus"));

            // After the restart the language is still Arabic, so the choice was saved.
            Restart();
            Player.Click("ToOption");
            Assert.Equal("Arabic", Player.Label("LanguageName"));
            Assert.Equal("اللغة", Player.Label("LanguageTitle"));
            Assert.Empty(Debug.errors);
        }

        [Fact]
        public void MuteAndVolumeStepsChangeWhatPlaysAndEachSceneHasItsMusic()
        {
            // This same source is checked again after scene loads, so it lives on from scene to
            // scene.
            var music = GameObject.Find("Background Music").GetComponent<AudioSource>();
            Assert.Equal("MenuMusic", music.clip.name);
            Assert.True(music.isPlaying);
            Player.Click("ToOption");
            // Volume steps are 0.2 apart: step 2 gives 0.4 and, below, step 3 gives 0.6.
            Player.Click("MusicVolume2");
            Assert.Equal(0.4f, music.volume, 3);
            // Muting stops the music and unmuting plays it again, after which the volume reads
            // 0.2.
            Player.Click("MusicMode");
            Assert.False(music.isPlaying);
            Player.Click("MusicMode");
            Assert.True(music.isPlaying);
            Assert.Equal(0.2f, music.volume, 3);

            // With sound off, pressing a locked level makes no effect source at all.
            Player.Click("SoundMode");
            GoTo("ToMaps", SceneState.Maps);
            Press("Stage1Level2");
            Assert.Null(GameObject.Find("AudioSourceSvcAutoKill(Clone)"));
            GoTo("ToHome", SceneState.Home);
            Player.Click("ToOption");
            // Sound on again at step 3: the locked level's clip plays at 0.6.
            Player.Click("SoundVolume3");
            GoTo("ToMaps", SceneState.Maps);
            Press("Stage1Level2");
            var effect = GameObject.Find("AudioSourceSvcAutoKill(Clone)").GetComponent<AudioSource>();
            Assert.Equal("LevelLocked", effect.clip.name);
            Assert.Equal(0.6f, effect.volume, 3);

            // In the level the same source switches to the gameplay music and keeps the music
            // volume.
            GoTo("Stage1Level1", SceneState.Level);
            Assert.True(Player.RunUntil(() => music.clip.name == "GamePlayMusic1"));
            Assert.True(music.isPlaying);
            Assert.Equal(0.2f, music.volume, 3);
            Player.Click("ToPause");
            GoTo("ToHome", SceneState.Home);
            Assert.Equal("MenuMusic", music.clip.name);
            Assert.Empty(Debug.errors);
        }

        [Fact]
        public void SettingsKeepAutoShotOpenLinksShowCreditsAndQuit()
        {
            Player.Click("ToOption");
            // The shot mode starts as Manual and one click turns it to Auto.
            Assert.Equal("Manual", Player.Label("ShotMode"));
            Player.Click("ShotSetting");
            Assert.Equal("Auto", Player.Label("ShotMode"));
            // Both buttons open links, checked only by how the opened address starts or ends.
            Player.Click("RateUsButton");
            Assert.StartsWith("https://play.google.com/store/apps/details?id=", Application.openedURL);
            Player.Click("ToPrivacyPolicy");
            Assert.EndsWith("/privacy-policy/", Application.openedURL);
            // The credits replace the settings and scroll down on their own, leaving the top
            // position 1.
            Player.Click("ToCredit");
            Assert.False(Player.Active("Settings"));
            var credits = GameObject.Find("Credits").GetComponent<UnityEngine.UI.ScrollRect>();
            EngineLoop.Run(2.5f);
            Assert.True(credits.verticalNormalizedPosition < 1f);
            // Two touches: the scroll comes back once, at its own speed.
            Player.Click("Credits");
            Player.Click("Credits");
            EngineLoop.Run(2.5f);
            // Two seconds and a half after the touches, one more frame moves the scroll by 0.001,
            // to four decimals.
            float position = credits.verticalNormalizedPosition;
            EngineLoop.Frame();
            Assert.Equal(0.001f, position - credits.verticalNormalizedPosition, 4);

            // Escape opens the quit window and stops time; No closes it, restores time and
            // requests no quit.
            PlayerInput.Key(KeyCode.Escape);
            Assert.True(Player.Active("QuitWindow"));
            Assert.Equal(0f, Time.timeScale);
            Player.Click("QuitNo");
            Assert.False(Player.Active("QuitWindow"));
            Assert.Equal(1f, Time.timeScale);
            Assert.False(Application.quitRequested);

            // Energy 5, one potion and a refill due in 100 seconds give Reset something to undo.
            GameManager.Instance.Profile.Model.Energy = 5;
            GameManager.Instance.Profile.Model.Potion = 1;
            Utility.PlayerPrefsCenter.Instance.SaveString(Utility.PlayerPrefsKey.LastUseEnergy, DateTime.UtcNow.AddSeconds(100).ToBinary().ToString());
            Restart();
            Player.Click("ToOption");
            // Auto shot is still set after the restart, so the setting is saved.
            Assert.Equal("Auto", Player.Label("ShotMode"));
            // Reset restarts the profile, and the header follows.
            Player.Click("ResetButton");
            // After Reset the header shows full energy, three potions and no refill countdown.
            Assert.Equal("8", Player.Label("EnergyText"));
            Assert.Equal("3", Player.Label("PotionText"));
            Assert.False(Player.Active("TimeToRefill"));
            // Exit requests a quit, so the game is started again on the same folder.
            Player.Click("ExitButton");
            Assert.True(Application.quitRequested);
            Player.Start(folder);
            Player.WaitForScene((int)SceneState.Home);
            GoTo("ToZombieList", SceneState.ZombieList);
            // Escape opens the quit window from the zombie list too, and Yes requests the quit.
            PlayerInput.Key(KeyCode.Escape);
            Player.Click("QuitYes");
            Assert.True(Application.quitRequested);
            Assert.Empty(Debug.errors);
        }

        [Fact]
        public void ZombieKilledInAWonLevelUnlocksItsCardWithItsDetails()
        {
            // The level's EnemyWasDeath records kills from the relay and saves them when the referee reports a win.
            GoTo("ToMaps", SceneState.Maps);
            GoTo("Stage1Level1", SceneState.Level);
            // Kind 3 dies before the win report and kind 5 after it, so only kind 3 is saved.
            Player.Raise(typeof(InPlayRelay), "OnEnemyDeath", 3);
            Player.Raise(typeof(Referee), "GameWinReport");
            Player.Raise(typeof(InPlayRelay), "OnEnemyDeath", 5);
            Player.Click("ToPause");
            GoTo("ToHome", SceneState.Home);

            GoTo("ToZombieList", SceneState.ZombieList);
            // Before any card is chosen the details show the unknown name and the locked text.
            Assert.Equal(" ???? ", Player.Label("EnemyName"));
            Assert.Equal("You must kill it first", Player.Label("EnemyDetail"));
            Player.Click("Zombie3");
            Assert.Equal("Sakera", Player.Label("EnemyName"));
            Assert.Equal("Toughness : <color=brown>15</color> \nSpeed : <color=brown>Medium</color>\n\nRuns fast to the gate.", Player.Label("EnemyDetail"));
            // An unlocked card shows its picture in white and takes the selection mark from the
            // others.
            Assert.Equal(Color.white, GameObject.Find("Zombie3Image").GetComponent<UnityEngine.UI.Image>().color);
            Assert.True(GameObject.Find("Zombie3Selected").GetComponent<UnityEngine.UI.Image>().enabled);
            Assert.False(GameObject.Find("Zombie12Selected").GetComponent<UnityEngine.UI.Image>().enabled);
            // Killed, but the level was not won.
            Player.Click("Zombie5");
            Assert.Equal("You must kill it first", Player.Label("EnemyDetail"));
            Assert.Equal(Color.black, GameObject.Find("Zombie5Image").GetComponent<UnityEngine.UI.Image>().color);
            // With the details panel hidden while the cards start, the first card still puts its picture there.
            GoTo("ToHome", SceneState.Home);
            Player.Click("ToZombieList");
            // Waiting on the scene number alone lets the panel be hidden for one frame while the
            // cards start.
            Assert.True(Player.RunUntil(() => Player.Scene == (int)SceneState.ZombieList));
            var details = GameObject.Find("EnemyDetails");
            details.SetActive(false);
            EngineLoop.Frame();
            details.SetActive(true);
            // The first card is locked here, so the picture it puts in the panel is black.
            Assert.Equal(Color.black, GameObject.Find("EnemyPicture").GetComponent<UnityEngine.UI.Image>().color);
            Assert.Empty(Debug.errors);
        }

        [Fact]
        public void LeaderboardListsBestTimesOfOpenChaptersAndStatisticsCountGames()
        {
            var stages = GameManager.Instance.Profile.Stage;
            // Times are in seconds: 135 shows as 02:15 and 61 as 01:01, while stage 3's 70 stays
            // hidden since stage 3 is locked.
            stages.GetLevelProfile(1, 1).Time = 135;
            stages.GetLevelProfile(2, 3).Time = 61;
            stages.GetLevelProfile(3, 1).Time = 70;
            stages.GetStageProfile(2).Open = true;
            // Games played is the sum of these two counts: 2 won and 3 lost make 5.
            PlayerPrefs.SetInt("Win", 2);
            PlayerPrefs.SetInt("Lost", 3);
            Assert.False(Player.Active("LeaderBoard"));
            Player.Click("ToLeaderBoard");
            Assert.True(Player.Active("BestScore"));
            Assert.False(Player.Active("Statistic"));
            Assert.Equal("Stage 2", Player.Label("Chapter2Name"));
            Assert.Equal("Level 1", Player.Label("BestTime1Level"));
            Assert.Equal("02:15", Player.Label("BestTime1Time"));
            // Stage 1 level 2 has no time, so it shows the unknown placeholder.
            Assert.Equal(" ???? ", Player.Label("BestTime2Time"));
            Assert.False(GameObject.Find("Chapter2Lock").GetComponent<UnityEngine.UI.Image>().enabled);
            Assert.True(GameObject.Find("Chapter3Lock").GetComponent<UnityEngine.UI.Image>().enabled);

            // Choosing stage 2 fills the rows with its times: level 3 shows 01:01 and level 1 has
            // none.
            Player.Click("Chapter2");
            Assert.Equal(" ???? ", Player.Label("BestTime1Time"));
            Assert.Equal("01:01", Player.Label("BestTime3Time"));
            Assert.True(GameObject.Find("Chapter2Selected").GetComponent<UnityEngine.UI.Image>().enabled);
            // A locked chapter keeps the open one in view.
            Player.Click("Chapter3");
            Assert.Equal("01:01", Player.Label("BestTime3Time"));
            Assert.True(GameObject.Find("Chapter2Selected").GetComponent<UnityEngine.UI.Image>().enabled);

            // The statistics tab hides the best times and shows the game counts.
            Player.Click("StatisticButton");
            Assert.False(Player.Active("BestScore"));
            Assert.Equal("5", Player.Label("GamesPlayed"));
            Assert.Equal("2", Player.Label("GamesWon"));
            Assert.Equal("3", Player.Label("GamesLost"));
            Player.Click("BestScoreButton");
            Assert.True(Player.Active("BestScore"));
            // Closing hides the whole leaderboard, which was not shown before it was opened.
            Player.Click("CloseLeaderBoard");
            Assert.False(Player.Active("LeaderBoard"));
            Assert.Empty(Debug.errors);
        }
    }
}
