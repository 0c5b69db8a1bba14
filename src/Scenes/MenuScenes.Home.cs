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
	// Home (settings, credits), the zombie list, and the header that every menu shows.
	static partial class MenuScenes
	{
		internal static void Home()
		{
			var canvas = Menu(ButtonEnum.ToMaps, ButtonEnum.ToShop, ButtonEnum.ToZombieList, ButtonEnum.ToOption, ButtonEnum.ToCredit, ButtonEnum.ToPrivacyPolicy);
			var settings = Node("Settings", canvas, false);
			Add<ResetButton>("ResetButton", settings.transform);
			Add<HomeWindowManager>("HomeWindowManager", canvas).Set("settings", settings).Set("creditUI", Node("Credits", canvas, false));
			Services.Home(canvas);
		}

		internal static void ZombieList()
		{
			Menu(ButtonEnum.ToHome);
		}

		// Gold, potions, energy count and the energy bar, whose "RefillEnergy" button (a potion) takes clicks only at 0 energy.
		static void Header(Transform canvas)
		{
			var header = Node("Header", canvas).transform;
			Label("Money", header).gameObject.AddComponent<Money>();
			Label("PotionText", header).gameObject.AddComponent<PotionTextView>();
			Label("EnergyText", header).gameObject.AddComponent<EnergyTextView>();
			var bar = Add<EnergyUIView>("EnergyBar", header);
			var refill = Add<PotionUseButton>("RefillEnergy", bar.transform).Set("potionUse", PotionUse.RefillEnergy);
			var time = Node("TimeToRefill", bar.transform);
			Label("RefillTime", time.transform).gameObject.AddComponent<RefillingEnergyTime>();
			bar.Set("buttonText", Label("EnergyStatus", refill.transform)).Set("TimeToRefill", time).Set("EnergyButton", refill.gameObject.AddComponent<Image>())
				.Set("EnergyIcon", Node("EnergyIcon", refill.transform)).Set("PotionIcon", Node("PotionIcon", refill.transform));
			foreach (var w in new[] { InAppWindows.Energy, InAppWindows.Coin, InAppWindows.Potion })
				Add<SpecialWindowButton>("Open" + w + "Window", header).Set("state", WindowState.open).Set("window", w);
		}
	}
}
