// Stand-in for Unity IAP's store interfaces and results: the store answers every purchase unpaid unless a test pays.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public enum PurchaseProcessingResult { Complete }
	public enum PurchaseFailureReason { ProductUnavailable, PaymentDeclined }
	public enum InitializationFailureReason { }

	public interface IExtensionProvider { }

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
	}

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product i, PurchaseFailureReason p);
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct { get; private set; }
		internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
	}

	internal class StoreController : IStoreController, IExtensionProvider
	{
		private readonly IStoreListener listener;
		public ProductCollection products { get; private set; }

		public StoreController(IStoreListener listener, List<ProductDefinition> definitions)
		{
			this.listener = listener;
			products = new ProductCollection(definitions);
		}

		public void InitiatePurchase(Product product)
		{
			// Calls the listener back within this call and ignores ProcessPurchase's result; Unity
			// IAP answers later, once the store's payment flow ends.
			if (product == null)
				listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable);
			else if (UnityPurchasing.TestPaysPurchases)
				listener.ProcessPurchase(new PurchaseEventArgs(product));
			else
				listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
		}
	}
}
