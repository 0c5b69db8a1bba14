using Storage;
using UnityEngine;
using Utility;

namespace Support
{
    /// <summary>
    /// Memuat komponen berupa player, flame thrower, dan acid rain 
    /// </summary>
    public class ComponentLoader : MonoBehaviour
    {
        GameObject player;

        private void Start()
        {
            player = Instantiate(ResourceCenter.Instance.Player, transform);
        }

        /// <summary>
        /// Mengatur komponen Flame Thrower pada support
        /// </summary>
        private void SetFlame()
        {
            var flameSupport = Resources.Load<GameObject>(HelperPath.Support.Defense.FlameThrower);
            // Depends on player having been created in Start, so calling this earlier throws.
            Instantiate(flameSupport, player.transform.position, Quaternion.identity, transform);
        }

        /// <summary>
        /// Mengatur komponen Acid Rain pada support
        /// </summary>
        private void SetAcidRain()
        {
            Instantiate(ResourceCenter.Instance.AcidRain, transform);
        }
    }
}
