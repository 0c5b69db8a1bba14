/*
 * A single access point to the energy count and full state that lasts across scenes. It forwards
 * both to the IEnergyManager component that the first instance finds on its own object when it
 * wakes.
 */
using UnityEngine;

namespace Support.Energy
{
    public class EnergyManagerProxy : MonoBehaviour
    {
        public static EnergyManagerProxy Instance { get; private set; }

        private IEnergyManager iEnergyManager;

        public int GetTotalEnergy()
        {
            return iEnergyManager.TotalEnergy;
        }

        public bool IsEnergyFull
        {
            get
            {
                return iEnergyManager.IsEnergyFull;
            }
        }

        private void Awake()
        {
            if (Instance == null)
            {
                Instance = this;
                iEnergyManager = GetComponent<IEnergyManager>();
            }
            else if (Instance != this)
            {
                // Later copies remove themselves, so only the first instance and its energy
                // manager are used.
                Destroy(gameObject);
            }

            DontDestroyOnLoad(gameObject);
        }
    }
}
