/*
 * Shows a translated warning when a supporting enemy or a resource-attacking enemy appears.
 * EnemySupport.OnComing and EnemyAttackResource.OnCome both lead to OnSupportComing, the latter as
 * the Money type. OnSupportComing looks the message up in a table and shows the panel.
 */
using Character.EnemyNS.Enum;
using Support.Language;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace UI.HUD
{
    public class EnemyMessage : MonoBehaviour
    {
        [SerializeField]
        Text textMessage;

        [SerializeField]
        GameObject enemyMessage;

        IDictionary<EnemySupportType, string> messages;

        /// <summary>
        /// The table is built in the constructor, so it exists before any event arrives. Its
        /// strings pass through LanguageManager only when shown.
        /// </summary>
        public EnemyMessage()
        {

            messages = new Dictionary<EnemySupportType, string>
            {

                {EnemySupportType.HP, "Doctor is coming, kill her first!"},
                {EnemySupportType.Speed, "Jendral is coming, kill him first!"},
                {EnemySupportType.Money, "Thief is coming, he steals your coins."}
            };

        }

        void OnEnable()
        {
            Character.EnemyNS.EnemyAttackNS.EnemyAttackResource.OnCome += OnThiefComes;
            Character.EnemyNS.EnemySupport.OnComing += OnSupportComing;

        }

        void OnDisable()
        {
            Character.EnemyNS.EnemySupport.OnComing -= OnSupportComing;
            Character.EnemyNS.EnemyAttackNS.EnemyAttackResource.OnCome -= OnThiefComes;
        }

        void OnSupportComing(EnemySupportType type)
        {

            // Types without an entry are ignored, and no panel appears for them.
            if (messages.ContainsKey(type))
            {
                GiveMessage(messages[type]);
            }
        }

        void OnThiefComes()
        {
            OnSupportComing(EnemySupportType.Money);
        }

        void GiveMessage(string message)
        {
            enemyMessage.SetActive(true);
            textMessage.text = LanguageManager.Instance.GetTranslatedWord(message);

        }
    }
}
