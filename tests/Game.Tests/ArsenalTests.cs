using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Character.EnemyNS;
using Character.EnemyNS.Interface;
using InPlay.GateNS;
using Manager;
using Support.BulletNS;
using Support.CollectableNS;
using Support.ExplosiveNS;
using Support.WeaponNS.AmmoNS;
using Support.ItemNS.Enum;
using Support.WeaponNS;
using UI.ShopNS;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
	// The weapon rack, the explosives, the defences and the noise meter in stage 1 level 1, played through the rack's slots.
	public class ArsenalTests : IDisposable
	{
		readonly string folder = Player.NewFolder();

		public ArsenalTests() { Player.Start(folder); Assert.True(Player.WaitForScene((int)SceneState.Home)); }

		public void Dispose()
		{
			EngineLoop.Reset();
			Directory.Delete(folder, true);
		}

		// What the shop sends to the profile when the player unlocks an item (sold ones through an in-app purchase) and buys
		// its ammo (free here).
		static void Shop(ItemName item, int total)
		{
			var model = GameManager.Instance.Profile.UserItem.GetByItemName(item);
			if (model.Sold) Player.Raise(typeof(InApp.InAppManager), "OnPurchaseEquipment", (int)item);
			else if (!model.Purchased) Raise("OnUpgradeUserItem", (int)item, 0);
			if (total > 0) Raise("OnBuyAmmoRequested", (int)item, 0, total);
		}

		static void Raise(string name, params object[] args) { Player.Raise(typeof(ItemStoreManager), name, args); }

		static Enemy[] Zombies
		{
			get { return Object.FindObjectsOfType<Enemy>().Where(e => e.gameObject.activeInHierarchy && e.HP > 0).ToArray(); }
		}

		// The first zombie that walks onto the screen, once it is there.
		static Enemy Walker(float x = 6f)
		{
			Assert.True(Player.Play(() => Zombies.Any(z => z.transform.position.x < x), 60));
			return Zombies.Where(z => z.transform.position.x < x).OrderBy(z => z.transform.position.x).First();
		}

		static float Hp(Enemy zombie) { return zombie.GetComponent<IEnemyHP>().CurrentHp; }

		static int Total(ItemName item) { return GameManager.Instance.Profile.UserItem.GetByItemName(item).Total; }

		static void Drag(string name, Vector3 at) { Assert.True(PlayerInput.Drag(name, at.x, at.y)); }

		static int Count(string name) { return Object.FindObjectsOfType<Transform>().Count(t => t.name == name && t.gameObject.activeInHierarchy); }

		static void Field(object target, string name, object value) { target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value); }

		// An electric trap's stats; it counts the zero-HP reports of its shocks.
		class Trap : IAccu
		{
			public int Reports;
			public float Damage { get { return 1f; } }
			public float Rate { get { return 0.5f; } }
			public float Range { get { return 1f; } }
			public float Duration { get { return 5f; } }
			public void OnZeroHP(int ID) { Reports++; }
		}

		[Fact]
		public void RackSwitchesTheGunKeepsItsAmmoAndTakesAWeaponGift()
		{
			Shop(ItemName.Shotgun, 30);
			Player.EnterLevel();
			Assert.Equal("12/0", Player.Label("AmmoText"));
			Assert.Equal("30", Player.Label("ShotgunAmmo"));
			// An MP5 gift with its ammo drops, flies to the rack and takes the empty slot.
			Player.Raise(typeof(InPlay.Manager.GiftManager), "OnLoadGift", (int)ItemName.MP5, 30, false);
			Assert.True(Player.Play(() => GameObject.Find("MP5Slot") != null, 15));
			Assert.True(GameManager.Instance.Profile.UserItem.GetByItemName(ItemName.MP5).Equiped);
			Assert.Equal("30", Player.Label("MP5Ammo"));
			Player.Click("ShotgunSlot");
			Assert.Equal("", Player.Label("ShotgunAmmo"));
			Assert.Equal("6/24", Player.Label("AmmoText"));
			var gun = GameObject.Find("Player(Clone)").GetComponent<TimerShotManager>();
			Assert.Equal(0.9f, gun.iWeapon.Stats.FireRate);
			var zombie = Walker();
			PlayerInput.Tap(zombie.HeadPos.x, zombie.HeadPos.y);
			Assert.Equal(5, Object.FindObjectsOfType<ShotgunBullet>().Length);
			Assert.Equal("5/24", Player.Label("AmmoText"));
			Assert.Equal(29, Total(ItemName.Shotgun));
			Player.Click("PistolSlot");
			Assert.Equal("29", Player.Label("ShotgunAmmo"));
			Assert.Equal("12/0", Player.Label("AmmoText"));
			Assert.Equal(0.4f, gun.iWeapon.Stats.FireRate);
			Player.Click("MP5Slot");
			Assert.Equal("30/0", Player.Label("AmmoText"));

			Assert.Empty(Debug.errors);
		}

		// A reload keeps the rounds left in the magazine; the gun still fires after its object is disabled and enabled
		// again; an ammo manager with no weapon selected yet lets the round end.
		[Fact]
		public void AReloadKeepsTheRoundsLeftAndTheGunFiresAfterAReenable()
		{
			Shop(ItemName.Shotgun, 30);
			Player.EnterLevel();
			Player.Click("ShotgunSlot");
			var gun = GameObject.Find("Player(Clone)");
			var shotgun = gun.GetComponent<TimerShotManager>().iWeapon;
			var ammo = new CurrentAmmoManager();
			ammo.OnChangeWeapon(shotgun);
			ammo.GetAmmo().ammoLeft = 5;
			ammo.OnReload(shotgun);
			Assert.Equal(new[] { 6, 23 }, new[] { ammo.GetAmmo().ammoLeft, ammo.GetAmmo().TotalAmmo });

			gun.SetActive(false);
			gun.SetActive(true);
			EngineLoop.Run(1f);
			var zombie = Walker();
			PlayerInput.Tap(zombie.HeadPos.x, zombie.HeadPos.y);
			Assert.Equal("5/24", Player.Label("AmmoText"));

			new CurrentAmmoManager();
			Player.Raise(typeof(InPlay.Manager.InPlayManager), "RoundOver");
			Assert.Empty(Debug.errors);
		}

		// A tip bullet's tip flies with it, so it reaches its target.
		[Fact]
		public void ATipBulletReachesItsTarget()
		{
			var bullet = new GameObject("TipBullet");
			var flight = new BulletReachTargetStraTip(Vector2.zero, new Vector2(2f, 0f), 10f, 0.2f);
			bool reached = false;
			for (int i = 0; i < 60 && !reached; i++) flight.Update(bullet.transform, at => reached = true);
			Assert.True(reached);
		}

		// A first unlock waits at the centre; a tap sends it to the rack once, at its collect speed (20 a second: 4 frames
		// after the tap it is 1.3 from the centre), and a second tap in flight changes nothing.
		[Fact]
		public void AnUnlockedItemIsCollectedOnce()
		{
			Player.EnterLevel();
			int collected = 0;
			UnlockedItem.OnCollect += () => collected++;
			Player.Raise(typeof(InPlay.Manager.GiftManager), "OnLoadGift", (int)ItemName.Shotgun, 0, true);
			var item = GameObject.Find("UnlockedItem(Clone)");
			Assert.True(Player.Play(() => item.GetComponent<Collider2D>().enabled, 5));
			PlayerInput.Tap(item.transform.position.x, item.transform.position.y);
			PlayerInput.Tap(item.transform.position.x, item.transform.position.y);
			Assert.InRange(item.transform.position.magnitude, 1.2f, 1.5f);
			Assert.True(Player.Play(() => !item.activeSelf, 5));
			EngineLoop.Run(6f);
			Assert.Equal(1, collected);
			Assert.Empty(Debug.errors);
		}

		// Defence gifts rebuild the allies or the support defences: each stays once, the spike too.
		[Fact]
		public void DefenceGiftsRebuildTheAlliesWithoutTouchingTheSpike()
		{
			Shop(ItemName.Spike, 0);
			Shop(ItemName.Hitman, 0);
			Player.EnterLevel();
			Player.Raise(typeof(InPlay.Manager.GiftManager), "OnLoadGift", (int)ItemName.FlameThrower, 0, false);
			Player.Raise(typeof(InPlay.Manager.GiftManager), "OnLoadGift", (int)ItemName.Hitman, 0, false);
			EngineLoop.Run(20f);
			Assert.Equal(new[] { 1, 1, 1 }, new[] { Count("HitMan(Clone)"), Count("Burner(Clone)"), Count("Spike(Clone)") });
			Assert.Empty(Debug.errors);
		}

		// A shocked zombie that dies is reported to the trap once by the check and once by the teardown, not every frame.
		[Fact]
		public void AShockedZombieThatDiesIsReportedOnce()
		{
			Player.EnterLevel();
			var zombie = Walker();
			var trap = new Trap();
			var shock = General.Pool.GameObjectUtil.Instance.Instantiate(Storage.ResourceCenter.Instance.AccusElectric, zombie.transform.position);
			shock.GetComponent<IAccuElectric>().Activated(zombie.transform, trap);
			zombie.GetComponent<IEnemyGetShotListener_External>().OnGetShot(10000f);
			EngineLoop.Run(0.5f);
			Assert.InRange(trap.Reports, 1, 2);
			Assert.Empty(Debug.errors);
		}

		// The picker test tool keeps the camera and layers that its scene gives it, in a copy as well.
		[Fact]
		public void APickerCopyFindsTheColliderUnderAScreenPoint()
		{
			var camera = new GameObject("Camera").AddComponent<Camera>();
			camera.transform.position = new Vector3(0f, 0f, -10f);
			var picker = new GameObject("Picker").AddComponent<Test.Select2d>();
			object mask = new LayerMask();
			Field(mask, "m_Mask", ~0);
			Field(picker, "camera", camera);
			Field(picker, "whatToHit", mask);
			var target = new GameObject("Target");
			target.AddComponent<CircleCollider2D>().radius = 0.5f;
			target.transform.position = new Vector3(3f, 1f, 0f);
			var copy = Object.Instantiate(picker.gameObject).GetComponent<Test.Select2d>();
			Assert.Same(target, copy.Get(camera.WorldToScreenPoint(target.transform.position)));
		}

		[Fact]
		public void ThrownAndDroppedExplosivesActOnTheZombiesInRangeAndCountDown()
		{
			foreach (var item in new[] { ItemName.Molotov, ItemName.Freeze, ItemName.AirStrike }) Shop(item, 3);
			Player.EnterLevel();
			Assert.Equal("3", Player.Label("FreezeCount"));

			var zombie = Walker();
			Drag("Freeze", zombie.transform.position);
			Assert.Equal("2", Player.Label("FreezeCount"));
			Assert.Equal(2, Total(ItemName.Freeze));
			Assert.True(Player.Play(() => GameObject.Find("Freeze(Clone)") == null, 3));
			float x = zombie.transform.position.x;
			EngineLoop.Run(1f);
			Assert.Equal(x, zombie.transform.position.x);

			float hp = Hp(zombie);
			Drag("Molotov", zombie.transform.position);
			Assert.True(Player.Play(() => Hp(zombie) < hp, 3));
			hp = Hp(zombie);
			Assert.True(Player.Play(() => Hp(zombie) < hp, 2));
			Assert.Equal(2, Total(ItemName.Molotov));

			zombie = Walker();
			hp = Hp(zombie);
			Drag("AirStrike", zombie.transform.position);
			Assert.True(Player.Play(() => Hp(zombie) < hp, 2));
			Assert.Equal("2", Player.Label("AirStrikeCount"));

			// A zombie killed by the grenade's blast counts as a kill.
			zombie = Walker();
			Assert.Equal(0f, GameObject.Find("LevelProgress").GetComponent<Image>().fillAmount);
			Drag("Grenade", zombie.transform.position);
			Assert.True(Player.Play(() => Hp(zombie) <= 0, 2));
			Assert.True(Player.Play(() => GameObject.Find("LevelProgress").GetComponent<Image>().fillAmount > 0f, 2));
			Assert.Equal("2", Player.Label("GrenadeCount"));
			Assert.Empty(Debug.errors);
		}

		[Fact]
		public void AcidRainHurtsTheZombiesAndTheBlackHoleSilencesShots()
		{
			Shop(ItemName.AcidRain, 3);
			Shop(ItemName.AntiNoisy, 3);
			Player.EnterLevel();
			var zombie = Walker();
			float hp = Hp(zombie);
			Drag("AcidRain", Vector3.zero);
			Assert.True(Player.Play(() => Hp(zombie) < hp, 3));
			Assert.Equal(2, Total(ItemName.AcidRain));

			// While the black hole lasts, shots make no noise.
			var bar = GameObject.Find("NoiseBar").GetComponent<Image>();
			Drag("AntiNoisy", Vector3.zero);
			EngineLoop.Run(0.5f);
			float fill = bar.fillAmount;
			zombie = Walker();
			PlayerInput.Tap(zombie.HeadPos.x, zombie.HeadPos.y);
			EngineLoop.Run(0.5f);
			Assert.Equal(fill, bar.fillAmount);
			Assert.Equal("2", Player.Label("AntiNoisyCount"));
			Assert.Empty(Debug.errors);
		}

		// Both act on the zombies (tag "Enemy") that enter their trigger zone: the trap shocks, the zone pushes back.
		[Fact]
		public void ElectricTrapShocksAndPushBackPushesTheZombiesAtTheGate()
		{
			Shop(ItemName.Electric, 3);
			Shop(ItemName.PushBack, 3);
			Player.EnterLevel();
			var zombie = Walker(-4f);
			EngineLoop.Run(0.5f);
			float hp = Hp(zombie);
			Drag("Electric", zombie.transform.position);
			Assert.True(Player.Play(() => Hp(zombie) < hp, 2));
			float x = zombie.transform.position.x;
			Drag("PushBack", zombie.transform.position);
			Assert.True(Player.Play(() => zombie.transform.position.x > x, 2));
			Assert.Equal("2", Player.Label("PushBackCount"));
			Assert.Empty(Debug.errors);
		}

		[Fact]
		public void AlliesFireByThemselvesAndTheWallRaisesTheGateHp()
		{
			Shop(ItemName.Hitman, 0);
			Shop(ItemName.FlameThrower, 0);
			Shop(ItemName.Wall, 0);
			Player.EnterLevel();
			Assert.Equal(120f, Gate.Instance.DefaultHealth);
			Assert.NotNull(GameObject.Find("HitMan(Clone)"));
			Assert.NotNull(GameObject.Find("Burner(Clone)"));
			// No tap: the allies' bullets kill zombies, which moves the level progress.
			Assert.True(Player.Play(() => Object.FindObjectsOfType<SmallBullet>().Length > 0, 20));
			Assert.True(Player.Play(() => GameObject.Find("LevelProgress").GetComponent<Image>().fillAmount > 0f, 20));
			Assert.Empty(Debug.errors);
		}

		[Fact]
		public void SpikesHurtTheZombiesThatReachThem()
		{
			Shop(ItemName.Spike, 0);
			Player.EnterLevel();
			Assert.NotNull(GameObject.Find("Spike(Clone)"));
			// No tap and no other defence: only the spike can hurt the zombies that reach it.
			Assert.True(Player.Play(() => Zombies.Any(z => Hp(z) < z.HP), 90));
			Assert.Empty(Debug.errors);
		}

		// Shotgun pellets make 4 noise each (20 a shot) against the stage's 150; a full meter brings the king.
		[Fact]
		public void ShotsAndExplosionsFillTheNoiseMeterUntilTheKingComes()
		{
			Shop(ItemName.Shotgun, 60);
			Player.EnterLevel();
			var bar = GameObject.Find("NoiseBar").GetComponent<Image>();
			Assert.Equal(1f, bar.fillAmount);
			var zombie = Walker();
			Drag("Grenade", zombie.transform.position);
			Assert.True(Player.Play(() => bar.fillAmount < 1f, 1));
			float fill = bar.fillAmount;
			Player.Click("ShotgunSlot");
			Assert.True(Player.Play(() =>
			{
				if (Zombies.Length > 0) PlayerInput.Tap(Zombies[0].HeadPos.x, Zombies[0].HeadPos.y);
				return Zombies.Any(z => z.Name == "ZombieMinerKing");
			}, 30));
			Assert.True(fill > 0.9f);
			Assert.Empty(Debug.errors);
		}

	}
}
