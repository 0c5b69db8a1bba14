using UnityEngine;
using UnityEngine.Purchasing;
namespace InApp
{
    /// <summary>
    /// Unity IAP store listener. It turns shop button requests into store purchases, and store
    /// results into the static OnPurchaseProduct, OnSuccess and OnError events.
    /// </summary>
    public class Purchaser : MonoBehaviour,IStoreListener
    {
        private const string kProductNameAppleSubscription = "com.TelverioStudio.ZombieLegend";  
        private const string kProductNameGooglePlaySubscription = "com.TelverioStudio.ZombieLegend";

        private IStoreController m_StoreController;          // The Unity Purchasing system.
        private IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.
       


        #region delegate
        public delegate void PurchaseProduct(ProductEnum product);
        public static event PurchaseProduct OnPurchaseProduct;

        public delegate void Reporter();
        public static event Reporter OnSuccess;
        public static event Reporter OnError;
        #endregion

        #region reporter
        private void OnErrorReport()
        {
            if(!ReferenceEquals(OnError,null))
            {
                OnError();
            }
        }

        /// <summary>
        /// The product event is raised before OnSuccess, so anything that grants the item has
        /// already run when success is reported.
        /// </summary>
        private void OnPurchaseProductReport(ProductEnum product)
        {
            if(!ReferenceEquals(OnPurchaseProduct,null))
            {
                OnPurchaseProduct(product);
            }

            if(!ReferenceEquals(OnSuccess,null))
            {
                OnSuccess();
            }

        }
        #endregion

    
        #region Monobehaviour
        private void Awake()
        {
            // Kept across scene loads, so the store controller and this listener outlive the scene
            // that created them.
            DontDestroyOnLoad(gameObject);
        }

        private void Start()
        {
            // m_StoreController is set only in OnInitialized, which arrives asynchronously. Null
            // means initialization has not completed.
            if (m_StoreController == null)
            {
                InitializePurchasing();
            }
        }

        public void InitializePurchasing()
        {
            // If we have already connected to Purchasing ...
            if (IsInitialized())
            {
                // ... we are done here.
                return;
            }
             // Create a builder, first passing in a suite of Unity provided stores.
            var builder=ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

            // Add a product to sell / restore by way of its identifier, associating the general identifier
            // with its store-specific identifiers.
            builder.AddProduct("gold12k", ProductType.Consumable);
            // These ids must match the strings InAppHelper.GetId produces. An id left out of this
            // list makes WithID return null, and the purchase reports an error.
            builder.AddProduct("gold25k", ProductType.Consumable);
            builder.AddProduct("gold50k", ProductType.Consumable);
            builder.AddProduct("gold100k", ProductType.Consumable);
            builder.AddProduct("gold200k", ProductType.Consumable);
            builder.AddProduct("gold400k", ProductType.Consumable);
            builder.AddProduct("gold800k", ProductType.Consumable);
            builder.AddProduct("gold1200k", ProductType.Consumable);
            builder.AddProduct("potion2", ProductType.Consumable);
            builder.AddProduct("potion4", ProductType.Consumable);
            builder.AddProduct("potion10", ProductType.Consumable);
            builder.AddProduct("potion30", ProductType.Consumable);
            builder.AddProduct("potion100", ProductType.Consumable);
            builder.AddProduct("potion250", ProductType.Consumable);
            builder.AddProduct("potion750", ProductType.Consumable);
            builder.AddProduct("potion2000", ProductType.Consumable);

            // NonConsumable products stay owned after purchase. The store may deliver them again
            // on restore, which runs ProcessPurchase once more.
            builder.AddProduct("doublecoin", ProductType.NonConsumable);
            builder.AddProduct("moregift", ProductType.NonConsumable);
            builder.AddProduct("aug", ProductType.NonConsumable);
            builder.AddProduct("minigun", ProductType.NonConsumable);
            builder.AddProduct("airstrike", ProductType.NonConsumable);
            builder.AddProduct("flamethrower", ProductType.NonConsumable);

            // Returns at once; the store calls OnInitialized or OnInitializeFailed later. Until
            // then, every purchase request raises OnError.
            UnityPurchasing.Initialize(this, builder);
        }

        private bool IsInitialized()
        {
            // Only say we are initialized if both the Purchasing references are set.
            return m_StoreController != null && m_StoreExtensionProvider != null;
        }

        private void OnEnable()
        {
            InAppButton.OnPurchaseProduct+=OnPurchaseProductHandler;
            UI.ShopNS.PurchaseEquipmentButton.OnPurchaseProduct+=OnPurchaseProductHandler;
        }

        private void OnDisable()
        {
            InAppButton.OnPurchaseProduct-=OnPurchaseProductHandler;
            UI.ShopNS.PurchaseEquipmentButton.OnPurchaseProduct-=OnPurchaseProductHandler;
        }


        void OnPurchaseProductHandler(ProductEnum product)
        {
            string productId=Utility.InAppHelper.GetId(product);
            BuyProductID(productId);
        }


        /// <summary>
        /// Every refusal here raises OnError. A purchase that does start reports later through
        /// ProcessPurchase or OnPurchaseFailed.
        /// </summary>
        void BuyProductID(string productId)
        {
            // If Purchasing has been initialized ...
            if (IsInitialized())
            {
                // ... look up the Product reference with the general product identifier and the Purchasing 
                // system's products collection.
                Product product = m_StoreController.products.WithID(productId);

                // If the look up found a product for this device's store and that product is ready to be sold ... 
                if (product != null && product.availableToPurchase)
                {
                    m_StoreController.InitiatePurchase(product);
                }
                // Otherwise ...
                else
                {
                    // ... report the product look-up failure situation  
                    OnErrorReport();
                }
            }
            // Otherwise ...
            else
            {
                // .. report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
                // retrying initialization.
                OnErrorReport();
            }
        }
        #endregion


        #region store override
        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            // Purchasing has succeeded initializing. Collect our Purchasing references.

            m_StoreController = controller;
            m_StoreExtensionProvider = extensions;
        }

        /// <summary>
        /// Always returns Complete, so the store finishes the transaction and does not deliver it
        /// again. An id mapping to ProductEnum.None raises OnError and grants nothing.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {
            ProductEnum product=Utility.InAppHelper.GetProduct(args.purchasedProduct.definition.id);
            if(product==ProductEnum.None)
            {
                OnErrorReport();
            }
            else
            {
                OnPurchaseProductReport(product);
            }
            return PurchaseProcessingResult.Complete;
        }

        
        /// <summary>
        /// The failure reason is not passed on. Listeners only learn that the purchase failed.
        /// </summary>
        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            OnErrorReport();
        }


        public void OnInitializeFailed(InitializationFailureReason error)
        {
        }
        #endregion
    }
}
