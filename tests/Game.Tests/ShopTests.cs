/*
 * Plays the shop from a fresh profile: the constructor starts the game in its own temp folder and
 * walks from Home into the Shop, so every test begins on the Shop screen with Pistol selected.
 * Assertions read the profile and item models through GameManager and check the labels, sprites
 * and bars the shop shows. Restarts reuse the folder to prove what is saved.
 * UnityPurchasing.TestPaysPurchases is static, so Dispose turns it off again before the engine is
 * reset and the folder deleted.
 */
using System;
using System.IO;
using System.Linq;
using Manager;
using Support.ItemNS.Enum;
using Support.ItemNS.Model;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // The shop, played from Home: browse, gold purchases, ammo, equip, in-app purchases.
    public class ShopTests : IDisposable
    {
        readonly string folder = Player.NewFolder();

        public ShopTests()
        {
            Player.Start(folder);
            // Reaching Home is not asserted here; the Shop assertion below would fail anyway if it
            // was not reached.
            Player.WaitForScene((int)SceneState.Home);
            Player.Click("ToShop");
            Assert.True(Player.WaitForScene((int)SceneState.Shop));
        }

        public void Dispose()
        {
            UnityPurchasing.TestPaysPurchases = false;
            EngineLoop.Reset();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Read through GameManager.Instance on each access, so after a restart it reflects the new
        /// instance's profile.
        /// </summary>
        static Profile.ProfileManager Profile { get { return GameManager.Instance.Profile; } }
        static UserItemModel Item(ItemName name) { return Profile.UserItem.GetByItemName(name); }
        /// <summary>
        /// GameObject.Find returns only active objects, so this is true only for an object that is
        /// both present and active.
        /// </summary>
        static bool Shown(string name) { return GameObject.Find(name) != null; }
        static string Sprite(string image) { return GameObject.Find(image).GetComponent<Image>().sprite.name; }
        /// <summary>
        /// Rows are numbered from 1, matching the Stat1Name through Stat5Name labels.
        /// </summary>
        static float Bar(int row) { return GameObject.Find("Stat" + row + "Bar").GetComponent<Image>().fillAmount; }

        [Fact]
        public void EachTabShowsItsItemsAndATappedItemShowsNameStarsAndStats()
        {
            var tabs = new[] { ("Weapon", new[] { "Pistol", "SilencedPistol", "Shotgun", "UZI", "MP5", "AK47", "M16", "Sniper", "RPG", "Minigun", "Aug" }),
                ("Explosive", new[] { "Grenade", "Molotov", "Freeze", "AirStrike", "Electric", "AcidRain", "PushBack", "AntiNoisy" }),
                ("Defense", new[] { "Hitman", "Commando", "FlameThrower", "Wall", "Spike" }) };
            // Each tab must show all of its own items and none of the other tabs' items.
            foreach (var (tab, items) in tabs)
            {
                Player.Click(tab);
                Assert.All(items, item => Assert.True(Shown(item), item));
                Assert.All(tabs.Where(t => t.Item1 != tab).SelectMany(t => t.Item2), item => Assert.False(Shown(item), item));
            }
            Player.Click("Explosive");
            Player.Click("Molotov");
            Assert.Equal("Molotov", Player.Label("ItemName"));
            // Molotov is not bought yet, and only the first of its three stars is yellow.
            Assert.Equal(new[] { "YellowStar", "DefaultStar", "DefaultStar" }, new[] { Sprite("Star1"), Sprite("Star2"), Sprite("Star3") });
            Assert.Equal(new[] { "Damage", "Rate", "Range", "Duration", "Noisy" }, Enumerable.Range(1, 5).Select(i => Player.Label("Stat" + i + "Name")));
            // Molotov has five stats, so the sixth row stays hidden.
            Assert.False(Shown("Stat6"));
            Assert.Equal("Unlock Now", Player.Label("UpgradeButtonName"));
            Player.Click("Weapon");
            Player.Click("UZI");
            // The same stat row is named per item: "Rate" on Molotov, "Fire Rate" on UZI.
            Assert.Equal("Fire Rate", Player.Label("Stat2Name"));
            Player.Click("Special");
            // The Special tab hides the item details and shows real-money prices instead.
            Assert.False(Shown("ItemDetails"));
            Assert.Equal("$3.99", Player.Label("DoubleCoinPrice"));
            Assert.Equal("$2.99", Player.Label("MoreGiftPrice"));
            Assert.Empty(Debug.errors);
        }

        [Fact]
        public void GoldUnlocksAndUpgradesAndTooLittleGoldBuysNothingAndOpensTheCoinStore()
        {
            Assert.Equal("Pistol", Player.Label("ItemName"));
            float damage = Bar(1);
            Player.Click("UpgradeButton");
            // From the starting 300 gold, the Pistol's first upgrade costs 200, leaving 100, and
            // the next one is priced at 500.
            Assert.Equal(100, Profile.Model.Gold);
            Assert.Equal("100", Player.Label("Money"));
            Assert.Equal(2, Item(ItemName.Pistol).ItemLevelId);
            Assert.Equal("YellowStar", Sprite("Star2"));
            Assert.True(Bar(1) > damage);
            Assert.Equal("500", Player.Label("UpgradePrice"));

            Player.Click("Shotgun");
            Player.Click("UpgradeButton");
            // Unlocking Shotgun needs more than the 100 left, so no gold is taken, it stays
            // unbought and the coin window opens.
            Assert.Equal(100, Profile.Model.Gold);
            Assert.False(Item(ItemName.Shotgun).Purchased);
            Assert.True(GameObject.Find("CoinWindow").activeSelf);

            Profile.Model.Gold = 1000;
            Player.Click("UpgradeButton");
            // The unlock costs 400 (1000 to 600), and the next upgrade is then priced at 600.
            Assert.Equal(600, Profile.Model.Gold);
            Assert.True(Item(ItemName.Shotgun).Purchased);
            Assert.Equal("Upgrade", Player.Label("UpgradeButtonName"));
            Assert.Equal("600", Player.Label("UpgradePrice"));
            Assert.Empty(Debug.errors);
        }

        [Fact]
        public void AtTheLastLevelUpgradeShowsMaxAndTakesNoGold()
        {
            Profile.Model.Gold = 1000;
            Player.Click("UpgradeButton");
            Player.Click("UpgradeButton");
            // The two upgrades cost 200 + 500, taking 1000 to 300; level 3 is the last, so the
            // price turns to Max.
            Assert.Equal(300, Profile.Model.Gold);
            Assert.Equal("Max", Player.Label("UpgradePrice"));
            Player.Click("UpgradeButton");
            // A tap at Max takes no gold and leaves the level at 3.
            Assert.Equal(300, Profile.Model.Gold);
            Assert.Equal(3, Item(ItemName.Pistol).ItemLevelId);
            Assert.Empty(Debug.errors);
        }

        [Fact]
        public void BuyingAmmoAddsAPackForItsPriceAndThePartPackBelowTheCapCostsItsShare()
        {
            Player.Click("Special");
            Player.Click("Explosive");
            Player.Click("Grenade");
            Assert.Equal("100", Player.Label("AmmoPrice"));
            Player.Click("BuyAmmoButton");
            // Grenades start at 3; one pack adds 3 more for 100 gold, and the equipped slot shows
            // 6.
            Assert.Equal(6, Item(ItemName.Grenade).Total);
            Assert.Equal(200, Profile.Model.Gold);
            Assert.Equal("6", Player.Label("Equipped1Ammo"));

            // 20 at most: with 18, the last 2 of a pack of 3 cost 2/3 of 100.
            Profile.Model.Gold = 1000;
            Item(ItemName.Grenade).Total = 18;
            // Selecting Grenade again makes the shop re-read the Total set directly above.
            Player.Click("Grenade");
            // 2/3 of 100 is 66.67, shown as 67, and 1000 - 67 leaves 933.
            Assert.Equal("67", Player.Label("AmmoPrice"));
            Player.Click("BuyAmmoButton");
            Assert.Equal(20, Item(ItemName.Grenade).Total);
            Assert.Equal(933, Profile.Model.Gold);
            Assert.Equal("Max", Player.Label("AmmoPrice"));
            // At the cap the price shows Max and a tap takes no gold.
            Player.Click("BuyAmmoButton");
            Assert.Equal(933, Profile.Model.Gold);
            Assert.Empty(Debug.errors);
        }

        [Fact]
        public void EquipAndUnequipChangeTheEquippedListAndAreSavedInTheProfile()
        {
            Profile.Model.Gold = 1000;
            Player.Click("Shotgun");
            Player.Click("UpgradeButton");
            // Unlocking Shotgun also puts it in the second weapon slot, next to Pistol.
            Assert.Equal(new[] { "Pistol", "Shotgun" }, Profile.EquipedItem.Weapons.Where(i => i != null).Select(i => i.Name));
            Assert.Equal("Shotgun", Sprite("Equipped2Image"));
            // The first slot, holding Pistol, offers no unequip button.
            Assert.False(Shown("Unequip1"));

            Player.Click("Unequip2");
            Assert.False(Item(ItemName.Shotgun).Equiped);
            Assert.False(Shown("Equipped2Item"));
            // Once unequipped, the details button offers Equip again.
            Assert.Equal("Equip", Player.Label("EquipButtonText"));

            Player.Click("EquipButton");
            Assert.True(Item(ItemName.Shotgun).Equiped);
            Assert.Equal("Shotgun", Sprite("Equipped2Image"));
            // After equipping, the Equip button is hidden.
            Assert.False(Shown("EquipButton"));

            Player.Click("Unequip2");
            // The test returns to Home before quitting, then restarts on the same folder to read
            // the saved profile.
            Player.Click("ToHome");
            Assert.True(Player.WaitForScene((int)SceneState.Home));
            EngineLoop.Quit();
            Player.Start(folder);
            Player.WaitForScene((int)SceneState.Home);
            Assert.True(Item(ItemName.Shotgun).Purchased);
            Assert.False(Item(ItemName.Shotgun).Equiped);
            // After the restart Shotgun is still bought but not equipped, leaving only Pistol in
            // the list.
            Assert.Equal(new[] { "Pistol" }, Profile.EquipedItem.Weapons.Where(i => i != null).Select(i => i.Name));
            Assert.Empty(Debug.errors);
        }

        [Fact]
        public void TheShareButtonComesBackWhenItsWaitEndedWhileItWasHidden()
        {
            // Stores a sharing time five seconds after now as DateTime.ToBinary text, then
            // restarts so the game reads it from PlayerPrefs.
            Utility.PlayerPrefsCenter.Instance.SaveString(Utility.PlayerPrefsKey.LastSharingTime, DateTime.UtcNow.AddSeconds(5).ToBinary().ToString());
            EngineLoop.Quit();
            Player.Start(folder);
            Player.WaitForScene((int)SceneState.Home);
            Player.Click("ToShop");
            Assert.True(Player.WaitForScene((int)SceneState.Shop));
            Assert.False(Shown("SharingReward"));
            var share = GameObject.Find("ShareOnFacebook");
            // The button is inactive while the wait ends, so the reward must come back when it is
            // enabled again, not only from updates it would have run while active.
            share.SetActive(false);
            // HasDelay must clear within RunUntil's ten real seconds.
            Assert.True(Player.RunUntil(() => !FacebookNS.FacebookSharingTimer.Instance.HasDelay));
            share.SetActive(true);
            Assert.True(Shown("SharingReward"));
            Player.Click("ShareOnFacebook");
            // The share pays 3000 on top of the starting 300.
            Assert.Equal(3300, Profile.Model.Gold);
            Assert.Empty(Debug.errors);
        }

        [Fact]
        public void InAppPurchasesFailUnpaidAndAPaidOneGrantsItsProduct()
        {
            Player.Click("OpenCoinWindow");
            Player.Click("Gold_12K");
            // Purchases are not paid yet, so each one reports FAILED and changes neither gold,
            // potions nor the item.
            Assert.Equal("FAILED", Player.Label("InAppMessageText"));
            Assert.Equal(300, Profile.Model.Gold);
            Player.Click("CloseInAppMessage");
            Assert.False(Shown("InAppMessage"));
            Player.Click("OpenPotionWindow");
            Player.Click("Potion_2");
            Assert.Equal("FAILED", Player.Label("InAppMessageText"));
            Assert.Equal(3, Profile.Model.Potion);
            Player.Click("Aug");
            // Aug costs real money, not gold.
            Assert.Equal("$1.99", Player.Label("PurchaseItemPrice"));
            Player.Click("PurchaseItemButton");
            Assert.False(Item(ItemName.Aug).Purchased);
            Player.Click("Special");
            Player.Click("DoubleCoin");
            Assert.False(Support.SpecialManager.Instance.DoubleCoin);
            Assert.Equal("FAILED", Player.Label("InAppMessageText"));

            // From here each purchase is paid and grants its product.
            UnityPurchasing.TestPaysPurchases = true;
            Player.Click("DoubleCoin");
            Assert.True(Support.SpecialManager.Instance.DoubleCoin);
            // Once Double Coin is bought its price label is hidden.
            Assert.False(Shown("DoubleCoinPrice"));
            Assert.Equal("SUCCESS", Player.Label("InAppMessageText"));
            Player.Click("Gold_12K");
            Assert.Equal(12300, Profile.Model.Gold);
            // 12000 is added to 300, and the label shows 12,300 with a thousands separator.
            Assert.Equal("12,300", Player.Label("Money"));
            Player.Click("Potion_2");
            // The two-potion pack takes the starting 3 to 5.
            Assert.Equal(5, Profile.Model.Potion);
            Player.Click("Weapon");
            Player.Click("Aug");
            Player.Click("PurchaseItemButton");
            Assert.True(Item(ItemName.Aug).Purchased);
            Assert.Equal(12300 + 29999, Profile.Model.Gold);
            // Once bought, Aug's button offers Upgrade.
            Assert.Equal("Upgrade", Player.Label("UpgradeButtonName"));
            Assert.Empty(Debug.errors);
        }
    }
}
