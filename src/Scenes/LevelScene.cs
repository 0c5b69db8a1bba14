using InPlay.Manager;
using UI.ButtonNS;
using UI.HUD;
using UnityEngine;
using static Scenes.Builder;

namespace Scenes
{
	// Scene 5: the Referee, which instantiates the playground and the in-play managers (LevelManager loads the level that LevelBuilder holds),
	// the pause button and the pause window with its navigation, and the loading screen.
	static class LevelScene
	{
		internal const string Playground = "Scenes/Playground", InPlayManager = "Scenes/InPlayManager";

		internal static void Build()
		{
			var referee = Add<Referee>("Referee");
			referee.gameObject.AddComponent<RefereeProxy>();
			referee.Set("playground", Resources.Load<GameObject>(Playground)).Set("inPlayManager", Resources.Load<GameObject>(InPlayManager));
			var canvas = Node("Canvas").transform;
			Nav(ButtonEnum.ToPause, canvas);
			var pause = Node("PauseWindow", canvas);
			foreach (var b in new[] { ButtonEnum.ToResume, ButtonEnum.ToRestart, ButtonEnum.ToMaps, ButtonEnum.ToHome }) Nav(b, pause.transform);
			Add<PauseUI>("PauseUI", canvas).Set("go", pause);
			MenuScenes.Loading(canvas);
		}

		// The inspector prefabs of the Referee, asked of the prefab builder under these paths.
		internal static Object Prefab(string path)
		{
			if (path == Playground) return new GameObject("Playground");
			if (path != InPlayManager) return null;
			var go = new GameObject("InPlayManager");
			go.AddComponent<InPlayRelay>();
			go.AddComponent<LevelManager>();
			return go;
		}
	}
}
