/*
 * Builds the shop menu and the in-app purchase windows that Menu adds to every menu. Shop lays out
 * the item details first. It then makes one tab and one inventory panel per ItemType and fills the
 * panels from ItemExtraData. Next it adds the two special offers and four equipped slots, and
 * finally it gives the panels and details to ShopUIManager. One ItemUIImage table and one pair of
 * star sprites are shared by the tiles, the details and the equipped slots. Windows builds one
 * animator controller for all three in-app windows; Packs and Message are internal because the
 * level scene calls them too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using General.Anim;
using General.Data;
using InApp;
using Storage;
using Support.ItemNS.Enum;
using UI;
using UI.ButtonNS;
using UI.Gold;
using UI.InApp;
using UI.ShopNS;
using UnityEngine;
using UnityEngine.UI;
using Utility;
using static Scenes.Builder;

namespace Scenes
{
	// The shop, and the in-app windows that every menu holds.
	static partial class MenuScenes
	{
		// Tabs "Weapon", "Explosive", "Defense", "Special"; an item tile per item of the data, named after it ("Pistol", "Grenade", ...);
		// the details of the selected item with "UpgradeButton", "PurchaseItemButton", "BuyAmmoButton", "EquipButton";
		// the equipped slots "Equipped1".."Equipped4" with their "Unequip<n>" buttons; the offers "DoubleCoin", "MoreGift".
		internal static void Shop()
		{
			// Menu has already put the header's Money label on this canvas; ShopUIManager looks it
			// up at the end with GetComponentInChildren.
			var canvas = Menu(ButtonEnum.ToHome, ButtonEnum.ToMaps);
			// The table holds one entry per ItemName value, and each entry's sprite is named after
			// that value.
			var images = new ItemUIImage { images = Enum.GetValues(typeof(ItemName)).Cast<ItemName>().Select(n => new ItemImage { name = n, Image = new Sprite(n.ToString()) }).ToArray() };
			Sprite star = new Sprite("DefaultStar"), yellow = new Sprite("YellowStar");
			// The helper makes three images named "<name>1" to "<name>3" under the parent, all
			// showing the default star, so the details get "Star1" to "Star3".
			Func<string, Transform, Image[]> stars = (name, parent) => Enumerable.Range(1, 3).Select(i => { var s = Add<Image>(name + i, parent); s.sprite = star; return s; }).ToArray();

			// The store and its view manager stay active, and take a tab press before ShopUIManager shows that tab's default item.
			var store = Add<ItemStoreManager>("ItemStore", canvas);
			// The view manager shares the ItemStore object, so both stay active together.
			var view = store.gameObject.AddComponent<ItemViewManager>();
			var details = Add<ItemDetails>("ItemDetails", canvas);
			var stats = Add<ItemDetailLoader>("Stats", details.transform);
			// The details receive the item name label, their three stars, both star sprites and
			// six stat rows named "Stat1" to "Stat6", each with a bar image and a name label.
			details.Set("itemSelectedName", Label("ItemName", stats.transform)).Set("itemRatingImages", stars("Star", details.transform)).Set("yellowStar", yellow).Set("defaultStar", star)
				.Set("statsUI", Enumerable.Range(1, 6).Select(i =>
				{
					var row = Add<ItemStatsUI>("Stat" + i, stats.transform);
					return row.Set("image", Add<Image>("Stat" + i + "Bar", row.transform)).Set("name", Label("Stat" + i + "Name", row.transform));
				}).ToArray());
			// The upgrade button carries three clips created by name; its Image is added right
			// after.
			var upgrade = Add<BuyItem>("UpgradeButton", details.transform).Set("phurcaseClip", new AudioClip("Purchase")).Set("upgradeClip", new AudioClip("Upgrade")).Set("maxClip", new AudioClip("Max"));
			upgrade.gameObject.AddComponent<Image>();
			var purchase = Add<PurchaseEquipmentButton>("PurchaseItemButton", details.transform);
			Label("PurchaseItemPrice", purchase.transform);
			var ammo = Add<BuyAmmoButton>("BuyAmmoButton", details.transform).Set("buyAmmoClip", new AudioClip("BuyAmmo")).Set("maxClip", new AudioClip("Max"));
			ammo.gameObject.AddComponent<Image>();
			var ammoIcon = Add<Image>("AmmoGoldIcon", ammo.transform);
			Label("AmmoPrice", ammo.transform);
			var equip = Add<ShopButton>("EquipButton", details.transform);
			equip.gameObject.AddComponent<Image>();
			Label("EquipButtonText", equip.transform);
			var unlocked = Node("UnlockedItemInLevel", details.transform);
			Label("UnlockedItemMessage", unlocked.transform);
			// The store's equip button and the view manager's buttons below are the same objects
			// made above.
			store.Set("equipButton", equip);
			view.Set("ButtonName", Label("UpgradeButtonName", upgrade.transform)).Set("upgradePrice", Label("UpgradePrice", upgrade.transform)).Set("goldIcon", Add<Image>("UpgradeGoldIcon", upgrade.transform))
				.Set("AmmoGoldIcon", ammoIcon).Set("buyAmmoButton", ammo.gameObject).Set("equipBtn", equip.gameObject)
				.Set("mountedBtn", Node("MountedButton", details.transform)).Set("UnlockedItemInLevel", unlocked).Set("UpgradeBtn", upgrade.gameObject).Set("PurchaseItemBtn", purchase.gameObject);

			// Each ItemType maps to its inventory panel; the item tiles below are placed by
			// looking up their item's Type here.
			var panels = new Dictionary<ItemType, Transform>();
			foreach (ItemType type in Enum.GetValues(typeof(ItemType)))
			{
				// The tab is named after the type, for example "Weapon", and its panel
				// "WeaponInventory"; both are direct children of the canvas.
				var tab = Node(type.ToString(), canvas);
				tab.AddComponent<Image>();
				tab.AddComponent<Button>();
				tab.AddComponent<ShopInventorySelection>().Set("itemType", type);
				panels[type] = Node(type + "Inventory", canvas).transform;
			}
			foreach (var item in new ItemExtraData().ItemExtra.Values)
			{
				// Each tile is named after the item, and the name is mapped to an ItemName through
				// ItemEnumHelper.itemName for both ItemView and ItemActivation.
				var tile = Node(item.Name, panels[item.Type]).transform;
				tile.gameObject.AddComponent<Image>();
				var name = ItemEnumHelper.itemName[item.Name];
				tile.gameObject.AddComponent<ItemView>().Set("itemName", name).Set("itemUIImage", images).Set("itemImage", Add<Image>(item.Name + "Image", tile))
					.Set("itemSpriteName", Add<Image>(item.Name + "NameImage", tile)).Set("itemRatingImages", stars(item.Name + "Star", tile)).Set("yellowStar", yellow).Set("defaultStar", star);
				// ItemActivation gets the tile's "<name>Unlocked" and "<name>Locked" nodes.
				tile.gameObject.AddComponent<ItemActivation>().Set("itemName", name).Set("UnlockedItem", Node(item.Name + "Unlocked", tile)).Set("LockedItem", Node(item.Name + "Locked", tile));
			}
			// The offers are added to the Special panel after the item tiles, so they come after
			// any special items in child order.
			foreach (var product in new[] { ProductEnum.DoubleCoin, ProductEnum.MoreGift })
			{
				var offer = Add<SpecialItem>(product + "Offer", panels[ItemType.Special]);
				var buy = Add<InAppButton>(product.ToString(), offer.transform).Set("product", product);
				// Before a purchase the offer shows its InAppButton, for example "DoubleCoin" with
				// "DoubleCoinPrice"; after it, the "<product>Owned" node.
				offer.Set("product", product).Set("price", Label(product + "Price", buy.transform)).Set("leftViewBeforePurchase", buy.gameObject).Set("leftViewAfterPurchase", Node(product + "Owned", offer.transform));
			}

			var list = Add<EquipedItemListView>("EquippedItems", canvas);
			list.Set("EquipItemPanel", Enumerable.Range(1, 4).Select(i =>
			{
				// The slot is created with a RectTransform, so the cast in the return holds.
				// SetParent with false keeps its local layout rather than its world position.
				var panel = new GameObject("Equipped" + i, typeof(RectTransform));
				panel.transform.SetParent(list.transform, false);
				var content = Node("Equipped" + i + "Item", panel.transform).transform;
				var cancel = Add<Button>("Unequip" + i, content);
				// The Unequip button also carries a ShopButton, like the EquipButton on the
				// details.
				cancel.gameObject.AddComponent<ShopButton>();
				panel.AddComponent<EquippedItemView>().Set("cencelBtn", cancel).Set("itemImage", Add<Image>("Equipped" + i + "Image", content)).Set("itemUIImage", images)
					.Set("ammo", Label("Equipped" + i + "Ammo", content).gameObject);
				return (RectTransform)panel.transform;
			}).ToArray());

			// ShopUIManager is added last because it needs the four panels, the details and the
			// header's Money text to exist already.
			Add<ShopUIManager>("ShopUIManager", canvas).Set("defaultType", ItemType.Weapon).Set("weaponInventory", panels[ItemType.Weapon].gameObject)
				.Set("explosiveInventory", panels[ItemType.Explosive].gameObject).Set("defenseInventory", panels[ItemType.Defense].gameObject)
				.Set("specialInventory", panels[ItemType.Special].gameObject).Set("itemDetails", details.gameObject).Set("money", canvas.GetComponentInChildren<Money>().GetComponent<Text>());
			// Services adds the free-coin video and the Facebook share button to this canvas.
			Services.Shop(canvas);
		}

		// The in-app windows "EnergyWindow", "CoinWindow", "PotionWindow", each with its "Close...Window" button; the "close" trigger hides it.
		// The coin and potion windows hold a buy button per pack, named after its product ("Gold_12K", "Potion_2", ...);
		// "PurchaserMessage" shows how a purchase went, "CloseInAppMessage" hides it.
		static void Windows(Transform canvas)
		{
			var manager = Add<InAppWindowManager>("InAppWindowManager", canvas);
			// SpecialWindow sits on the manager's own object and is also set as the manager's
			// specialWindow.
			var special = manager.gameObject.AddComponent<SpecialWindow>();
			manager.Set("specialWindow", special);
			// The controller is shared by all three windows. Open loops, and Close (0.25) is taken
			// while the animator's "close" bool is true and then leads to Closed. A
			// DeactivateOnStateExit behaviour is attached in that chain.
			var close = new RuntimeAnimatorController("Window");
			close.AddState("Open").Loop();
			close.AddState("Close", 0.25f, a => a.GetBool(WindowState.close.ToString())).Then("Closed").With(ScriptableObject.CreateInstance<DeactivateOnStateExit>());
			close.AddState("Closed").Loop();
			// The windows are built in the order Potion, Coin, Energy; each starts inactive and is
			// paired with its enum value in a Window entry.
			special.Set("inAppWindows", new[] { InAppWindows.Potion, InAppWindows.Coin, InAppWindows.Energy }.Select(w =>
			{
				var window = Node(w + "Window", canvas, false);
				window.AddComponent<Animator>().runtimeAnimatorController = close;
				Add<SpecialWindowButton>("Close" + w + "Window", window.transform).Set("state", WindowState.close).Set("window", w);
				// For the energy window, Packs adds nothing, because its filter only lets coin or
				// potion products through.
				Packs(w, window);
				return new Window { name = w, window = window };
			}).ToArray());
			Message(canvas);
		}

		// The packs of a coin or potion window; the level's buy-potion window holds the potion packs too.
		internal static void Packs(InAppWindows w, GameObject window)
		{
			foreach (ProductEnum product in Enum.GetValues(typeof(ProductEnum)))
			{
				// A product is kept only if IsCoin holds for the coin window, or IsPotion for the
				// potion window; any other window skips every product.
				if (!(w == InAppWindows.Coin ? InAppHelper.IsCoin(product) : w == InAppWindows.Potion && InAppHelper.IsPotion(product))) continue;
				var buy = Add<InAppButton>(product.ToString(), window.transform).Set("product", product);
				// ui is typed as Component so the coin and potion UI share one Set chain with the
				// same three fields.
				Component ui = w == InAppWindows.Coin ? buy.gameObject.AddComponent<CoinInAppUI>() : buy.gameObject.AddComponent<PotionInAppUI>();
				ui.Set("product", product).Set("totalCoin", Label(product + "Total", buy.transform)).Set("price", Label(product + "Price", buy.transform));
			}
		}

		// The purchase message, on the menus and the level.
		internal static void Message(Transform canvas)
		{
			var message = Add<PurchaserMessage>("PurchaserMessage", canvas);
			var box = Node("InAppMessage", message.transform, false).transform;
			// This close button sets only the window state, with no game state, unlike the level's
			// close buttons.
			Add<WindowButton>("CloseInAppMessage", box).Set("windowState", WindowState.close);
			message.Set("InAppMessageUI", box.gameObject).Set("topText", Label("InAppMessageTop", box)).Set("message", Label("InAppMessageText", box)).Set("bottomText", Label("InAppMessageBottom", box));
		}
	}
}
