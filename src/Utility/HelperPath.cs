/*
 * Builds relative asset paths and a save-file path from fixed segments, grouped into nested static
 * classes by asset kind. Most values are joined with System.IO.Path.Combine, which uses the
 * platform separator. Profile.Path and GetFullEnemyPath join with a literal '/', and several Data
 * paths embed 'Offline/' inside a single segment. Child classes under Support join their own root
 * onto Support's root, so a path such as Support.Bullet.Enemy.Stone is built from four segments.
 * Every getter rebuilds its string on each call; only the static root fields are computed once.
 */
using System.IO;
using UnityEngine;

namespace Utility{
    public static class HelperPath
    {
        #region constants

        /// <summary>
        /// Root for character assets; Player combines Character with the segment Player.
        /// </summary>
        public static class Character
        {
            static  string path = "Character";
            public static string Player{
                get { return System.IO.Path.Combine(path, "Player"); }
            }
        }

        /// <summary>
        /// The only entry not under a relative asset root: it points into
        /// Application.persistentDataPath.
        /// </summary>
        public static class Profile
        {
            public static string Path
            {
                // Rebuilt on each access from the current global::Profile.AlvoRia.TheProfile, so
                // the file follows whichever profile is set. global:: is needed because this
                // nested class is itself named Profile and would hide the outer type. With
                // persistentDataPath D and profile P, the result is D/P_wakiah.mgs.
                get { return Application.persistentDataPath + "/" + global::Profile.AlvoRia.TheProfile + "_wakiah.mgs"; }
            }
        }

        public static class Data
        {
            /// <summary>
            /// Root for data files; none of these values carries a file extension.
            /// </summary>
            static string path = "Data";
            public static string ProfileStageJson
            {
                get { return System.IO.Path.Combine(path, "ProfileStage"); }
            }

            public static string DataStageJson
            {
                // Combine joins only Data and this segment, so the embedded '/' stays as written.
                // On Windows the result is Data\Offline/DataStageOfflineDesign; elsewhere it is
                // Data/Offline/DataStageOfflineDesign.
                get { return System.IO.Path.Combine(path, "Offline/DataStageOfflineDesign"); }
            }
            public static string ZombieJson
            {
                get { return System.IO.Path.Combine(path, "Offline/ZombieOffline"); }
            }

            public static string ItemExtra
            {
                get { return System.IO.Path.Combine(path, "Offline/ItemExtraOffline"); }
            }

            public static string ItemLevelJson
            {
                get { return System.IO.Path.Combine(path, "Offline/ItemLevelOffline"); }
            }

            /// <summary>
            /// ZombieDetails, UserItem, ProfileStage and Languages sit directly under Data, outside
            /// the Offline folder used by the four other entries.
            /// </summary>
            public static string ZombieDetailJson
            {
                get { return System.IO.Path.Combine(path, "ZombieDetails"); }
            }

            public static string UserItemJson
            {
                get { return System.IO.Path.Combine(path, "UserItem"); }
            }

            public static string LanguagesJson
            {
                get { return System.IO.Path.Combine(path, "Languages"); }
            }
        }

        public static class Enemy
        {
            /// <summary>
            /// Read-only root for enemy assets, read by GetFullEnemyPath at the bottom of
            /// HelperPath.
            /// </summary>
            static readonly  string path = "Enemy";
            public static string Dir{
                get { return path; }
            }
        }

        public static class FuUI
        {
            static string path = "UI";

            public static string EnemyHealth
            {
                // The segment is the literal EnemyHealt, which differs from the property name; the
                // path follows the literal.
                get { return System.IO.Path.Combine(path, "EnemyHealt"); }
            }
        }

        public static class Support
        {
            /// <summary>
            /// Shared root for the nested Collectable, Bullet, Explosive and Defense classes, and
            /// for the text and UI paths declared directly in Support.
            /// </summary>
            static string path = "Support";

            public static class Collectable
            {
                /// <summary>
                /// Collectable declares its own path field, which hides Support.path inside it, so
                /// the outer root has to be named explicitly. This field is set once, when
                /// Collectable is first used.
                /// </summary>
                static string path = System.IO.Path.Combine(Support.path, "Collectable");

                /// <summary>
                /// Coin, GiftItem, UnlockedItem, HealthGift and PotionGift all resolve to
                /// Support/Collectable/&lt;Name&gt;, and each segment equals its property name.
                /// </summary>
                public static string Coin
                {
                    get { return System.IO.Path.Combine(path, "Coin"); }
                }


                public static string GiftItem
                {
                    get { return System.IO.Path.Combine(path, "GiftItem"); }
                }

                public static string UnlockedItem
                {
                    get { return System.IO.Path.Combine(path, "UnlockedItem"); }
                }

                public static string HealthGift
                {
                    get { return System.IO.Path.Combine(path, "HealthGift"); }
                }
                public static string PotionGift
                {
                    get { return System.IO.Path.Combine(path, "PotionGift"); }
                }
            }

            /// <summary>
            /// BarUI and the text paths further down sit directly under Support, not under a child
            /// folder.
            /// </summary>
            public static string BarUI
            {
                get { return System.IO.Path.Combine(path, "BarUI"); }
            }

            public static class Bullet
            {
                /// <summary>
                /// Unlike the field roots in the sibling classes, this root is a property and is
                /// recombined on every access. Nothing here reassigns Support.path, so the result
                /// is the same each time.
                /// </summary>
                static string path
                {
                    get { return System.IO.Path.Combine(Support.path, "Bullet"); }
                }

                public static string PistolBullet
                {
                    get { return System.IO.Path.Combine(path, "PistolBullet"); }
                }

                public static string ShotgunBullet
                {
                    get { return System.IO.Path.Combine(path, "ShotgunBullet"); }
                }

                public static string RPGBullet
                {
                    get { return System.IO.Path.Combine(path, "RPGBullet"); }
                }

                /// <summary>
                /// The casing of the RPG segments differs: RPGBullet and RpgBulletNew here, and
                /// RpgBullet under Enemy. These are distinct names wherever a lookup is
                /// case-sensitive.
                /// </summary>
                public static string RPGBulletNew
                {
                    get
                    {
                        return System.IO.Path.Combine(path, "RpgBulletNew");
                    }
                }

                public static string GeneralBullet
                {
                    get { return System.IO.Path.Combine(path, "GeneralBullet"); }
                }

                public static string SmallBullet
                {
                    get { return System.IO.Path.Combine(path, "SmallBullet"); }
                }

                /// <summary>
                /// The Hitman and Commando entries map to segments prefixed with SmallBullet, not
                /// to their property names.
                /// </summary>
                public static string HitmanBullet
                {
                    get { return System.IO.Path.Combine(path, "SmallBulletHitman"); }
                }

                public static string CommandoBullet
                {
                    get { return System.IO.Path.Combine(path, "SmallBulletCommando"); }
                }

                public static string MinigunBullet
                {
                    get { return System.IO.Path.Combine(path, "MinigunBullet"); }
                }

                public static string InvisibleBullet
                {
                    get { return System.IO.Path.Combine(path, "InvisibleBullet"); }
                }

                /// <summary>
                /// A second class named Enemy, separate from HelperPath.Enemy. Inside HelperPath,
                /// the unqualified Enemy in GetFullEnemyPath still means the outer class. Paths
                /// here nest one level deeper, as Support/Bullet/Enemy/&lt;Name&gt;.
                /// </summary>
                public static class Enemy
                {
                    static string path
                    {
                        // Bullet.path is named explicitly because an unqualified path here would
                        // refer to this property itself.
                        get { return System.IO.Path.Combine(Bullet.path, "Enemy"); }
                    }

                    public static string MeleeBullet
                    {
                        get { return System.IO.Path.Combine(path, "MeleeBullet"); }
                    }

                    public static string MosquitoBullet
                    {
                        get { return System.IO.Path.Combine(path, "MosquitoBullet"); }
                    }

                    /// <summary>
                    /// The property is spelled LongRangeBulet but returns the segment
                    /// LongRangeBullet; callers use the property name, while the path carries the
                    /// segment.
                    /// </summary>
                    public static string LongRangeBulet
                    {
                        get { return System.IO.Path.Combine(path, "LongRangeBullet"); }
                    }

                    public static string EnemyMinigunBullet
                    {
                        get { return System.IO.Path.Combine(path, "EnemyMinigunBullet"); }
                    }

                    public static string Stone
                    {
                        get { return System.IO.Path.Combine(path, "Stone"); }
                    }

                    public static string Shuriken
                    {
                        get { return System.IO.Path.Combine(path, "Shuriken"); }
                    }

                    public static string RPG
                    {
                        get { return System.IO.Path.Combine(path, "RpgBullet"); }
                    }
                }
            }

            public static class Explosive
            {
                /// <summary>
                /// Set once on first use from Support.path, the same pattern as Collectable. The
                /// VFX entries further down share this single folder with the non-VFX entries.
                /// </summary>
                static string path = System.IO.Path.Combine(Support.path, "Explosive");

                public static string Grenade
                {
                    get { return System.IO.Path.Combine(path, "Grenade"); }
                }

                public static string Molotov
                {
                    get { return System.IO.Path.Combine(path, "Molotov"); }
                }

                public static string Freeze
                {
                    get { return System.IO.Path.Combine(path, "Freeze"); }
                }

                public static string AirStrike
                {
                    get { return System.IO.Path.Combine(path, "AirStrike"); }
                }

                public static string Explode
                {
                    get { return System.IO.Path.Combine(path, "Explode"); }
                }

                public static string ExplodeRpg
                {
                    get { return System.IO.Path.Combine(path, "ExplodeRpg"); }
                }

                public static string ExplodeMosquito
                {
                    get { return System.IO.Path.Combine(path, "ExplodeMosquito"); }
                }

                public static string AccuElectric
                {
                    get { return System.IO.Path.Combine(path, "AccuElectric"); }
                }

                public static string Accu
                {
                    get { return System.IO.Path.Combine(path, "Accu"); }
                }
                public static string AcidRain
                {
                    get { return System.IO.Path.Combine(path, "AcidRain"); }
                }

                public static string Backward
                {
                    get { return System.IO.Path.Combine(path, "Backward"); }
                }

                public static string BlackHole
                {
                    get { return System.IO.Path.Combine(path, "BlackHole"); }
                }

                public static string FreezeVFX
                {
                    get { return System.IO.Path.Combine(path, "FreezeVFX"); }
                }

                public static string GrenadeVFX
                {
                    get { return System.IO.Path.Combine(path, "GrenadeVFX"); }
                }

                public static string MolotovVFX
                {
                    get { return System.IO.Path.Combine(path, "MolotovVFX"); }
                }

                public static string AirStrikeVFX
                {
                    get { return System.IO.Path.Combine(path, "AirStrikeVFX"); }
                }

                public static string BlackHoleVFX
                {
                    get { return System.IO.Path.Combine(path, "BlackHoleVFX"); }
                }
            }

            /// <summary>
            /// Same once-set root pattern as Collectable and Explosive, under Support/Defense.
            /// </summary>
            public static class Defense
            {
                static string path = System.IO.Path.Combine(Support.path, "Defense");

                public static string HitMan
                {
                    get { return System.IO.Path.Combine(path, "HitMan"); }
                }

                public static string Commando
                {
                    get { return System.IO.Path.Combine(path, "Commando"); }
                }

                /// <summary>
                /// FlameThrower resolves to the segment Burner, not FlameThrower.
                /// </summary>
                public static string FlameThrower
                {
                    get { return System.IO.Path.Combine(path, "Burner"); }
                }

                public static string Spike
                {
                    get { return System.IO.Path.Combine(path, "Spike"); }
                }
            }

            /// <summary>
            /// These text and hand paths join directly onto Support's root, so DamageText becomes
            /// Support/DamageText.
            /// </summary>
            public static string DamageText
            {
                get { return System.IO.Path.Combine(path, "DamageText"); }
            }

            public static string GoldText
            {
                get { return System.IO.Path.Combine(path, "GoldText"); }
            }

            public static string Hand
            {
                get { return System.IO.Path.Combine(path, "Hand"); }
            }

            public static string HealthText
            {
                // HealthText resolves to the segment ReceivedDamageText.
                get { return System.IO.Path.Combine(path, "ReceivedDamageText"); }
            }
        }

        public static class Sound
        {
            /// <summary>
            /// Root for audio; all entries sit directly under Sound, with no subfolders.
            /// </summary>
            static string path = "Sound";

            public static string TestFire
            {
                // TestFire and AK47 return identical Sound/AK47 strings.
                get { return System.IO.Path.Combine(path, "AK47"); }
            }

            public static string Reload
            {
                get { return System.IO.Path.Combine(path, "WeaponReload"); }
            }

            public static string Pistol
            {
                get { return System.IO.Path.Combine(path, "Pistol"); }
            }

            /// <summary>
            /// SilencedWeapon maps to the segment SilencedPistol.
            /// </summary>
            public static string SilencedWeapon
            {
                get { return System.IO.Path.Combine(path, "SilencedPistol"); }
            }

            public static string Shotgun
            {
                get { return System.IO.Path.Combine(path, "Shotgun"); }
            }

            public static string MP5
            {
                get { return System.IO.Path.Combine(path, "MP5"); }
            }

            public static string AK47
            {
                get { return System.IO.Path.Combine(path, "AK47"); }
            }

            public static string M16
            {
                get { return System.IO.Path.Combine(path, "M16"); }
            }

            public static string Sniper
            {
                get { return System.IO.Path.Combine(path, "Sniper"); }
            }

            public static string RPG
            {
                get { return System.IO.Path.Combine(path, "RPG"); }
            }

            public static string Minigun
            {
                get { return System.IO.Path.Combine(path, "Minigun"); }
            }

            public static string Aug
            {
                get { return System.IO.Path.Combine(path, "Aug"); }
            }

            public static string SoundFirePrefab
            {
                get { return System.IO.Path.Combine(path, "AudioSourceSvc"); }
            }

            /// <summary>
            /// Differs from SoundFirePrefab only by the AutoKill suffix on the segment.
            /// </summary>
            public static string SoundFirePrefabAutoKill
            {
                get { return System.IO.Path.Combine(path, "AudioSourceSvcAutoKill"); }
            }
        }

        /// <summary>
        /// Background sprite paths are keyed by screen resolution rather than by fixed names.
        /// </summary>
        public static class Background
        {
            static string path = "Background";

            public static string Sprite(Vector2 screen)
            {
                // Formats the screen size with string.Format, so a whole-number vector (1920,
                // 1080) gives Background/1920x1080. Fractional components keep their decimals and
                // use the current culture's separator, as in 1920.5x1080.
                return System.IO.Path.Combine(Background.path, string.Format("{0}x{1}", screen.x, screen.y));
            }
        }

        /// <summary>
        /// One entry per weapon, with the weapon named in both the folder and the leaf, so a new
        /// weapon needs a With&lt;Weapon&gt; folder holding Player&lt;Weapon&gt;.
        /// </summary>
        public static class PlayerAnimation
        {
            static string path = "PlayerAnimation";

            public static string Pistol{
                // Nests two Combine calls, giving PlayerAnimation/WithPistol/PlayerPistol with the
                // platform separator throughout, unlike the embedded '/' in the Data paths.
                get { return System.IO.Path.Combine(path, System.IO.Path.Combine("WithPistol", "PlayerPistol")); }
            }

            public static string Shotgun
            {
                get { return System.IO.Path.Combine(path, System.IO.Path.Combine("WithShotgun", "PlayerShotgun")); }
            }

            public static string UZI
            {
                get { return System.IO.Path.Combine(path, System.IO.Path.Combine("WithUZI", "PlayerUZI")); }
            }

            public static string MP5
            {
                get { return System.IO.Path.Combine(path, System.IO.Path.Combine("WithMP5", "PlayerMP5")); }
            }

            public static string AK47
            {
                get { return System.IO.Path.Combine(path, System.IO.Path.Combine("WithAK47", "PlayerAK47")); }
            }

            public static string M16
            {
                get { return System.IO.Path.Combine(path, System.IO.Path.Combine("WithM16", "PlayerM16")); }
            }

            public static string Sniper
            {
                get { return System.IO.Path.Combine(path, System.IO.Path.Combine("WithSniper", "PlayerSniper")); }
            }

            public static string Rpg
            {
                get { return System.IO.Path.Combine(path, System.IO.Path.Combine("WithRPG", "PlayerRPG")); }
            }

            public static string Minigun
            {
                get { return System.IO.Path.Combine(path, System.IO.Path.Combine("WithMinigun", "PlayerMinigun")); }
            }

            public static string Aug
            {
                get { return System.IO.Path.Combine(path, System.IO.Path.Combine("WithAug", "PlayerAug")); }
            }

            /// <summary>
            /// Follows the With&lt;Name&gt;/Player&lt;Name&gt; pattern with SilencedPistol as the
            /// name, matching the Sound.SilencedWeapon segment rather than the property name.
            /// </summary>
            public static string SilencedWeapon
            {
                get { return System.IO.Path.Combine(path, System.IO.Path.Combine("WithSilencedPistol", "PlayerSilencedPistol")); }
            }
        }

        public static class FriendAnimation
        {
            /// <summary>
            /// Same two-level With/Player pattern as PlayerAnimation, but under FriendAnimation;
            /// the leaf names still begin with Player.
            /// </summary>
            static string path = "FriendAnimation";

            public static string Hitman
            {
                get { return System.IO.Path.Combine(path, System.IO.Path.Combine("WithHitman", "PlayerHitman")); }
            }

            public static string Commando
            {
                get { return System.IO.Path.Combine(path, System.IO.Path.Combine("WithCommando", "PlayerCommando")); }
            }
        }
        #endregion

        #region Public Method
        public static string GetFullEnemyPath(string relativePath)
        {
            // Joins with a literal '/' instead of Combine, so Enemy/ plus relativePath is produced
            // on every platform. A relativePath that starts with '/' yields a double slash rather
            // than being treated as rooted.
            return Enemy.Dir + "/" + relativePath;
        }
        #endregion
    }
}
