using Character.EnemyNS.EnemyAttackNS;
using Character.EnemyNS.Interface;
using UnityEngine;

namespace InPlay.Manager
{
    // Gold earned in the level: an enemy at zero HP pays its resource and bonus and drops a coin (OnLoadGold);
    // a thief takes a coin (one gold) on each takeCoin. Sits on the InPlayRelay object after GiftLoader, which keeps the
    // position where the coin drops.
    public class GoldManager : MonoBehaviour, IEnemyListener
    {
        public delegate void LoadGoldDelegate();
        public delegate void MoneyComeDelegate(int money);
        public static event LoadGoldDelegate OnLoadGold;
        public static event MoneyComeDelegate OnMoneyCome;

        public static GoldManager Instance { get; private set; }

        public int Gold { get; private set; }

        void Awake()
        {
            Instance = this;
        }

        void OnEnable()
        {
            EnemyAttackResource.takeCoin += OnTakeCoin;
        }

        void OnDisable()
        {
            EnemyAttackResource.takeCoin -= OnTakeCoin;
        }

        public void OnEnemyCome(ICharacter enemy)
        {
        }

        public void OnEnemyZeroHP(ICharacter enemy)
        {
            int gold = enemy.EnemyResource.Resource + enemy.EnemyResource.Bonus;
            if (gold <= 0)
            {
                return;
            }
            AddGold(gold);
            if (OnLoadGold != null)
            {
                OnLoadGold();
            }
        }

        void OnTakeCoin()
        {
            AddGold(-1);
        }

        void AddGold(int gold)
        {
            Gold += gold;
            if (OnMoneyCome != null)
            {
                OnMoneyCome(gold);
            }
        }
    }
}
