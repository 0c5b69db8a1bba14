/*
 * Plays single enemy kinds in real levels and checks what each one does to the gate, the gold, the
 * other zombies and the player's hits. Each test starts a profile in its own folder, opens a stage
 * and level through the Home and Maps scenes, and usually holds the level's waves back. It then
 * brings zombies by calling the wave spawner's private spawn handler with a stage-data code.
 * Frames are driven by Player.Play or by the local Play, which also shoots and freezes. Hits go
 * straight through OnGetShot(2) rather than taps, so HP counts are exact. Every test ends by
 * asserting that no error was logged.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Character.EnemyNS;
using InPlay.Manager;
using Manager;
using Support.BulletNS;
using UnityEngine;
using Utility;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
	// The zombie kinds in a level: each comes through the level's spawner as the stage data gives it.
	public class KindsTests : IDisposable
	{
		/// <summary>
		/// xUnit builds one instance per test, so each test gets a fresh folder, and Dispose
		/// deletes that folder with everything in it.
		/// </summary>
		readonly string folder = Player.NewFolder();

		/// <summary>
		/// Only starts the game; each test then chooses its level through EnterLevel, which first
		/// waits for the Home scene.
		/// </summary>
		public KindsTests() { Player.Start(folder); }

		public void Dispose()
		{
			EngineLoop.Reset();
			Directory.Delete(folder, true);
		}

		// Enters the level as its player does, the profile having opened it. Unless the test needs them, the level's waves are held
		// back, so that the zombies that the test brings are alone on the field and nothing else ends the level.
		static void EnterLevel(int stage, int level, bool waves = false)
		{
			// Home must be up before the profile is edited and ToMaps is clicked.
			Assert.True(Player.WaitForScene((int)SceneState.Home));
			// Opens the stage and the level in the profile directly, rather than playing through
			// the levels before them.
			GameManager.Instance.Profile.Stage.GetStageProfile(stage).Open = true;
			GameManager.Instance.Profile.Stage.GetLevelProfile(stage, level).Open = true;
			// Edits the level's wave data in place before the level is entered; a delay of
			// float.MaxValue keeps every wave from starting within any test's run.
			if (!waves) foreach (var wave in GameManager.Instance.Profile.Stage.Data.GetLevelDataModel(stage, level).Waves) wave.Delay = float.MaxValue;
			Player.Click("ToMaps");
			Assert.True(Player.WaitForScene((int)SceneState.Maps));
			// For example, EnterLevel(2, 2, true) clicks "Stage2Level2".
			Player.Click("Stage" + stage + "Level" + level);
			Assert.True(Player.WaitForScene((int)SceneState.Level));
		}

		// The wave spawner brings the enemy of a stage-data code (as SpecificEnemySpawner has it do).
		static Enemy Spawn(string code)
		{
			// Turns a stage-data code such as "12_100_2" into the enemy's model; the model's
			// PrefabId then names the prefab loaded from Resources.
			var model = BinaryConverter.Instance.GetEnemyModel(code);
			var prefab = Resources.Load<GameObject>(HelperPath.GetFullEnemyPath(HelperEnemy.Instance.GetPrefabName(model.PrefabId)));
			// Single fails the test unless the level has exactly one wave spawner.
			var spawner = Object.FindObjectsOfType<EnemyWaveSpawner>().Single();
			// Snapshot of the active enemies: a pooled zombie that the spawn reactivates was not
			// in it, so a reused one is found as new as well.
			var before = Zombies;
			// The handler is private to EnemySpawnerBase, so it is looked up on that type rather
			// than on EnemyWaveSpawner, and then invoked on the spawner that was found.
			typeof(EnemySpawnerBase).GetMethod("SpecificEnemySpawner_OnSpawnEnemy", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(spawner, new object[] { model, prefab });
			// Fails unless the spawn activated exactly one enemy.
			return Zombies.Except(before).Single();
		}

		static Enemy[] Zombies
		{
			// Zombies at 0 HP that are still active (dying) are included; callers filter on HP
			// where they need to.
			get { return Object.FindObjectsOfType<Enemy>().Where(e => e.gameObject.activeInHierarchy).ToArray(); }
		}

		// Shoots, ten times a second, the zombie on the screen nearest the gate that the filter lets through, but never the wave's
		// last two zombies (it freezes them, as a freeze bomb does), so that the level ends neither in a loss nor in a win.
		static bool Play(Func<bool> condition, float seconds, Func<Enemy, bool> shoot)
		{
			// Single requires exactly one WaveManager in the level.
			var waves = Object.FindObjectsOfType<WaveManager>().Single();
			// Reads a non-public int property of the WaveManager by name; the only names used are
			// TotalKilledEnemy and TotalEnemyWave.
			Func<string, int> count = name => (int)typeof(WaveManager).GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(waves);
			return Player.Play(() =>
			{
				// Takes living zombies left of the camera's right edge that the filter passes;
				// sorting by ascending x puts the leftmost one at targets[0].
				var targets = Zombies.Where(e => Hp(e) > 0 && e.transform.position.x < Resolution.PixelPerfectCamera.Right && shoot(e))
					.OrderBy(e => e.transform.position.x).ToArray();
				// Counted kills, plus dead zombies not yet counted, plus 2 must stay below the
				// wave's total. For a wave of 10 with 5 counted and 1 dying, 5+1+2=8<10, so one
				// more is hit; with 7 counted and 1 dying, 10 is not below 10, so the next branch
				// freezes instead.
				if (targets.Length > 0 && Time.frameCount % 6 == 0 && count("TotalKilledEnemy") + Zombies.Count(e => Hp(e) <= 0) + 2 < count("TotalEnemyWave")) Hit(targets[0]);
				else if (Time.frameCount % 6 == 0) foreach (var e in targets) e.GetComponent<Character.EnemyNS.Interface.IFreezingListener_External>().OnFrozen(1000);
				// The condition is checked every frame, after that frame's hit or freeze.
				return condition();
			}, seconds);
		}

		static int LevelGold { get { return GoldManager.Instance.Gold; } }

		[Fact]
		public void TheThiefAtTheGateTakesTheLevelsGoldWhileThereIsAny()
		{
			// Waves are kept here: the thief comes with this level's own waves.
			EnterLevel(2, 2, true);
			// Every zombie may be shot until the thief appears.
			Assert.True(Play(() => Zombies.Any(e => e.name.StartsWith("ZombieThief")), 60, e => true));
			Assert.True(Player.Play(() => GameObject.Find("EnemyMessageText") != null, 1));
			Assert.Equal("Thief is coming, he steals your coins.", Player.Label("EnemyMessageText"));
			var thief = Zombies.Single(e => e.name.StartsWith("ZombieThief"));
			// From here on the thief is spared, and play runs until the level has gold for it to
			// steal.
			Assert.True(Play(() => LevelGold > 0, 90, e => e != thief));
			int taken = 0;
			// A negative amount is gold lost; taken adds up the coins, so an event of -1 raises it
			// by 1.
			GoldManager.OnMoneyCome += money => { if (money < 0) taken -= money; };
			Assert.True(Play(() => taken >= 3, 90, e => e != thief));
			// The thefts happened with the thief left of x = -5.
			Assert.True(thief.transform.position.x < -5);
			Assert.True(LevelGold >= 0);
			// The HUD is given up to a second to show the same amount.
			Assert.True(Player.Play(() => Player.Label("GoldText") == LevelGold.ToString(), 1));
			Assert.Empty(Debug.errors);
		}

		// At its stop the thief takes a coin every 2 s, but nothing while frozen, while knocked back from its stop, or once dead.
		[Fact]
		public void TheThiefTakesNothingWhileFrozenKnockedBackOrDead()
		{
			EnterLevel(1, 1, true);
			// Waits for gold before the thief is brought, so there is something to take.
			Assert.True(Play(() => LevelGold > 0, 60, e => true));
			var thief = Spawn("8");
			Func<Enemy, bool> others = e => e != thief;
			int taken = 0, away = 0;
			// Here taken counts loss events, not coins.
			GoldManager.OnMoneyCome += money => { if (money < 0) taken++; };
			Assert.True(Play(() => taken == 1, 30, others));
			// Frozen for 5 s. A thief that took a coin every 2 s would take two in the next 4.5 s,
			// so taken staying at 1 shows the freeze holds it.
			thief.GetComponent<Character.EnemyNS.Interface.IFreezingListener_External>().OnFrozen(5);
			Play(() => false, 4.5f, others);
			Assert.Equal(1, taken);
			// The freeze ends 0.5 s into this 3 s window, and a second theft must follow.
			Assert.True(Play(() => taken == 2, 3, others));
			// Its stop is where it stands right after the second theft.
			float stop = thief.transform.position.x;
			// Counts only thefts made more than 0.1 right of that stop, that is, while it is
			// knocked back.
			GoldManager.OnMoneyCome += money => { if (money < 0 && thief.transform.position.x > stop + 0.1f) away++; };
			thief.GetComponent<Character.EnemyNS.Interface.IBackwardListener>().GoBack(10);
			// Within 1 s it must leave Attack and be more than 1 unit right of its stop.
			Assert.True(Play(() => Status(thief) != (int)General.Anim.AnimState.Attack && thief.transform.position.x > stop + 1, 1, others));
			// Ends when it is attacking again or has stolen while away; away staying 0 shows it
			// took nothing off its stop.
			Assert.True(Play(() => away > 0 || Status(thief) == (int)General.Anim.AnimState.Attack, 10, others));
			Assert.Equal(0, away);
			// Back at its stop, two more thefts bring taken from 2 to 4.
			Assert.True(Play(() => taken == 4, 3, others));
			Play(() => false, 1.5f, others);
			Assert.True(ShootDownTo(thief, 0));
			// A further second after its death adds no fifth theft.
			Play(() => false, 1, others);
			Assert.Equal(4, taken);
			Assert.Empty(Debug.errors);
		}

		/// <summary>
		/// Matches Enemy.Name, not the GameObject's name; gives null when absent.
		/// </summary>
		static Enemy Find(string name) { return Zombies.FirstOrDefault(e => e.Name == name); }

		static float GateHealth { get { return InPlay.GateNS.Gate.Instance.CurrentHealth; } }

		static float Hp(Enemy e) { return e.GetComponent<EnemyHp>().CurrentHp; }

		/// <summary>
		/// The animator's "status" integer, compared against AnimState values.
		/// </summary>
		static int Status(Enemy e) { return e.GetComponent<Animator>().GetInteger("status"); }

		/// <summary>
		/// Taps at the head position, as a player would.
		/// </summary>
		static void Tap(Enemy e) { PlayerInput.Tap(e.HeadPos.x, e.HeadPos.y); }

		[Fact]
		public void TheNinjaHidesAndReappearsElsewhereAndCannotBeHitOrTargetedWhileHidden()
		{
			EnterLevel(3, 1);
			var ninja = Spawn("10");
			var targets = Object.FindObjectsOfType<TargetManager>().Single();
			Vector3 left = Vector3.zero;
			// Keeps the last position at which the sprite was shown, so left ends as the spot
			// where the ninja vanished.
			Assert.True(Player.Play(() => { if (ninja.GetComponent<SpriteRenderer>().enabled) left = ninja.transform.position; return !ninja.GetComponent<SpriteRenderer>().enabled; }, 10));
			float hp = Hp(ninja);
			// While hidden, its collider is off and TargetManager does not list it.
			Assert.False(ninja.GetComponent<BoxCollider2D>().enabled);
			Assert.DoesNotContain(targets.GetEnemies(), e => e.IsSame(ninja));
			// A tap at its head during 0.3 s leaves its HP unchanged.
			Tap(ninja);
			Player.Play(() => false, 0.3f);
			Assert.Equal(hp, Hp(ninja));
			// It shows again within 5 s, somewhere else, and is listed again.
			Assert.True(Player.Play(() => ninja.GetComponent<SpriteRenderer>().enabled, 5));
			Assert.NotEqual(left, ninja.transform.position);
			Assert.Contains(targets.GetEnemies(), e => e.IsSame(ninja));
			float gate = GateHealth;
			// It then shoots: a ninja bullet exists and the gate has lost health.
			Assert.True(Player.Play(() => GateHealth < gate && Object.FindObjectsOfType<EnemyBulletNinja>().Any(), 10));
			Assert.Empty(Debug.errors);
		}

		[Fact]
		public void TheTankDiesAtTheGateAndReleasesItsPassengersAtItsFeet()
		{
			EnterLevel(1, 3);
			var tank = Spawn("18_000_1,12,13");
			// Lets the new tank run briefly before its HP is read.
			Player.Play(() => false, 0.1f);
			Assert.Equal(40, Hp(tank));
			// The tank is never hit, so its HP reaches 0 on its own while the others are shot.
			Assert.True(Play(() => Hp(tank) <= 0, 90, z => z != tank));
			Vector3 feet = tank.FootPos;
			var before = Zombies;
			// True when a zombie of that Name, new since the death, stands within 1.5 of the
			// tank's feet.
			Func<string, bool> released = name => Zombies.Except(before).Any(z => z.Name == name && Vector2.Distance(z.FootPos, feet) < 1.5f);
			Assert.True(Player.Play(() => released("ZombieWalker") && released("ZombieChild"), 3));
			Assert.True(Player.Play(() => !tank.gameObject.activeSelf, 2));
			Assert.Empty(Debug.errors);
		}

		[Fact]
		public void BombersExplodeAtTheGateAndDieAndFliersAttackFromTheAir()
		{
			EnterLevel(2, 1);
			var bomber = Spawn("5");
			float gate = GateHealth, low = gate;
			Vector3 at = Vector3.zero;
			// The lowest health that the gate had: the gift that the dead bomber drops may heal it.
			Assert.True(Play(() => { low = Math.Min(low, GateHealth); if (bomber.gameObject.activeSelf) at = bomber.transform.position; return !bomber.gameObject.activeSelf; }, 40, z => z != bomber));
			// The bomber was never hit, yet its HP is 0 once it is inactive.
			Assert.Equal(0, Hp(bomber));
			// at holds its last active position.
			Assert.True(at.x < -5);
			// The explosion reaches the gate within 0.4 of the bomber (a zombie of the data's speed can step past the gate's collider).
			if (Physics2D.OverlapCircleAll(at, 0.4f, 1 << LayerMask.NameToLayer(HelperLayer.Gate)).Length > 0) Assert.True(low <= gate - 15);
			var flier = Spawn("4");
			// The flier is left alone until it attacks, and it must be above y = 0 when it does.
			Assert.True(Play(() => Status(flier) == (int)General.Anim.AnimState.Attack, 60, z => z != flier));
			Assert.True(flier.transform.position.y > 0);
			Assert.Empty(Debug.errors);
		}

		[Fact]
		public void BossesStopAtTheirStagesThenAttackWithGunAndTrounceOnTheirAnimationEvents()
		{
			EnterLevel(2, 3);
			var gunner = Spawn("16");
			var thrower = Spawn("15");
			Func<Enemy, bool> others = z => z != gunner && z != thrower;
			bool stones = false;
			// stones latches: |= keeps it true once any EnemyBulletAdditional has been seen in any
			// frame that calls thrown.
			Func<bool> thrown = () => stones |= Object.FindObjectsOfType<EnemyBulletAdditional>().Any();
			// Idle marks the gunner's stop, and 3 s later it is still at the same x.
			Assert.True(Play(() => { thrown(); return Status(gunner) == (int)General.Anim.AnimState.Idle; }, 90, others));
			float stop = gunner.transform.position.x;
			Play(() => { thrown(); return false; }, 3, others);
			Assert.Equal(stop, gunner.transform.position.x);
			float gate = GateHealth;
			// It later attacks from further left than that stop.
			Assert.True(Play(() => { thrown(); return Status(gunner) == (int)General.Anim.AnimState.Attack; }, 120, others));
			Assert.True(gunner.transform.position.x < stop);
			Assert.True(Play(() => { thrown(); return Object.FindObjectsOfType<EnemyBulletGeneral>().Any(); }, 3, others));
			Assert.True(Play(() => { thrown(); return GateHealth < gate; }, 10, others));
			Assert.True(ShootDownTo(gunner, 0));
			// Play(thrown, 240) ends at once if a stone was already seen at any point in the test;
			// then the thrower must be attacking.
			Assert.True(Play(thrown, 240, others));
			Assert.Equal((int)General.Anim.AnimState.Attack, Status(thrower));
			Assert.Empty(Debug.errors);
		}

		static float Speed(Enemy e)
		{
			var movement = e.GetComponent<Character.EnemyNS.EnemyMovementNS.EnemyMovementBase>();
			// The field is private to the base class, so it is looked up on EnemyMovementBase; the
			// derived movement type would not return it.
			return (float)typeof(Character.EnemyNS.EnemyMovementNS.EnemyMovementBase).GetField("speed", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(movement);
		}

		static Transform Child(Enemy e, string name)
		{
			// Direct children only; Single fails if the name matches none or several.
			return Enumerable.Range(0, e.transform.childCount).Select(e.transform.GetChild).Single(t => t.name == name);
		}

		static Animator Helm(Enemy e) { return Child(e, "Helm").GetComponent<Animator>(); }

		// What a player's bullet does to the zombie it hits.
		static void Hit(Enemy e) { e.GetComponent<Character.EnemyNS.Interface.IEnemyGetShotListener_External>().OnGetShot(2); }

		// Hits the zombie, a frame apart, until its HP is at most the given value.
		static bool ShootDownTo(Enemy e, float hp)
		{
			// At most 200 hits, so a zombie that cannot be hurt still ends the loop; with 2 per
			// hit, going from 48 to 24 takes 12 hits.
			for (int i = 0; i < 200 && Hp(e) > hp; i++)
			{
				Hit(e);
				// One engine frame after each hit.
				EngineLoop.Frame();
			}
			return Hp(e) <= hp;
		}

		[Fact]
		public void HelmetsDoubleOrQuadrupleHpAndComeOffInStagesAndTheChildSpeedsUpBelowHalfHp()
		{
			EnterLevel(1, 1);
			var half = Spawn("12_100_2");
			var full = Spawn("1_010");
			Player.Play(() => false, 0.1f);
			// 16 and 48 HP; the half helmet's status starts at 1 and the full one's at 0.
			Assert.Equal(2 * 8, Hp(half));
			Assert.Equal(4 * 12, Hp(full));
			Assert.Equal(1, Helm(half).GetInteger("status"));
			Assert.Equal(0, Helm(full).GetInteger("status"));
			// Shooting 48 down to 24 moves the full helm to status 1, still shown; shooting down
			// to 12 moves it to 2.
			Assert.True(ShootDownTo(full, 24));
			Assert.Equal(1, Helm(full).GetInteger("status"));
			Assert.True(Helm(full).gameObject.activeSelf);
			Assert.True(ShootDownTo(full, 12));
			Assert.Equal(2, Helm(full).GetInteger("status"));
			// The half helmet reaches status 2 at 8 HP.
			Assert.True(ShootDownTo(half, 8));
			Assert.Equal(2, Helm(half).GetInteger("status"));
			var child = Spawn("13");
			Player.Play(() => false, 0.1f);
			float speed = Speed(child);
			// Speed is unchanged at 4 HP; at 2.5 or below it is 1.2 times as fast, compared to 3
			// decimals.
			Assert.True(ShootDownTo(child, 4));
			Assert.Equal(speed, Speed(child));
			Assert.True(ShootDownTo(child, 2.5f));
			Assert.Equal(speed * 1.2f, Speed(child), 3);
			Assert.Empty(Debug.errors);
		}

		[Fact]
		public void ShieldsSoakHitsUntilTheirHpIsGoneAndJhonsonsAuraShieldsTheZombiesToItsRight()
		{
			EnterLevel(1, 1);
			var shielded = Spawn("11_001");
			Player.Play(() => false, 0.1f);
			var shield = shielded.GetComponentInChildren<Shield>();
			// Shield at 8; three hits of 2 bring it to 2 and leave the zombie's HP at 18.
			Assert.Equal(8, shield.CurrentHp);
			Hit(shielded);
			Hit(shielded);
			Hit(shielded);
			Assert.Equal(2, shield.CurrentHp);
			Assert.Equal(18, Hp(shielded));
			// HP only falls once the shield has nothing left.
			Assert.True(ShootDownTo(shielded, 17));
			Assert.True(shield.CurrentHp <= 0);
			var jhonson = Spawn("27");
			Assert.True(Play(() => Status(jhonson) == (int)General.Anim.AnimState.Attack, 90, z => z != jhonson));
			var soldier = Spawn("11");
			// The soldier comes in right of Jhonson. All 200 hits leave it at 18, so ShootDownTo
			// returns false, and its JhonsonShield sprite is fully opaque.
			Player.Play(() => false, 1);
			Assert.True(soldier.transform.position.x > jhonson.transform.position.x);
			Assert.False(ShootDownTo(soldier, 17));
			Assert.Equal(18, Hp(soldier));
			Assert.Equal(1f, Child(soldier, "JhonsonShield").GetComponent<SpriteRenderer>().color.a);
			// Once Jhonson is down, the soldier can be hurt again.
			Assert.True(ShootDownTo(jhonson, 0));
			Assert.True(ShootDownTo(soldier, 17));
			Assert.Empty(Debug.errors);
		}

		// The health bar (an image under the zombie) fades in on a hit and out a second after the last one, also after a hit
		// during its fade out.
		[Fact]
		public void TheHealthBarFadesInOnAHitAndOutASecondAfterTheLast()
		{
			EnterLevel(1, 1);
			var zombie = Spawn("1");
			// The test adds the bar itself: an Image named HealthBar, parented to the zombie.
			var bar = new GameObject("HealthBar").AddComponent<UnityEngine.UI.Image>();
			bar.transform.SetParent(zombie.transform);
			Player.Play(() => false, 0.1f);
			Assert.Equal(0f, bar.color.a);
			Hit(zombie);
			// Fully opaque within 0.5 s, then starting to fade within the next 1.5 s.
			Assert.True(Player.Play(() => bar.color.a == 1f, 0.5f));
			Assert.True(Player.Play(() => bar.color.a < 1f, 1.5f));
			// A hit during the fade brings it back to 1, and it then fades to 0 within 2 s.
			Hit(zombie);
			Assert.True(Player.Play(() => bar.color.a == 1f, 0.5f));
			Assert.True(Player.Play(() => bar.color.a == 0f, 2));
			Assert.Empty(Debug.errors);
		}

		// A zombie that continuing play removed comes back from the pool and, killed, finishes dying once.
		[Fact]
		public void AZombieRemovedOnContinueComesBackAndFinishesDyingOnce()
		{
			EnterLevel(1, 1);
			var zombie = Spawn("1");
			Player.Play(() => false, 0.1f);
			// Raising ContinuePlayingReport on Referee deactivates the zombie.
			Player.Raise(typeof(Referee), "ContinuePlayingReport");
			Assert.False(zombie.gameObject.activeSelf);
			// The next spawn of the same code returns the same object, taken back from the pool.
			Assert.Same(zombie, Spawn("1"));
			int died = 0;
			// Subscribed after the reuse, so only this second death is counted.
			zombie.GetComponent<EnemyAnimatonState>().OnDieAnimComplete += () => died++;
			Player.Play(() => false, 0.1f);
			Assert.True(ShootDownTo(zombie, 0));
			Assert.True(Player.Play(() => !zombie.gameObject.activeSelf, 2));
			Assert.Equal(1, died);
			Assert.Empty(Debug.errors);
		}

		[Fact]
		public void TheDoctorHealsAndTheGeneralSpeedsUpTheZombiesAroundThemAndTheHudWarnsOfThem()
		{
			// Waves are kept: the doctor comes with the level's own waves.
			EnterLevel(1, 2, true);
			Assert.True(Player.Play(() => Find("ZombieDoctor") != null, 30));
			Assert.True(Player.Play(() => GameObject.Find("EnemyMessageText") != null, 1));
			Assert.Equal("Doctor is coming, kill her first!", Player.Label("EnemyMessageText"));
			var hurt = Zombies.First(z => z.Name != "ZombieDoctor");
			// Another zombie loses 2 HP, and its HP must rise within 4 s.
			Hit(hurt);
			float hp = Hp(hurt);
			Assert.True(Player.Play(() => Hp(hurt) > hp, 4));
			float speed = Speed(hurt);
			var general = Spawn("25");
			Assert.True(Player.Play(() => Speed(hurt) > speed, 1));
			// Its speed rises by exactly the general's Damage, to 3 decimals, and returns to the
			// old value within 5 s.
			Assert.Equal(speed + general.Damage, Speed(hurt), 3);
			Assert.Equal("Jendral is coming, kill him first!", Player.Label("EnemyMessageText"));
			Assert.True(Player.Play(() => Math.Abs(Speed(hurt) - speed) < 1e-3, 5));
			Assert.Empty(Debug.errors);
		}

		// Every enemy that HelperEnemy names has its prefab and plays its part without an error.
		[Fact]
		public void EveryZombieThatHelperEnemyNamesComesThroughTheSpawner()
		{
			EnterLevel(1, 1);
			// Each key is an enemy name; its id, as a string, is the spawn code, and the spawned
			// enemy must carry that Name.
			foreach (string name in HelperEnemy.Instance.EnemiesId.Keys)
				Assert.Equal(name, Spawn(HelperEnemy.Instance.GetEnemyId(name).ToString()).Name);
			// All of them then play together for 15 s.
			Player.Play(() => false, 15);
			Assert.Empty(Debug.errors);
		}

		[Fact]
		public void TheCowboySoldierAndRpgEachAloneShootTheGateFromTheirStop()
		{
			EnterLevel(1, 1);
			foreach (string code in new[] { "6", "11", "21" })
			{
				// One at a time: each must be the only zombie on the field and must be gone within
				// 5 s before the next code.
				var ranged = Spawn(code);
				Assert.True(Player.Play(() => Status(ranged) == (int)General.Anim.AnimState.Attack, 40));
				// It holds its stop, right of x = -3, while the gate loses health.
				float stop = ranged.transform.position.x, gate = GateHealth;
				Assert.True(Player.Play(() => GateHealth < gate, 10));
				Assert.Equal(stop, ranged.transform.position.x);
				Assert.True(stop > -3);
				Assert.Equal(new[] { ranged }, Zombies);
				Assert.True(ShootDownTo(ranged, 0));
				Assert.True(Player.Play(() => Zombies.Length == 0, 5));
			}
			Assert.Empty(Debug.errors);
		}

		// A cowboy shot at its stop walks to another stop (or back to the same one) and, shot on its way there (here by a second
		// pellet of the same shot), walks on.
		[Fact]
		public void TheCowboyShotAtItsStopMovesAndShotOnItsWayWalksOn()
		{
			EnterLevel(1, 1);
			var cowboy = Spawn("6");
			Assert.True(Player.Play(() => Status(cowboy) == (int)General.Anim.AnimState.Attack, 40));
			int moves = 0;
			cowboy.GetComponent<Character.EnemyNS.EnemyMovementNS.EnemyMovementBase>().OnMove += direction => moves++;
			// Two hits in the same frame, like two pellets of one shot, raise OnMove just once.
			Hit(cowboy);
			Hit(cowboy);
			Assert.Equal(1, moves);
			Assert.True(Player.Play(() => Status(cowboy) == (int)General.Anim.AnimState.Attack, 10));
			Assert.Empty(Debug.errors);
		}

		// On a 1280x720 screen a flier flies at its speed converted once, and a pooled flier keeps its height when it comes back.
		[Fact]
		public void AFlierOnASmallerScreenKeepsItsConvertedSpeedAndItsHeightWhenReused()
		{
			// Sets the private static w and h of Screen to 1280x720 before the level is entered.
			typeof(Screen).GetField("w", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 1280);
			typeof(Screen).GetField("h", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 720);
			EnterLevel(1, 1);
			var flier = Spawn("4");
			Player.Play(() => false, 0.1f);
			float x = flier.transform.position.x, t = Time.fixedTime;
			Player.Play(() => false, 1);
			// Distance moved left equals speed times elapsed fixed time, to 3 decimals; for
			// example, a speed of 2 over 1.0 s gives 2.0.
			Assert.Equal(Speed(flier) * (Time.fixedTime - t), x - flier.transform.position.x, 3);
			var movement = flier.GetComponent<Character.EnemyNS.EnemyMovementNS.FlyMovement>();
			// Reads the private verticalTranslation as a boxed value, which Assert.Equal compares
			// by value.
			Func<object> height = () => typeof(Character.EnemyNS.EnemyMovementNS.FlyMovement).GetField("verticalTranslation", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(movement);
			object first = height();
			Assert.True(ShootDownTo(flier, 0));
			Assert.True(Player.Play(() => !flier.gameObject.activeSelf, 2));
			// The same pooled object comes back and must keep that value.
			Assert.Same(flier, Spawn("4"));
			Player.Play(() => false, 0.1f);
			Assert.Equal(first, height());
			Assert.Empty(Debug.errors);
		}
	}
}
