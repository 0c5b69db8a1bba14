/*
 * A clickable text label that shows its serialized bullet name and, on click, broadcasts that name
 * and its enemy flag through the static OnLoadBullet event, which BulletLoader instances handle.
 */
using UI.ButtonNS;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Test.Bullet
{
    class BulletSelector : MyEventTrigger
    {
        public delegate void LoadBullet(string bulletName, bool isEnemyBullet);
        public static event LoadBullet OnLoadBullet;

        Text myText;
        [SerializeField]
        string bulletName;
        [SerializeField]
        bool isEnemyBullet;

        protected override void Start()
        {
            base.Start();
            // Needs a Text component on the same GameObject.
            myText = GetComponent<Text>();
            myText.text = bulletName;
        }

        public override void OnClikButton()
        {
            if (!ReferenceEquals(OnLoadBullet, null))
            {
                OnLoadBullet(bulletName, isEnemyBullet);
            }
        }
    }
}
