using System;
using System.IO;
using System.Linq;
using Character.EnemyNS;
using InPlay.GateNS;
using Manager;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
	// The level's actors as a player meets them: zombies that walk to the gate and attack it, the gun that a tap fires, drops.
	public class ActorTests : IDisposable
	{
		readonly string folder = Player.NewFolder();

		public ActorTests()
		{
			Player.Start(folder);
			Player.EnterLevel();
		}

		public void Dispose()
		{
			EngineLoop.Reset();
			Directory.Delete(folder, true);
		}

		static Enemy[] Zombies { get { return Object.FindObjectsOfType<Enemy>().Where(e => e.gameObject.activeInHierarchy).ToArray(); } }

		static float Hp(Enemy zombie) { return zombie.GetComponent<EnemyHp>().CurrentHp; }

		static int Status(Enemy zombie) { return zombie.GetComponent<Animator>().GetInteger("status"); }

		static bool Attacking(Enemy zombie) { return Status(zombie) == (int)General.Anim.AnimState.Attack; }

		// Taps at the zombie's head, as the host's show prints it.
		static void Shoot(Enemy zombie) { PlayerInput.Tap(zombie.HeadPos.x, zombie.HeadPos.y); }

		[Fact]
		public void ZombiesComeFromTheRightWalkToTheGateAndAttackIt()
		{
			Assert.True(Player.Play(() => Zombies.Length > 0, 10));
			var zombie = Zombies[0];
			Assert.True(zombie.transform.position.x >= Resolution.PixelPerfectCamera.Right);
			Assert.Equal((int)General.Anim.AnimState.MoveForward, Status(zombie));
			float health = Gate.Instance.CurrentHealth;
			Assert.True(Player.Play(() => Attacking(zombie), 60));
			Assert.True(zombie.transform.position.x < 0);
			Assert.True(Player.Play(() => Gate.Instance.CurrentHealth < health, 3));
			Assert.Empty(Debug.errors);
		}

		// The gate falls the frame the first zombie comes, before that zombie's first frame: it stops as the others would.
		[Fact]
		public void TheGateFallingAsAZombieComesStopsIt()
		{
			Assert.True(Player.Play(() => Zombies.Length > 0, 10));
			Gate.Instance.OnAttacked(Gate.Instance.CurrentHealth);
			EngineLoop.Run(1f);
			Assert.False(Zombies[0].GetComponent<Animator>().enabled);
			Assert.Empty(Debug.errors);
		}

		[Fact]
		public void TapsShootThePistolAndKillTheZombieThatDropsItsGold()
		{
			// The zombie nearest the gate within the pistol's range; a shot may miss by the weapon's spread (Accurate × distance)
			// or land on a zombie beside it: the test follows the one that is hit.
			Assert.True(Player.Play(() => Zombies.Any(z => z.HeadPos.x < 0), 60));
			var target = Zombies.OrderBy(z => z.HeadPos.x).First();
			// A zombie just spawned has no HP until its first frame.
			Func<Enemy> hit = () => Zombies.FirstOrDefault(z => Hp(z) > 0 && Hp(z) < z.HP);
			int kills = 0;
			Enemy.OnEnemyKilled += () => kills++;
			Assert.Equal("12/0", Player.Label("AmmoText"));
			for (int shots = 1; hit() == null && shots <= 5; shots++)
			{
				Shoot(target);
				Player.Play(() => hit() != null, 0.5f);
				Assert.Equal(12 - shots + "/0", Player.Label("AmmoText"));
			}
			var zombie = hit();
			// The pistol's damage (2) a bullet; a bullet of an earlier shot may still be on its way.
			Assert.True(Hp(zombie) < zombie.HP && (zombie.HP - Hp(zombie)) % 2 == 0);
			while (Hp(zombie) > 0) { Shoot(zombie); EngineLoop.Run(0.4f); }
			// A freeze that reaches the dead zombie leaves it dying.
			zombie.GetComponent<Character.EnemyNS.Interface.IFreezingListener_External>().OnFrozen(1);
			Assert.Equal((int)General.Anim.AnimState.Die, Status(zombie));
			Assert.True(Player.Play(() => !zombie.gameObject.activeSelf, 2));
			Assert.True(kills >= 1);
			var coin = GameObject.Find("Coin(Clone)");
			int collected = 0;
			Support.CollectableNS.GoldItem.OnFinishCollectGold += () => collected++;
			Assert.True(Player.Play(() => !coin.activeSelf, 8));
			Assert.True(collected >= 1);
			Assert.Equal(InPlay.Manager.GoldManager.Instance.Gold.ToString(), Player.Label("GoldText"));
			Assert.True(InPlay.Manager.GoldManager.Instance.Gold >= zombie.EnemyResource.Resource);
			Assert.Empty(Debug.errors);
		}
	
		[Fact]
		public void TheMagazineRunsOutThenReloads()
		{
			int started = 0;
			GameObject.Find("Player(Clone)").GetComponent<Support.WeaponNS.AmmoNS.AmmoManager>().OnReload += done => { if (!done) started++; };
			EngineLoop.Run(2f);
			for (int i = 0; i < 12; i++) { PlayerInput.Tap(0f, 0f); EngineLoop.Run(0.4f); }
			Assert.Equal("0/0", Player.Label("AmmoText"));
			PlayerInput.Tap(0f, 0f);
			Assert.Equal("0/0", Player.Label("AmmoText"));
			Assert.True(Player.Play(() => Player.Label("AmmoText") == "12/0", 3));
			Assert.Equal(1, started);
			Assert.Empty(Debug.errors);
		}

		// A killed zombie goes back to the pool; a later spawn of its kind takes it out again whole and walking.
		[Fact]
		public void APooledZombieComesBackWithFullHpAndWalks()
		{
			var killed = new System.Collections.Generic.HashSet<Enemy>();
			Enemy back = null;
			for (int i = 0; i < 1800 && back == null; i++)
			{
				var zombie = Zombies.FirstOrDefault(z => Hp(z) > 0);
				if (zombie != null) Shoot(zombie);
				EngineLoop.Run(0.1f);
				killed.UnionWith(Zombies.Where(z => Hp(z) <= 0));
				back = killed.FirstOrDefault(z => z.gameObject.activeSelf && Hp(z) == z.HP && Status(z) == (int)General.Anim.AnimState.MoveForward);
			}
			Assert.NotNull(back);
			Assert.True(back.GetComponent<BoxCollider2D>().enabled);
			Assert.True(Player.Play(() => Attacking(back), 60));
			Assert.Empty(Debug.errors);
		}

		// A camera shake that starts during another leaves the camera where it stood once both end.
		[Fact]
		public void ACameraShakeDuringAnotherEndsWhereTheCameraStood()
		{
			Assert.True(Player.Play(() => Zombies.Length > 0, 10));
			var camera = Camera.main.transform;
			Vector3 stood = camera.localPosition;
			var shaker = camera.gameObject.AddComponent<CameraController.CameraShaker>();
			shaker.Shake();
			EngineLoop.Run(0.5f);
			Assert.NotEqual(stood, camera.localPosition);
			shaker.Shake();
			EngineLoop.Run(2f);
			Assert.Equal(stood, camera.localPosition);
			Assert.Empty(Debug.errors);
		}
	}
}
