/*
 * Builds the promoted-game JSON address for the running platform and exposes the JSON stored from
 * the last successful download.
 */
using System.IO;
using LocalAds.Manager;
using UnityEngine;
using LocalAds.Enum;

namespace LocalAds.Utilily
{
    public static class LocalAdJsonHelper
    {
        static readonly string path = "http://games.example/api/games/getone/zombielegend/";

        public static string NewestGamesDataJson { get { return LocalAdGameJsonManager.Instance.GetJson(); } }

        public static string GetJsonUrl()
        {
            // Android and iPhone each get the base path with the lowercased platform name
            // appended, so Platform.Android gives ".../android"; any other platform gets null.
            if (Application.platform == RuntimePlatform.Android)
                return GetPath(Platform.Android);
            return
                Application.platform == RuntimePlatform.IPhonePlayer ?

                GetPath(Platform.IOS) : null;
        }
        static string GetPath(Platform platform)
        {
            return Path.Combine(path, platform.ToString().ToLower());
        }
    }
}
