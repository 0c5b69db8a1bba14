// Stand-in for Unity IAP's products (Product, ProductDefinition, ProductCollection, ProductType).
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable, NonConsumable }

	public class ProductDefinition
	{
		public string id { get; private set; }
		public ProductDefinition(string id) { this.id = id; }
	}

	public class Product
	{
		public ProductDefinition definition { get; private set; }
		/// <summary>
		/// Fixed true here; Unity IAP gives false for a product the store did not retrieve.
		/// </summary>
		public bool availableToPurchase { get { return true; } }
		internal Product(ProductDefinition definition) { this.definition = definition; }
	}

	public class ProductCollection
	{
		private readonly Dictionary<string, Product> byId = new Dictionary<string, Product>();

		internal ProductCollection(IEnumerable<ProductDefinition> definitions)
		{
			foreach (ProductDefinition d in definitions)
				byId[d.id] = new Product(d);
		}

		public Product WithID(string id)
		{
			Product p;
			return id != null && byId.TryGetValue(id, out p) ? p : null;
		}
	}
}
