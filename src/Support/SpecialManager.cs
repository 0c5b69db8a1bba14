using InApp;
using UnityEngine;

namespace Support
{
    // Remembers the special in-app offers the player owns (DoubleCoin, MoreGift), kept in PlayerPrefs
    // under the product's store id. Lives on a kept manager object beside InAppManager.
    public class SpecialManager : MonoBehaviour
    {
        public static SpecialManager Instance { get; private set; }

        public bool DoubleCoin { get { return IsOwned(ProductEnum.DoubleCoin); } }

        public bool MoreGift { get { return IsOwned(ProductEnum.MoreGift); } }

        private bool IsOwned(ProductEnum product)
        {
            return PlayerPrefs.GetInt(Utility.InAppHelper.GetId(product), 0) == 1;
        }

        private void OnPurchaseSpecial(ProductEnum product)
        {
            PlayerPrefs.SetInt(Utility.InAppHelper.GetId(product), 1);
            PlayerPrefs.Save();
        }

        private void Awake()
        {
            if (Instance == null)
                Instance = this;
            else if (Instance != this)
                Destroy(this.gameObject);
            DontDestroyOnLoad(this.gameObject);
        }

        private void OnEnable()
        {
            InAppManager.OnPurchaseSpecial += OnPurchaseSpecial;
        }

        private void OnDisable()
        {
            InAppManager.OnPurchaseSpecial -= OnPurchaseSpecial;
        }
    }
}
