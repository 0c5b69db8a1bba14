using System.Linq;
using Character.EnemyNS;
using Character.EnemyNS.EnemyAttackNS;
using Character.EnemyNS.EnemyAttackedNS;
using Character.EnemyNS.EnemyExtendableNS;
using Character.EnemyNS.EnemyMovementNS;
using Character.EnemyNS.TonkNS;
using General.Anim;
using Support.BulletNS;
using Tool;
using UI.HUD;
using UnityEngine;
using Utility;
using static Scenes.Builder;

namespace Scenes
{
	// The prefabs of the zombie kinds beyond the plain walkers, by Resources path "Enemy/<name>", the enemy bullets they
	// fire, and the HUD line that warns of the doctor, the general and the thief.
	static class Kinds
	{
		internal static Object Prefab(string path)
		{
			switch (path)
			{
				case "Support/Bullet/Enemy/Shuriken": return Bullet<EnemyBulletNinja>("Shuriken").gameObject;
				case "Support/Bullet/Enemy/Stone": return Bullet<EnemyBulletAdditional>("Stone").Set("Explode", Explode).gameObject;
				case "Support/Bullet/Enemy/LongRangeBullet": return Bullet<EnemyBulletGeneral>("LongRangeBullet").Set("Explode", Explode).gameObject;
			}
			if (!path.StartsWith("Enemy/") || !HelperEnemy.Instance.EnemiesId.ContainsKey(path.Substring(6))) return null;
			string name = path.Substring(6);
			var go = Actors.Enemy(name);
			// The factories place their tips in design pixels before parenting them to the scaled enemy.
			foreach (Transform tip in go.GetComponentsInChildren<Transform>().Where(t => t.name == "Tip"))
				tip.localPosition = Vector3.Scale(tip.localPosition, go.transform.localScale);
			Dress(go, name);
			Kind(go, name);
			return go;
		}

		// What every enemy carries besides its factory's recipe: it takes the doctor's and the general's support (with the
		// sound of a heal), Jhonson's aura (its shield sprite), and the helmet it may be spawned with (the child has its doll instead).
		internal static void Dress(GameObject go, string name)
		{
			go.AddComponent<EnemySuppportReceiver>();
			go.GetComponent<EnemyHp>().Set("receivedHealthClip", new AudioClip("ReceivedHealth", 0.5f));
			go.AddComponent<EnemyGetShieldListener>().Set("jhonsonShield", Add<SpriteRenderer>("JhonsonShield", go.transform));
			if (name == HelperEnemy.Instance.ZombieChild)
			{
				go.AddComponent<ZombieChild>();
				return;
			}
			var helm = Add<Animator>("Helm", go.transform);
			helm.runtimeAnimatorController = HelmController();
			go.AddComponent<EnemyHelmController>().SetAnimator(helm);
			go.AddComponent<EnemyExtendableWithHelm>();
		}

		// The helmet animator's "status": 0 full, 1 half, 2 lost.
		static RuntimeAnimatorController HelmController()
		{
			var controller = new RuntimeAnimatorController("Helm");
			controller.AddState("Full", 1f, a => a.GetInteger("status") == 0).Loop();
			controller.AddState("Half", 1f, a => a.GetInteger("status") == 1).Loop();
			controller.AddState("Lost", 1f, a => a.GetInteger("status") == 2);
			return controller;
		}

		static void Kind(GameObject go, string name)
		{
			switch (name)
			{
				case "ZombieDoctor":
					go.AddComponent<EnemySupport>();
					go.AddComponent<EnemyDoctor>().InitEffect(Add<Animator>("HealEffect", go.transform));
					break;
				case "General":
					go.AddComponent<EnemySupport>().Set("hasCoolDown", true);
					go.AddComponent<EnemyGeneral>();
					break;
				case "ZombieTonk":
					go.AddComponent<TonkController>();
					State(go, "Die").Event("ReleaseEnemy_AnimEvent", 0.5f);
					break;
				case "ZombieNinja":
					Movement<NinjaMovement>(go);
					go.AddComponent<EnemyNinja>().Set("appearTime", 3f).Set("disAppearTime", 1f);
					go.GetComponent<EnemyTrounceAttack>().Set("delay", 0.5f);
					State(go, "Attack").Event("Trounce_AnimEvent", 0.5f);
					Jump(go, "JumpUp", "Hidden").With(ScriptableObject.CreateInstance<OnJumpUpBehaviour>());
					Jump(go, "JumpDown", "Landed").With(ScriptableObject.CreateInstance<OnJumpDownBehaviour>());
					break;
				case "Boss3":
					Movement<BossMovement>(go);
					State(go, "Attack").Event("Trounce_AnimEvent", 0.5f);
					break;
				case "Boss4":
				case "Boss5":
					Movement<BossMovement>(go);
					State(go, "Attack").Event("Shot_AnimEvent", 0.5f);
					break;
				case "Boss1":
				case "Boss2":
				case "ZombieMinerKing":
				case "ZombieSakeraKing":
					Movement<BossMovement>(go);
					break;
				case "ZombieBomber":
				case "ZombieBomber2":
				case "ZombieNuclear":
					go.GetComponent<EnemykamikazeAttack>().Set("IsBomber", true);
					State(go, "Attack").Event("Exploade_AnimEvent", 0.5f);
					break;
				case "Mosquito":
				case "Fly":
				case "JetPack":
				case "Bat":
					go.AddComponent<EnemyMeleeAttack>();
					break;
				case "ZombieCowboy":
					Gun(go, new Vector3(-100, 130));
					break;
				case "ZombieSoldier":
					Gun(go, new Vector3(-95, 120));
					break;
				case "ZombieRPG":
					Gun(go, new Vector3(-110, 200));
					break;
				case "Jhonson":
					Object.DestroyImmediate(go.GetComponent<EnemyMeleeAttack>());
					go.AddComponent<ZombieJhonsonAttack>();
					go.AddComponent<ZombieJhonson>();
					break;
			}
		}

		// The cowboy's, the soldier's and the RPG's gun: a long-range bullet every RateAttack from its tip (design pixels) at the gate.
		static void Gun(GameObject go, Vector3 tip)
		{
			var tips = new[] { Node("Tip", go.transform).transform };
			tips[0].localPosition = tip;
			go.AddComponent<EnemyLongRangeAttack>();
			go.GetComponent<Character.EnemyNS.Interface.IEnemyAttacRepeat>().Init(Resources.Load<GameObject>(HelperPath.Support.Bullet.Enemy.LongRangeBulet), tips, null, 1);
		}

		static AnimatorState State(GameObject go, string name)
		{
			return go.GetComponent<Animator>().runtimeAnimatorController.Find(name);
		}

		// The jump clip plays once; then the ninja rests (in the air, hidden, or on the ground) until its state is set again.
		static AnimatorState Jump(GameObject go, string name, string rest)
		{
			var controller = go.GetComponent<Animator>().runtimeAnimatorController;
			var jump = controller.Find(name);
			jump.loop = false;
			var after = controller.AddState(rest, 1f, a => jump.condition(a) && (Playing(a, rest, 0f) || Playing(a, name, 1f))).Loop();
			controller.states.Remove(after);
			controller.states.Insert(controller.states.IndexOf(jump), after);
			return jump;
		}

		static bool Playing(Animator animator, string state, float from)
		{
			var info = animator.GetCurrentAnimatorStateInfo(0);
			return info.fullPathHash == Animator.StringToHash("Base Layer." + state) && info.normalizedTime >= from;
		}

		// Replaces the factory's walk with the kind's own movement, keeping the speed-up effect.
		static void Movement<T>(GameObject go) where T : EnemyMovementBase
		{
			var effect = go.GetComponentsInChildren<Animator>().First(a => a.name == "SpeedEffect");
			Object.DestroyImmediate(go.GetComponent<EnemyMovementBase>());
			go.AddComponent<T>().Set("speedEffect", effect);
		}

		static GameObject Explode { get { return Resources.Load<GameObject>("Support/Explosive/Explode"); } }

		// An enemy bullet: it flies to the gate and hits it within its radius.
		static T Bullet<T>(string name) where T : BulletBase
		{
			var go = new GameObject(name);
			return go.AddComponent<T>().Set("mSpriteRenderer", go.AddComponent<SpriteRenderer>()).Set("Radius", 0.1f);
		}

		// The HUD line that EnemyMessage fills when a doctor, a general or a thief comes.
		internal static void Level()
		{
			var canvas = GameObject.Find("Canvas").transform;
			var message = Node("EnemyMessage", canvas, false);
			Add<EnemyMessage>("EnemyMessageUI", canvas).Set("enemyMessage", message).Set("textMessage", Label("EnemyMessageText", message.transform));
		}
	}

	// Recipes for the kinds that have no Tool factory, each after the nearest one (Actors finds a factory by its PrefabName).
	class ZombieDoctorPrefab : ZombieWalkerPrefab
	{
		public override string EnemyName { get { return HelperEnemy.Instance.ZombieDoctor; } }
		public override string PrefabName { get { return EnemyName; } }
		protected override void AddAttackBehaviour(ref GameObject tempEnemy) { }
	}

	class ZombieGeneralPrefab : ZombieSoldierPrefab
	{
		public override string EnemyName { get { return HelperEnemy.Instance.ZombieGeneral; } }
		public override string PrefabName { get { return EnemyName; } }
	}

	class ZombieBomber2Prefab : ZombieBomberPrefab
	{
		public override string EnemyName { get { return HelperEnemy.Instance.ZombieBomber2; } }
		public override string PrefabName { get { return EnemyName; } }
	}

	class JetPackPrefab : FlyPrefab
	{
		public override string EnemyName { get { return HelperEnemy.Instance.JetPack; } }
		public override string PrefabName { get { return EnemyName; } }
	}

	class BatPrefab : MosquitoPrefab
	{
		public override string EnemyName { get { return HelperEnemy.Instance.Bat; } }
		public override string PrefabName { get { return EnemyName; } }
	}

	class ZombieMinerKingPrefab : Boss1Prefab
	{
		public override string EnemyName { get { return HelperEnemy.Instance.MinerKing; } }
		public override string PrefabName { get { return EnemyName; } }
	}

	class ZombieSakeraKingPrefab : Boss2Prefab
	{
		public override string EnemyName { get { return HelperEnemy.Instance.ZombieSakeraKing; } }
		public override string PrefabName { get { return EnemyName; } }
	}
}
