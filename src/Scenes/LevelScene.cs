using InPlay;
using InPlay.Events;
using InPlay.Events.Game;
using InPlay.GateNS;
using InPlay.Manager;
using InPlay.Manager.ContinueLevel;
using Storage;
using Support;
using Support.CollectableNS;
using UnityEngine;
using static Scenes.Builder;

namespace Scenes
{
	// Scene 5: the camera, the Referee (it instantiates the playground and the in-play managers; LevelManager loads the
	// level that LevelBuilder holds), the relay that the managers register with, the HUD and the windows.
	static partial class LevelScene
	{
		internal const string PlaygroundPath = "Scenes/Playground", InPlayManagerPath = "Scenes/InPlayManager";

		internal static void Build()
		{
			Add<global::Resolution.ResolutionManager>("ResolutionManager");
			var camera = Add<Camera>("Main Camera");
			camera.tag = "MainCamera";
			camera.orthographic = true;
			camera.gameObject.AddComponent<global::Resolution.PixelPerfectCamera>();
			var referee = Add<Referee>("Referee");
			referee.gameObject.AddComponent<RefereeProxy>();
			referee.Set("playground", Resources.Load<GameObject>(PlaygroundPath)).Set("inPlayManager", Resources.Load<GameObject>(InPlayManagerPath));
			Add<GameRelay>("GameRelay");
			Add<ResourceCenter>("ResourceCenter");
			Add<EnemyWasDeath>("EnemyWasDeath");
			var canvas = Node("Canvas").transform;
			Hud(canvas);
			Windows(canvas);
			MenuScenes.Loading(canvas);
		}

		// The inspector prefabs of the Referee, asked of the prefab builder under these paths.
		internal static Object Prefab(string path)
		{
			if (path == PlaygroundPath) return Playground();
			if (path != InPlayManagerPath) return null;
			// The enemy listeners, in the order InPlayRelay calls them: GiftLoader keeps the fallen enemy's place before gold and gifts drop there.
			var go = new GameObject("InPlayManager");
			go.AddComponent<InPlayRelay>();
			go.AddComponent<TargetManager>();
			go.AddComponent<ContinueLevelListenerNonRecyle>();
			go.AddComponent<EnemyWaveSpawner>();
			go.AddComponent<SpecificEnemySpawner>();
			go.AddComponent<GiftLoader>();
			go.AddComponent<GoldManager>();
			go.AddComponent<GiftManager>();
			go.AddComponent<WaveManager>();
			go.AddComponent<InPlayExternalEvent>();
			go.AddComponent<EnemyPositionManager>();
			go.AddComponent<LevelManager>();
			go.AddComponent<InPlayManager>();
			go.AddComponent<InPlayCenter>();
			go.AddComponent<TimerManager>();
			return go;
		}

		// The gate on the left (its collider on the "Gate" layer covers where enemy bullets aim), the ends of its slanted
		// front line, and the player behind it.
		static GameObject Playground()
		{
			var root = new GameObject("Playground");
			var gate = Node("Gate", root.transform);
			gate.layer = LayerMask.NameToLayer(Utility.HelperLayer.Gate);
			gate.transform.position = new Vector3(-6f, -3.6f);
			gate.transform.localScale = new Vector3(1.5f, 4f, 1f);
			Add<SpriteRenderer>("Front", gate.transform);
			Add<SpriteRenderer>("Back", gate.transform);
			gate.AddComponent<PolygonCollider2D>();
			gate.AddComponent<GateSprite>();
			gate.AddComponent<Gate>();
			var target = Add<EnemyTargetManager>("EnemyTarget", root.transform);
			target.Set("topPoint", Point("TopPoint", target.transform, -5.5f, -1.8f)).Set("bottomPoint", Point("BottomPoint", target.transform, -6.5f, -5.4f))
				.Set("bulletTarget", Point("BulletTarget", target.transform, -6f, -3.5f));
			Point("ComponentLoader", root.transform, -7.5f, -2.5f).gameObject.AddComponent<ComponentLoader>();
			return root;
		}

		static Transform Point(string name, Transform parent, float x, float y)
		{
			var t = Node(name, parent).transform;
			t.position = new Vector3(x, y);
			return t;
		}
	}
}
