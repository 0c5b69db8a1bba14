using System.Linq;
using General.Anim;
using Manager;
using StageNS.Enum;
using StageNS.Models;
using Support.PotionNS;
using UI;
using UI.ButtonNS;
using UI.Gold;
using UI.Maps.Level;
using UI.Maps.Stage;
using UI.ShopNS;
using UnityEngine;
using UnityEngine.UI;
using static Scenes.Builder;

namespace Scenes
{
	// The shop, and the in-app windows that every menu holds.
	static partial class MenuScenes
	{
		internal static void Shop()
		{
			var canvas = Menu(ButtonEnum.ToHome, ButtonEnum.ToMaps);
			Services.Shop(canvas);
		}

		// The in-app windows "EnergyWindow", "CoinWindow", "PotionWindow", each with its "Close...Window" button; the "close" trigger hides it.
		static void Windows(Transform canvas)
		{
			var manager = Add<InAppWindowManager>("InAppWindowManager", canvas);
			var special = manager.gameObject.AddComponent<SpecialWindow>();
			manager.Set("specialWindow", special);
			var close = new RuntimeAnimatorController("Window");
			close.AddState("Open").Loop();
			close.AddState("Close", 0.25f, a => a.GetBool(WindowState.close.ToString())).Then("Closed").With(ScriptableObject.CreateInstance<DeactivateOnStateExit>());
			close.AddState("Closed").Loop();
			special.Set("inAppWindows", new[] { InAppWindows.Potion, InAppWindows.Coin, InAppWindows.Energy }.Select(w =>
			{
				var window = Node(w + "Window", canvas, false);
				window.AddComponent<Animator>().runtimeAnimatorController = close;
				Add<SpecialWindowButton>("Close" + w + "Window", window.transform).Set("state", WindowState.close).Set("window", w);
				return new Window { name = w, window = window };
			}).ToArray());
		}
	}
}
