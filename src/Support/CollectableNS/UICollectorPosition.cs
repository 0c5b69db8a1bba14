/*
 * Gives HUD target points for collected things. Fixed points are read from serialized transforms
 * each time they are asked for. Per-item points are pushed by WeaponUI and ExplosiveUI through
 * their SendCollectorUIPosition events, but only while this component is enabled. Instance is set
 * in Awake, and GetCollectorPosByItemName knows only the items whose rack UI has reported.
 */
using System.Collections.Generic;
using Support.ItemNS.Enum;
using UI.RackItemNS.Explosive;
using UI.RackItemNS.Weapon;
using UnityEngine;

namespace Support.CollectableNS
{
    // Where collected things fly to on the HUD: fixed points set on the scene, plus the rack slot
    // of each item as the rack reports it.
    public class UICollectorPosition : MonoBehaviour
    {
        [SerializeField] Transform coinCollector;
        [SerializeField] Transform gateHealth;
        [SerializeField] Transform potion;
        [SerializeField] Transform weaponCollector;

        [Header("Explosive slots")]
        [SerializeField] Transform explosiveRight;
        [SerializeField] Transform explosiveMidleRight;
        [SerializeField] Transform explosiveMidleLeft;
        [SerializeField] Transform explosiveLeft;

        /// <summary>
        /// Filled only by the rack events. A repeated report for the same item overwrites its
        /// entry, so the last reported point wins.
        /// </summary>
        private Dictionary<ItemName, Vector3> collectorPositions = new Dictionary<ItemName, Vector3>();

        public static UICollectorPosition Instance { get; private set; }

        /// <summary>
        /// Each property reads the transform's world position when it is called, so a point that
        /// moves is seen without any refresh.
        /// </summary>
        public Vector3 CoinCollector { get { return coinCollector.position; } }
        public Vector3 GateHealthPosition { get { return gateHealth.position; } }
        public Vector3 PotionPosition { get { return potion.position; } }
        public Vector3 WeaponCollectorPosition { get { return weaponCollector.position; } }
        public Vector3 ExplosiveRightPosition { get { return explosiveRight.position; } }
        public Vector3 ExplosiveMidleRightPosition { get { return explosiveMidleRight.position; } }
        public Vector3 ExplosiveMidleLeftPosition { get { return explosiveMidleLeft.position; } }
        public Vector3 ExplosiveLeftPosition { get { return explosiveLeft.position; } }

        // Throws KeyNotFoundException for an item that is not in the rack.
        public Vector3 GetCollectorPosByItemName(ItemName itemName)
        {
            return collectorPositions[itemName];
        }

        private void Awake()
        {
            // The last instance to wake becomes Instance, and an older one is not destroyed.
            Instance = this;
        }

        private void OnEnable()
        {
            // Subscribed here and removed in OnDisable, so reports sent while disabled are missed,
            // while points already stored stay in the dictionary.
            WeaponUI.SendCollectorUIPosition += SetCollectorPosition;
            ExplosiveUI.SendCollectorUIPosition += SetCollectorPosition;
        }

        private void OnDisable()
        {
            WeaponUI.SendCollectorUIPosition -= SetCollectorPosition;
            ExplosiveUI.SendCollectorUIPosition -= SetCollectorPosition;
        }

        private void SetCollectorPosition(ItemName itemName, Vector3 pos)
        {
            collectorPositions[itemName] = pos;
        }
    }
}
