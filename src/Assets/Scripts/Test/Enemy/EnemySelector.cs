/*
 * A clickable text label that shows one enemy's name and, when clicked, broadcasts that enemy's id
 * through a static event so a listener such as the spawner can act on it. Init must run before the
 * label shows anything.
 */
using UI.ButtonNS;
using UnityEngine.UI;

namespace Assets.Scripts.Test.Enemy
{
    class EnemySelector : MyEventTrigger
    {
        public delegate void SelectDelegate(int key);
        public static event SelectDelegate OnSelectDelegate;

        Text text;

        string enemy;
        int id;


        public void Init(int id, string enemyName)
        {
            this.id = id;
            this.enemy = enemyName;

            IniText();
        }

        void IniText()
        {
            text = GetComponent<Text>();
            text.text = enemy;
        }

        public override void OnClikButton()
        {
            if(OnSelectDelegate !=null)
            {
                OnSelectDelegate(id);
            }
        }
    }
}
