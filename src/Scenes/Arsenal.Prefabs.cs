using Character.PlayerNS;
using Support.BulletNS;
using Support.DefenseNS.SpikeNS;
using Support.ExplosiveNS;
using Support.ExplosiveNS.ExplosiveAttackNS;
using Support.ExplosiveNS.Inventory.MolotovNS;
using Support.ExplosveNS;
using Support.ItemNS.Enum;
using Support.MotionNS;
using Support.WeaponNS;
using Support.WeaponNS.AmmoNS;
using UnityEngine;
using UnityEngine.UI;
using static Scenes.Builder;

namespace Scenes
{
	static partial class Arsenal
	{
		internal static Object Prefab(string path)
		{
			switch (path)
			{
				// Thrown in an arc from the player: blast with falloff, fire over time, freeze.
				case "Support/Explosive/Grenade": return Thrown<ExplosiveAttack>("Grenade", ItemName.Grenade);
				case "Support/Explosive/Molotov": return Thrown<MolotovAttack>("Molotov", ItemName.Molotov);
				case "Support/Explosive/Freeze": return Thrown<FreezeAttack>("Freeze", ItemName.Freeze);
				// Dropped from the top of the screen: the air strike's blast, the electric trap, the push-back zone.
				case "Support/Explosive/AirStrike": return Falling(Explosive<ExplosiveAttack>("AirStrike").gameObject, ItemName.AirStrike);
				case "Support/Explosive/Accu": return Accu();
				case "Support/Explosive/AccuElectric": return Electric();
				case "Support/Explosive/Backward": return Backward();
				// Acting where they are: the acid rain over the whole field, the black hole that silences the noise.
				case "Support/Explosive/AcidRain": return AcidRain();
				case "Support/Explosive/BlackHole": return new GameObject("BlackHole").AddComponent<BlackHole>().gameObject;
				// The bullets' and the rocket's hit effects.
				case "Support/Explosive/GrenadeVFX": return new GameObject("GrenadeVFX");
				case "Support/Defense/HitMan": return Friend("HitMan", ItemName.Hitman);
				case "Support/Defense/Commando": return Friend("Commando", ItemName.Commando);
				case "Support/Defense/Burner": return Burner();
				case "Support/Defense/Spike": return Spike();
				case "Support/Bullet/SmallBulletHitman": return Bullet<SmallBullet>("SmallBulletHitman");
				case "Support/Bullet/SmallBulletCommando": return Bullet<SmallBullet>("SmallBulletCommando");
				case "Support/Bullet/ShotgunBullet": return Bullet<ShotgunBullet>("ShotgunBullet");
				case "Support/Bullet/RpgBulletNew": return Rocket();
				case "Support/Bullet/MinigunBullet": return Minigun();
				default: return null;
			}
		}

		// An explosive with its effect, its throw and explode sounds.
		static T Explosive<T>(string name) where T : Component
		{
			var go = new GameObject(name);
			go.AddComponent<ExplosiveAudio>().Set("explodeClip", new AudioClip(name + "Explode")).Set("throwClip", new AudioClip(name + "Throw"));
			return go.AddComponent<T>();
		}

		static GameObject Thrown<T>(string name, ItemName item) where T : ExplosiveAttack
		{
			var go = Explosive<T>(name).gameObject;
			go.AddComponent<BallisticMotion>().Set("rotationSpeed", 360f).Set("itemName", item);
			return go;
		}

		static GameObject Falling(GameObject go, ItemName item)
		{
			go.AddComponent<FallingMotion>().Set("moveSpeed", 20f).Set("itemName", item);
			return go;
		}

		// A trigger zone that stays where it lands; the kinematic body lets it meet the enemies' colliders.
		static T Zone<T>(T collider) where T : Collider2D
		{
			collider.isTrigger = true;
			collider.gameObject.AddComponent<Rigidbody2D>().Set("m_GravityScale", 0f);
			return collider;
		}

		// The trap's radius is Range * 100 in its own units: the object is scaled down by 100.
		static GameObject Accu()
		{
			var go = new GameObject("Accu");
			go.transform.localScale = new Vector3(0.01f, 0.01f, 1f);
			go.AddComponent<Accu>();
			go.AddComponent<Animator>();
			Zone(go.AddComponent<CircleCollider2D>());
			return Falling(go, ItemName.Electric);
		}

		// One shock beam: line renderers that flicker in turn.
		static GameObject Electric()
		{
			var go = new GameObject("AccuElectric");
			go.AddComponent<AccuElectric>().Set("Clip", new AudioClip("Electric"));
			Add<LineRenderer>("Beam1", go.transform);
			Add<LineRenderer>("Beam2", go.transform);
			return go;
		}

		static GameObject Backward()
		{
			var go = new GameObject("Backward");
			go.AddComponent<Backward>();
			Zone(go.AddComponent<BoxCollider2D>()).size = new Vector2(1f, 2f);
			return Falling(go, ItemName.PushBack);
		}

		// The rain's particles hit the enemies they fall on; the lightning flashes over the screen.
		static GameObject AcidRain()
		{
			var go = new GameObject("AcidRain");
			go.AddComponent<ParticleSystem>().Set("m_SendCollisionMessages", true).Set("m_CollidesWith", 1 << LayerMask.NameToLayer(Utility.HelperLayer.Enemy));
			go.AddComponent<AcidRain>().Set("mImage", Add<Image>("Lightning", go.transform)).Set("thunderClip", new AudioClip("Thunder"));
			return go;
		}

		// Placed by DefenseLoader in its own space: on the ground in front of the gate, where the zombies of the top land row stop.
		static GameObject Spike()
		{
			var go = new GameObject("Spike");
			go.transform.position = new Vector3(-5.6f, -2.2f);
			go.AddComponent<Spike>();
			return go;
		}

		// An ally with the player's gun parts: child 0 is the tip that turns to the target; it fires by itself.
		static GameObject Friend(string name, ItemName weapon)
		{
			var go = new GameObject(name);
			Add<WeaponTip>("Tip", go.transform);
			var muzzle = Node("Muzzle", go.transform);
			muzzle.AddComponent<SpriteRenderer>();
			muzzle.AddComponent<Animator>();
			muzzle.AddComponent<MuzzleFlash>();
			go.AddComponent<AmmoManagerFriend>();
			go.AddComponent<TimerShotManager>();
			go.AddComponent<WeaponAudioFriend>().Set("muzzle", muzzle.transform);
			go.AddComponent<FacadePlayer>();
			go.AddComponent<FriendWeapon>().Set("weaponName", weapon).Set("owner", WeaponOwnerEnum.Friend);
			go.AddComponent<WeaponRelay>();
			return go;
		}

		// The flame thrower holds fire on one zombie: its fuel, flame particles, start/loop/end sounds and a tip that looks at the target.
		static GameObject Burner()
		{
			var go = new GameObject("Burner");
			var tip = Node("Tip", go.transform).transform;
			go.AddComponent<AmmoManagerTimeBase>().Set("MainParticle", Add<ParticleSystem>("Flame", tip).Set("m_PlayOnAwake", false))
				.Set("Childparticle", Add<ParticleSystem>("FlameInner", tip).Set("m_PlayOnAwake", false));
			go.AddComponent<TimerShotManager>();
			go.AddComponent<AudioSource>();
			go.AddComponent<WeaponAudioBurner>().Set("Clips", new[] { new AudioClip("BurnerStart"), new AudioClip("BurnerLoop"), new AudioClip("BurnerEnd") });
			go.AddComponent<FacadePlayer>();
			go.AddComponent<WeaponTipBurner>().Set("WeaponTip", tip);
			go.AddComponent<FriendWeapon>().Set("weaponName", ItemName.FlameThrower).Set("owner", WeaponOwnerEnum.Friend).Set("IsTimeBase", true);
			go.AddComponent<WeaponRelay>();
			return go;
		}

		// The rocket loops, then dives; its smoke stops when it explodes.
		static GameObject Rocket()
		{
			var go = Bullet<RpgBullet>("RpgBulletNew");
			go.GetComponent<RpgBullet>().Set("Smoke", Add<ParticleSystem>("Smoke", go.transform).gameObject).Set("bulletExplosionClip", new AudioClip("RpgExplosion"));
			return go;
		}

		// Marked obsolete, yet MiniGun loads it; it steers by its child tip.
		static GameObject Minigun()
		{
			var go = Bullet<MiniGunBullet>("MinigunBullet");
			Node("Tip", go.transform);
			return go;
		}

		static GameObject Bullet<T>(string name) where T : BulletBase
		{
			var go = new GameObject(name);
			go.AddComponent<T>().Set("mSpriteRenderer", go.AddComponent<SpriteRenderer>());
			if (typeof(T) == typeof(SmallBullet)) go.GetComponent<SmallBullet>().Set("mTrail", go.AddComponent<TrailRenderer>());
			return go;
		}
	}
}
