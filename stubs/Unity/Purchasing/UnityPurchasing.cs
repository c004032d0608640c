// Stand-in for Unity IAP (UnityEngine.Purchasing). No store: initialisation succeeds at once with the products
// added to the builder, and a purchase answers unpaid (OnPurchaseFailed with PaymentDeclined, never ProcessPurchase).
// Test-only: a test may set UnityPurchasing.testPays = true, then a purchase calls ProcessPurchase instead.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public interface IPurchasingModule
	{
	}

	public interface IStoreExtension
	{
	}

	public interface IAppleExtensions : IStoreExtension
	{
		void RestoreTransactions(Action<bool> callback);
	}

	public interface IExtensionProvider
	{
		T GetExtension<T>() where T : IStoreExtension;
	}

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

	public enum ProductType
	{
		Consumable,
	}

	public enum PurchaseProcessingResult
	{
		Complete,
	}

	public enum InitializationFailureReason
	{
	}

	public enum PurchaseFailureReason
	{
		PaymentDeclined,
	}

	public class AppleAppStore
	{
		public const string Name = "AppleAppStore";
	}

	public class GooglePlay
	{
		public const string Name = "GooglePlay";
	}

	public class StandardPurchasingModule : IPurchasingModule
	{
		public static StandardPurchasingModule Instance()
		{
			return new StandardPurchasingModule();
		}
	}

	// Store name -> the product's id in that store.
	public class IDs : IEnumerable<KeyValuePair<string, string>>
	{
		Dictionary<string, string> ids = new Dictionary<string, string>();

		public void Add(string id, params string[] stores)
		{
			foreach (string store in stores)
				ids[store] = id;
		}

		public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
		{
			return ids.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public class ConfigurationBuilder
	{
		internal List<Product> products = new List<Product>();

		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
		{
			// The modules passed in are ignored.
			return new ConfigurationBuilder();
		}

		// Price by position: "0.99 USD", "1.99 USD", ...; the store id is the Google Play one.
		public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
		{
			string storeId = id;
			foreach (var pair in storeIDs)
				if (pair.Key == GooglePlay.Name)
					storeId = pair.Value;
			string price = (products.Count + 1 - 0.01).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " USD";
			products.Add(new Product(new ProductDefinition(id, storeId), new ProductMetadata(price, id)));
			return this;
		}
	}

	public static class UnityPurchasing
	{
		// Test-only: true makes InitiatePurchase pay (ProcessPurchase) instead of failing.
		public static bool testPays;

		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			listener.OnInitialized(new StoreController(listener, builder.products.ToArray()), new ExtensionProvider());
		}

		class StoreController : IStoreController
		{
			IStoreListener listener;

			public ProductCollection products { get; private set; }

			public StoreController(IStoreListener listener, Product[] all)
			{
				this.listener = listener;
				products = new ProductCollection(all);
			}

			public void InitiatePurchase(Product product)
			{
				if (testPays)
					listener.ProcessPurchase(new PurchaseEventArgs(product));
				else
					listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
			}
		}

		// Only Apple platforms ask for an extension.
		class ExtensionProvider : IExtensionProvider
		{
			public T GetExtension<T>() where T : IStoreExtension
			{
				// Every extension type gives null in this stub, so a caller that asks for
				// IAppleExtensions gets null, unlike Unity IAP, which returns the active store's
				// extension object.
				return default(T);
			}
		}
	}

	public class ProductCollection
	{
		public Product[] all { get; private set; }

		internal ProductCollection(Product[] all)
		{
			this.all = all;
		}

		public Product WithID(string id)
		{
			return Array.Find(all, p => p.definition.id == id);
		}
	}

	public class Product
	{
		/// <summary>
		/// This is always true in this stub, while Unity IAP reports whether the store offers the
		/// product.
		/// </summary>
		public bool availableToPurchase { get { return true; } }
		public ProductDefinition definition { get; private set; }
		public ProductMetadata metadata { get; private set; }
		/// <summary>
		/// This is always null here, whereas Unity IAP fills it with the store's transaction id
		/// once the product has been bought.
		/// </summary>
		public string transactionID { get { return null; } }

		internal Product(ProductDefinition definition, ProductMetadata metadata)
		{
			this.definition = definition;
			this.metadata = metadata;
		}
	}

	public class ProductDefinition
	{
		public string id { get; private set; }
		public string storeSpecificId { get; private set; }

		internal ProductDefinition(string id, string storeSpecificId)
		{
			this.id = id;
			this.storeSpecificId = storeSpecificId;
		}
	}

	public class ProductMetadata
	{
		public string localizedPriceString { get; private set; }
		public string localizedTitle { get; private set; }

		internal ProductMetadata(string localizedPriceString, string localizedTitle)
		{
			this.localizedPriceString = localizedPriceString;
			this.localizedTitle = localizedTitle;
		}
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct { get; private set; }

		internal PurchaseEventArgs(Product purchasedProduct)
		{
			this.purchasedProduct = purchasedProduct;
		}
	}
}
