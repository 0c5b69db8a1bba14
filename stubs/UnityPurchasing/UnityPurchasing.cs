// Stand-in for Unity IAP's set-up (UnityPurchasing, ConfigurationBuilder, StandardPurchasingModule): initialises at once, offline.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public class StandardPurchasingModule
	{
		public static StandardPurchasingModule Instance()
		{
			return new StandardPurchasingModule();
		}
	}

	public class ConfigurationBuilder
	{
		internal readonly List<ProductDefinition> definitions = new List<ProductDefinition>();

		public static ConfigurationBuilder Instance(StandardPurchasingModule module)
		{
			return new ConfigurationBuilder();
		}

		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			definitions.Add(new ProductDefinition(id));
			return this;
		}
	}

	public static class UnityPurchasing
	{
		// Test-only switch: while true, a purchase is paid and goes to ProcessPurchase; else every purchase fails unpaid.
		public static bool TestPaysPurchases;

		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			StoreController store = new StoreController(listener, builder.definitions);
			listener.OnInitialized(store, store);
		}
	}
}
