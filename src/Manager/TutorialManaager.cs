/*
 * Loads the hand prefab from Resources when the scene starts.
 */
using UnityEngine;

namespace Manager
{
    class TutorialManaager : MonoBehaviour
    {
        void Start()
        {
            GameObject originObj = Resources.Load<GameObject>(Utility.HelperPath.Support.Hand);
        }
        
    }
}
