using System;
using System.Linq;
using Character.EnemyNS;
using Character.EnemyNS.EnemyMovementNS;
using Character.PlayerNS;
using General.Anim;
using General.Pool;
using Support.BulletNS;
using Support.CollectableNS;
using Support.ItemNS.Enum;
using Support.WeaponNS;
using Support.WeaponNS.AmmoNS;
using Tool;
using UnityEngine;
using UnityEngine.UI;
using static Scenes.Builder;
using Object = UnityEngine.Object;

namespace Scenes
{
	// The prefabs of the level's actors, by Resources path: enemies, the player and its weapons, bullets, damage texts, collectables.
	static class Actors
	{
		// The walkers with the plain recipe (walk, melee); the other kinds come from Kinds.
		static readonly string[] walkers = { "ZombieWalker", "ZombieChild", "ZombieMechanic", "ZombieChina", "ZombieSakera", "ZombieObese" };

		internal static Object Prefab(string path)
		{
			if (path.StartsWith("Enemy/") && walkers.Contains(path.Substring(6))) return Walker(path.Substring(6));
			if (path.StartsWith("PlayerAnimation/")) return PlayerController(path);
			switch (path)
			{
				case "Character/Player": return Player();
				case "Support/Bullet/SmallBullet": return Bullet<SmallBullet>("SmallBullet").gameObject;
				case "Support/Bullet/Enemy/MeleeBullet": return Bullet<EnemyMeleeBullet>("MeleeBullet").gameObject;
				case "Support/Explosive/Explode": return new GameObject("Explode");
				case "Support/DamageText": return FloatingText("DamageText");
				case "Support/ReceivedDamageText": return FloatingText("ReceivedDamageText");
				case "Support/Collectable/Coin": return Collectable<GoldItem>("Coin").gameObject;
				case "Support/Collectable/HealthGift": return Collectable<HealthGift>("HealthGift").gameObject;
				case "Support/Collectable/PotionGift": return Potion(Collectable<PotionGift>("PotionGift"));
				case "Support/Collectable/GiftItem": return Gift(Collectable<GiftItem>("GiftItem").gameObject);
				case "Support/Collectable/UnlockedItem": return UnlockedItem();
				default: return null;
			}
		}

		// A walker carries what every kind carries besides its recipe (Kinds): the helmet it may be spawned with, the supports it takes.
		static GameObject Walker(string name)
		{
			var go = Enemy(name);
			Kinds.Dress(go, name);
			return go;
		}

		// An enemy from its Tool factory: the factory's components and collider in design pixels (the prefab is scaled to world units),
		// the shield as child 0, the head that aims take as child 1, the speed-up effect, and the animator that plays its states.
		internal static GameObject Enemy(string name)
		{
			Type type = typeof(EnemyFactoryBase).Assembly.GetTypes().FirstOrDefault(t => !t.IsAbstract && typeof(EnemyFactoryBase).IsAssignableFrom(t)
				&& ((EnemyFactoryBase)Activator.CreateInstance(t, true)).PrefabName == name);
			var factory = (EnemyFactoryBase)Activator.CreateInstance(type, true);
			var go = new GameObject(name) { layer = LayerMask.NameToLayer("Enemy"), tag = Utility.Tag.Enemy };
			go.transform.localScale = new Vector3(0.01f, 0.01f, 1f);
			go.AddComponent<SpriteRenderer>();
			go.AddComponent<Animator>().runtimeAnimatorController = EnemyController(name);
			var shield = Node("Shield", go.transform);
			shield.transform.localPosition = factory.ShieldPos;
			shield.AddComponent<SpriteRenderer>();
			shield.AddComponent<Shield>();
			Node("Head", go.transform).transform.localPosition = factory.TargetPos;
			var speedEffect = Add<Animator>("SpeedEffect", go.transform);
			Recipe(factory, "AddScriptBehaviour", go, true);
			Recipe(factory, "AddBoxCollider2D", go, factory.ColliderOffset, factory.ColliderSize);
			go.AddComponent<Character.EnemyNS.EnemyAttackedNS.EnemyGetSpikeListener>();
			go.GetComponent<EnemyMovementBase>().Set("speedEffect", speedEffect);
			return go;
		}

		static void Recipe(EnemyFactoryBase factory, string step, params object[] args)
		{
			typeof(EnemyFactoryBase).GetMethod(step, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(factory, args);
		}

		// The states that EnemyAnimatonState sets by "status"; the die clip ends in DieBehaviour, the attack clip sends its event.
		static RuntimeAnimatorController EnemyController(string name)
		{
			var controller = new RuntimeAnimatorController(name);
			foreach (AnimState s in new[] { AnimState.MoveForward, AnimState.Attack, AnimState.Die, AnimState.Idle, AnimState.MoveBackward,
				AnimState.Burned, AnimState.Shock, AnimState.Freeze, AnimState.JumpUp, AnimState.JumpDown })
			{
				var state = controller.AddState(s.ToString(), 1f, a => a.GetInteger("status") == (int)s);
				if (s == AnimState.Die) state.With(ScriptableObject.CreateInstance<DieBehaviour>());
				else state.Loop();
			}
			controller.Find("Attack").Event("OnAttack_AnimEvent");
			return controller;
		}

		// The player's gun: the weapon manager and the components it requires on one object, the tip as child 0, the muzzle flash.
		static GameObject Player()
		{
			var go = new GameObject("Player") { tag = "Player" };
			Add<WeaponTip>("WeaponTip", go.transform);
			var muzzle = Add<PlayerMuzzleFlash>("Muzzle", go.transform);
			muzzle.gameObject.AddComponent<SpriteRenderer>();
			muzzle.gameObject.AddComponent<Animator>();
			go.AddComponent<AudioSource>();
			go.AddComponent<TimerShotManager>();
			go.AddComponent<AmmoManager>();
			go.AddComponent<FacadePlayer>();
			go.AddComponent<WeaponAudioPlayer>().Set("muzzle", muzzle.transform)
				.Set("Clips", new[] { new AudioClip("GunStart", 0.2f), new AudioClip("GunLoop", 0.5f), new AudioClip("GunEnd", 0.2f) });
			go.AddComponent<WeaponRelayPlayer>();
			go.AddComponent<PlayerWeaponManager>().Set("weaponName", ItemName.Pistol).Set("owner", WeaponOwnerEnum.Player);
			go.AddComponent<PlayerWeaponChangeProxy>();
			var animator = go.AddComponent<Animator>();
			go.AddComponent<PlayerAnimation>().Set("animator", animator);
			return go;
		}

		// A weapon's player animator: idle, the shot clip that ends in ShotBehaviour, reload and empty.
		static RuntimeAnimatorController PlayerController(string path)
		{
			var controller = new RuntimeAnimatorController(path.Substring(path.LastIndexOf('/') + 1));
			controller.AddState("Idle", 1f, a => a.GetInteger("status") == (int)AnimState.Idle).Loop();
			controller.AddState("Shot", 0.1f, a => a.GetInteger("status") == (int)AnimState.Shot).With(ScriptableObject.CreateInstance<ShotBehaviour>());
			controller.AddState("Reload", 1f, a => a.GetInteger("status") == (int)AnimState.Reload).Loop();
			controller.AddState("EmptyAmmo", 1f, a => a.GetInteger("status") == (int)AnimState.EmptyAmmo).Loop();
			return controller;
		}

		static T Bullet<T>(string name) where T : BulletBase
		{
			var go = new GameObject(name);
			var bullet = go.AddComponent<T>().Set("mSpriteRenderer", go.AddComponent<SpriteRenderer>());
			if (bullet is SmallBullet) bullet.Set("mTrail", go.AddComponent<TrailRenderer>());
			return bullet;
		}

		// A damage number over the enemy's head: its text, shown for its clip, after which the object is put away.
		static GameObject FloatingText(string name)
		{
			var go = new GameObject(name);
			Label("Amount", go.transform);
			var controller = new RuntimeAnimatorController(name);
			controller.AddState("Float", 1f).Then("Done").With(ScriptableObject.CreateInstance<DeactivateOnStateExit>());
			controller.AddState("Done");
			go.AddComponent<Animator>().runtimeAnimatorController = controller;
			return go;
		}

		// A drop on the field: it bounces, flies to its collector when tapped or after a while, and goes back to the pool.
		static T Collectable<T>(string name) where T : MonoBehaviour
		{
			var go = new GameObject(name) { layer = LayerMask.NameToLayer("Collectable") };
			go.AddComponent<SpriteRenderer>();
			go.AddComponent<CircleCollider2D>().radius = 0.3f;
			var drop = go.AddComponent<T>();
			go.AddComponent<CollectCollectable>().Set("isGiftItem", typeof(T) == typeof(GiftItem)).Set("CollectClip", new AudioClip("Collect", 0.5f));
			go.AddComponent<Bounce>();
			go.AddComponent<AutomaticCollect>();
			go.AddComponent<RecycleGameObject>();
			return drop;
		}

		static GameObject Potion(PotionGift potion)
		{
			return potion.Set("total", Label("Total", potion.transform)).gameObject;
		}

		static GameObject Gift(GameObject go)
		{
			go.GetComponent<GiftItem>().Set("itemImage", Add<Image>("ItemImage", go.transform)).Set("gift", Label("Gift", go.transform));
			return go;
		}

		// A first unlock: it flies to the screen centre, then to its rack slot.
		static GameObject UnlockedItem()
		{
			var go = new GameObject("UnlockedItem") { layer = LayerMask.NameToLayer("Collectable") };
			go.AddComponent<SpriteRenderer>();
			go.AddComponent<CircleCollider2D>().radius = 0.5f;
			go.AddComponent<GiftItem>();
			go.AddComponent<Support.CollectableNS.UnlockedItem>().Set("moveSpeed", 10f).Set("collectSpeed", 20f)
				.Set("collectingClip", new AudioClip("Collecting", 0.5f)).Set("comingClip", new AudioClip("Coming", 0.5f));
			go.AddComponent<RecycleGameObject>();
			return Gift(go);
		}
	}
}
