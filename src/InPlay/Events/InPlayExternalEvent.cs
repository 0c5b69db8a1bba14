/*
 * A singleton that forwards each enemy release to every IReleaseEnemyListener component on its own
 * GameObject; the first instance gathers these components once, in Start.
 */
using Character.EnemyNS.Interface;
using UnityEngine;

namespace InPlay.Events
{
    public class InPlayExternalEvent : MonoBehaviour
    {
        private IReleaseEnemyListener[] releaseEnemyListeners;

        private static InPlayExternalEvent _instance = null;

        public static InPlayExternalEvent Instance {

            get 
            {
                return _instance;
            }
        }

        private void Start()
        {
            if(_instance==null)
            {
                _instance=this;
                releaseEnemyListeners=GetComponents<IReleaseEnemyListener>();
            }
        }

        public void ReleaseEnemy(ICharacter iCharacter)
        {
            // Before Start has run, and on any instance that was not the first, the array is null
            // and the release is dropped without any call.
            if(releaseEnemyListeners==null)
            {
                return;
            }
            for (int i = 0; i < releaseEnemyListeners.Length; i++) {
                releaseEnemyListeners[i].OnReleaseEnemy(iCharacter);
            }
        }

        
    }
}
