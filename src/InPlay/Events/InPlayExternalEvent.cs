using Character.EnemyNS.Interface;
using UnityEngine;

namespace InPlay.Events
{
    public class InPlayExternalEvent : MonoBehaviour
    {
        private IReleaseEnemyListener[] IBarrelListeners;

        private static InPlayExternalEvent _Pri = null;

        public static InPlayExternalEvent Instance {

            get 
            {
                return _Pri;
            }
        }

        private void Start()
        {
            if(_Pri==null)
            {
                _Pri=this;
                IBarrelListeners=GetComponents<IReleaseEnemyListener>();
            }
        }

        public void ReleaseEnemy(ICharacter iCharacter)
        {
            if(IBarrelListeners==null)
            {
                return;
            }
            for (int i = 0; i < IBarrelListeners.Length; i++) {
                IBarrelListeners[i].OnReleaseEnemy(iCharacter);
            }
        }

        
    }
}
