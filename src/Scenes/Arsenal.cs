using InPlay.Manager;
using Manager;
using Support.CollectableNS;
using Support.DefenseNS;
using Support.ExplosiveNS.ExplosiveLoadeNS;
using Support.ItemNS.Enum;
using UI.HUD;
using UI.RackItemNS;
using UI.RackItemNS.Explosive;
using UI.RackItemNS.Weapon;
using UnityEngine;
using UnityEngine.UI;
using static Scenes.Builder;

namespace Scenes
{
	// The level's rack of weapons and explosives, the noise meter, the explosive thrower and the defences; and the prefabs of
	// explosives, defences and the bullets that the player's own prefabs leave out, by Resources path (Arsenal.Prefabs.cs).
	static partial class Arsenal
	{
		// Adds the rack to the Level scene once LevelScene has built it.
		internal static void Level()
		{
			var canvas = GameObject.Find("Canvas").transform;
			Rack(canvas, ItemType.Weapon, 3, (slot, name, i) => WeaponSlot(slot, name, new Vector3(-8f + 1.5f * i, -4.6f)));
			Rack(canvas, ItemType.Explosive, 4, (slot, name, i) => ExplosiveSlot(slot, name, new Vector3(8f - 1.5f * i, -4.6f)));
			var meter = Node("NoiseMeter", canvas).transform;
			Add<Image>("NoiseBar", meter).gameObject.AddComponent<ProgressBar>().gameObject.AddComponent<NoisyProgressUI>();
			Add<EnemyNoisySpawner>("EnemyNoisySpawner");
			// Throws start where the player stands; the friends stand at two points behind the gate, the spike in front of it.
			Add<ExplosiveLoader>("ExplosiveLoader").transform.position = new Vector3(-7.5f, -2.5f);
			var defense = Node("DefenseLoader", null, false);
			Add<SpriteRenderer>("FriendPoint1", defense.transform).transform.position = new Vector3(-7f, -1.2f);
			Add<SpriteRenderer>("FriendPoint2", defense.transform).transform.position = new Vector3(-7.2f, -4.6f);
			defense.AddComponent<DefenseLoader>();
			defense.SetActive(true);
		}

		// An ItemUILoader over maxItem slots: it fills slot i from child maxItem-1-i, so the children are made last slot first.
		static void Rack(Transform canvas, ItemType type, int max, System.Action<GameObject, string, int> slot)
		{
			var rack = Node(type + "Rack", canvas, false);
			rack.AddComponent<ItemUILoader>().Set("type", type).Set("maxItem", max);
			rack.AddComponent<RackNames>().type = type;
			for (int i = max - 1; i >= 0; i--)
			{
				string name = type.ToString() + (i + 1);
				var go = new GameObject(name + "Slot", typeof(RectTransform));
				go.transform.SetParent(rack.transform, false);
				slot(go, name, i);
			}
			rack.SetActive(true);
		}

		// Names each slot after the item equipped in it, for the player at the host, whenever the rack is built: "<item>Slot"
		// (e.g. "ShotgunSlot"; "Weapon<n>Slot", "Explosive<n>Slot" while empty) and its parts "<item>Ammo", "<item>Count"; an
		// explosive is dragged by its image "<item>" (e.g. "Grenade").
		class RackNames : MonoBehaviour
		{
			internal ItemType type;

			void Start() { Rename(type, ItemName.None, 0); }
			void OnEnable() { GiftItem.OnCollectedIntoRackStatic += Rename; }
			void OnDisable() { GiftItem.OnCollectedIntoRackStatic -= Rename; }

			void Rename(ItemType type, ItemName item, int total)
			{
				if (type != this.type) return;
				var items = GameManager.Instance.Profile.EquipedItem.GetEquipedItemsByType(type);
				for (int i = 0; i < items.Length; i++)
				{
					Transform slot = transform.GetChild(items.Length - 1 - i);
					string old = slot.name.Substring(0, slot.name.Length - 4), name = items[i] != null ? items[i].Name : type.ToString() + (i + 1);
					slot.name = name + "Slot";
					for (int c = 0; c < slot.childCount; c++) slot.GetChild(c).name = name + slot.GetChild(c).name.Substring(old.Length);
				}
			}
		}

		// Tapping the slot selects its weapon; its ammo text shows the weapon's total while it is not the one in hand.
		static void WeaponSlot(GameObject slot, string name, Vector3 at)
		{
			slot.transform.position = at;
			slot.AddComponent<WeaponUI>().Set("weaponImage", Add<Image>(name + "Image", slot.transform)).Set("backgroundImage", slot.AddComponent<Image>())
				.Set("selectedBackground", new Sprite("WeaponSelected")).Set("unselectedBacground", new Sprite("WeaponUnselected"))
				.Set("totalAmmo", Label(name + "Ammo", slot.transform));
			slot.AddComponent<WeaponSelect>();
		}

		// Child 0 is the background that turns red while the dragged explosive is over the slot; the slot's rect (1.4 units
		// square) is where a drop puts it back.
		static void ExplosiveSlot(GameObject slot, string name, Vector3 at)
		{
			slot.transform.position = at;
			((RectTransform)slot.transform).sizeDelta = new Vector2(1.4f, 1.4f);
			Add<Image>(name + "Background", slot.transform);
			var drag = Add<Image>(name, slot.transform);
			drag.gameObject.AddComponent<Support.ExplosiveNS.ExplosiveDragable>();
			slot.AddComponent<ExplosiveUI>().Set("explosiveImage", Add<Image>(name + "Image", slot.transform)).Set("barImage", Add<Image>(name + "Bar", slot.transform))
				.Set("dragableImage", drag).Set("totalAmmo", Label(name + "Count", slot.transform)).Set("clip", new AudioClip("EmptyAmmo"));
		}
	}
}
