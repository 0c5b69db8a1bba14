/*
 * Loads the electric, acid rain and player prefabs from Resources once, when the first instance
 * wakes, and exposes them through read-only properties.
 */
using UnityEngine;

namespace Storage
{ 
    public class ResourceCenter : MonoBehaviour
    {
        public static ResourceCenter Instance { get; private set; }

        GameObject accuElectric;
        public GameObject AccusElectric
        {
            get { return accuElectric; }
        }

        GameObject acidRain;
        public GameObject AcidRain
        {
            get { return acidRain; }
        }

        GameObject player;
        public GameObject Player
        {
            get { return player; }
        }
        void Awake ()
        {
            if (Instance == null)
            {
                Instance = this;
                LoadAllGameObjects();
            }
            else
            {
                // There is no DontDestroyOnLoad here, so the instance lives only as long as its
                // scene. A destroyed instance compares equal to null in Unity, which lets the next
                // instance take over.
                Destroy(gameObject);
            }
        }

        void LoadAllGameObjects()
        {
            // Resources.Load returns null for a missing path, so any of these properties can be
            // null.
            accuElectric = Resources.Load<GameObject>(Utility.HelperPath.Support.Explosive.AccuElectric);
            acidRain = Resources.Load<GameObject>(Utility.HelperPath.Support.Explosive.AcidRain);
            player = Resources.Load<GameObject>(Utility.HelperPath.Character.Player);
        }
    }
}
