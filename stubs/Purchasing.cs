// Stand-in for Unity IAP and the app store behind it, not Unity's code: written from StoreClass's calls alone.
// The store answers every purchase unpaid (PaymentDeclined); only a test's own call may set AppStore.answer.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing.Extension
{
}

namespace Stores
{
}

namespace UnityEngine.Purchasing
{
	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
	}

	public interface IExtensionProvider
	{
		T GetExtension<T>();
	}

	public interface IAppleExtensions
	{
		void RegisterPurchaseDeferredListener(Action<Product> callback);
	}

	public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }
	public enum PurchaseFailureReason { PaymentDeclined }
	public enum PurchaseProcessingResult { Complete }
	public enum ProductType { Consumable }
	public enum StoreAnswer { Unpaid, Paid, Deferred }

	public static class AppleAppStore
	{
		public const string Name = "AppleAppStore";
	}

	public static class GooglePlay
	{
		public const string Name = "GooglePlay";
	}

	public class IAPSecurityException : Exception
	{
	}

	//A product's id in each store, by store name
	public class IDs : Dictionary<string, string>
	{
		public new void Add(string id, string store)
		{
			this[store] = id;
		}
	}

	public class ProductDefinition
	{
		public string id;
	}

	public class Product
	{
		public ProductDefinition definition;
		public bool availableToPurchase = true;
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct;
	}

	//The catalogue of the added products
	public class ProductCollection : Dictionary<string, Product>
	{
		public Product WithID(string id)
		{
			return TryGetValue(id, out Product product) ? product : null;
		}
	}

	public class StandardPurchasingModule
	{
		public static StandardPurchasingModule Instance()
		{
			return new StandardPurchasingModule();
		}
	}

	public class ConfigurationBuilder
	{
		public ProductCollection products = new ProductCollection();

		public static ConfigurationBuilder Instance(StandardPurchasingModule module)
		{
			return new ConfigurationBuilder();
		}

		/// <summary>
		/// Ignores the product type and the per-store ids, which Unity's ConfigurationBuilder
		/// records for the stores.
		/// </summary>
		public void AddProduct(string id, ProductType type, IDs storeIDs)
		{
			products[id] = new Product { definition = new ProductDefinition { id = id } };
		}
	}

	public static class UnityPurchasing
	{
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			AppStore store = new AppStore { listener = listener, products = builder.products };
			// Calls OnInitialized at once, before Initialize returns, and never calls
			// OnInitializeFailed; Unity IAP initializes asynchronously and reports success or
			// failure later through the listener.
			listener.OnInitialized(store, store);
		}
	}

	//The app store: the controller, its extensions, and the answer to each purchase
	public class AppStore : IStoreController, IExtensionProvider, IAppleExtensions
	{
		public static StoreAnswer answer = StoreAnswer.Unpaid;
		public IStoreListener listener;
		public ProductCollection products { get; set; }
		Action<Product> deferred;

		public T GetExtension<T>()
		{
			return (T)(object)this;
		}

		public void RegisterPurchaseDeferredListener(Action<Product> callback)
		{
			deferred = callback;
		}

		public void InitiatePurchase(Product product)
		{
			if (answer == StoreAnswer.Paid)
				listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
			else if (answer == StoreAnswer.Deferred)
				deferred(product);
			else
				listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
		}
	}
}
