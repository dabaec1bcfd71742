using UnityEngine;
#region In app Purchase Dependencies
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;
using Stores;
#if (UNITY_ANDROID || UNITY_IPHONE) && (!UNITY_EDITOR)
using UnityEngine.Purchasing.Security;
#endif
#endregion

public class StoreClass : MonoBehaviour, IStoreListener
{

	#region Gold package variables

	public const string coins15000 = "50000.coins";
	public const string coins31000 = "105000.coins";
	public const string coins48000 = "170000.coins";
	public const string coins82000 = "300000.coins";
	public const string coins126000 = "475000.coins";
	public const string coins260000 = "1000000.coins";
	public const string coins443000 = "1750000.coins";
	public const string coins900000 = "3600000.coins";

	#endregion

	IStoreController m_Controller;						 //Property For Controll All Store Tasks

	#region for in app billing

	public static StoreClass storeClass = null;
	private string pItem = string.Empty;
	#endregion

	#region Receipt variables

#if (UNITY_ANDROID || UNITY_IPHONE) && (!UNITY_EDITOR)
    private CrossPlatformValidator validator;
#endif

	#endregion

	#region Product callback

	public static System.Action<string> GetProduct = null;

	#endregion
	// Use this for initialization
	void Start()
	{
		storeClass = this;
		ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
		builder.AddProduct(coins15000, ProductType.Consumable, new IDs {
                { coins15000, AppleAppStore.Name },
                { coins15000, GooglePlay.Name }
        });
		builder.AddProduct(coins31000, ProductType.Consumable, new IDs {
                { coins31000, AppleAppStore.Name },
                { coins31000, GooglePlay.Name }
        });
		builder.AddProduct(coins48000, ProductType.Consumable, new IDs {
                { coins48000, AppleAppStore.Name },
                { coins48000, GooglePlay.Name }
        });
		builder.AddProduct(coins82000, ProductType.Consumable, new IDs {
                { coins82000, AppleAppStore.Name },
                { coins82000, GooglePlay.Name }
        });
		builder.AddProduct(coins126000, ProductType.Consumable, new IDs {
                { coins126000, AppleAppStore.Name },
                { coins126000, GooglePlay.Name }
        });
		builder.AddProduct(coins260000, ProductType.Consumable, new IDs {
                { coins260000, AppleAppStore.Name },
                { coins260000, GooglePlay.Name }
        });
		builder.AddProduct(coins443000, ProductType.Consumable, new IDs {
                { coins443000, AppleAppStore.Name },
                { coins443000, GooglePlay.Name }
        });
		builder.AddProduct(coins900000, ProductType.Consumable, new IDs {
                { coins900000, AppleAppStore.Name },
                { coins900000, GooglePlay.Name }
        });

#if (UNITY_ANDROID || UNITY_IPHONE) && (!UNITY_EDITOR)
        validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.bundleIdentifier);
#endif
		UnityPurchasing.Initialize(this, builder);
	}

	void Update()
	{

	}

	//This callback stores the store controller once purchasing is initialized
	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		ShowMessage.msg.showMsg("OnInitialized");
		m_Controller = controller;
		extensions.GetExtension<IAppleExtensions>().RegisterPurchaseDeferredListener(OnDeferred);
	}

	public void OnInitializeFailed(InitializationFailureReason error)
	{
		Debug.Log("Billing failed to initialize!");
		switch (error)
		{
			case InitializationFailureReason.AppNotKnown:
				Debug.LogError("Is your App correctly uploaded on the relevant publisher console?");
				ShowMessage.msg.showMsg("Is your App correctly uploaded on the relevant publisher console?");
				break;
			case InitializationFailureReason.PurchasingUnavailable:
				// Ask the user if billing is disabled in device settings.
				Debug.Log("Billing disabled!");
				ShowMessage.msg.showMsg("Billing disabled!");
				break;
			case InitializationFailureReason.NoProductsAvailable:
				// Developer configuration error; check product metadata.
				Debug.Log("No products available for purchase!");
				ShowMessage.msg.showMsg("No products available for purchase!");
				break;
		}
	}


	//This callback method gets called if there is any kind of failure in the process of purchase or any connection issues
	public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
	{
		Debug.Log("purchase failed of reason : " + reason);
		ShowMessage.msg.showMsg("purchase failed of reason : " + reason);
	}

	//This is the callback which is invoked when Purchase get successfully completed
	//This Method checks the result of Purchase and based on that we can take decision to unlock/give benefits
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
	{
		try
		{
			GetProduct(pItem);
#if (UNITY_ANDROID || UNITY_IPHONE) && (!UNITY_EDITOR)
			var result = validator.Validate(e.purchasedProduct.receipt);	// Receipt Validation
			// For informational purposes, we list the receipt(s)
			Debug.Log("Receipt is valid. Contents:");
			foreach (IPurchaseReceipt productReceipt in result)
			{
				// The Google Play receipt contains additional fields when the user
				// purchased a subscription
				GooglePlayReceipt google = productReceipt as GooglePlayReceipt;
				if (null != google)
				{
					Debug.Log(google.purchaseState);
					Debug.Log(google.purchaseToken);

					// The Google Play store supports purchase cancellation, which is reported
					// with a purchaseState of Canceled
					if (google.purchaseState == GooglePurchaseState.Canceled)
					{
					}
				}
				// A Product ID is the one you provided to Unity Purchasing
				Debug.Log(productReceipt.productID);

				// A Purchase Date is in UTC, and is parsed using .NET's DateTime
				Debug.Log(productReceipt.purchaseDate);

				// A Transaction ID uniquely identifies:
				//   for physical goods, an individual purchase
				//   for subscriptions, a subscription period
				Debug.Log(productReceipt.transactionID);
			}
#endif
			return PurchaseProcessingResult.Complete;
		}
		catch (IAPSecurityException)
		{
			// This indicates purchase came from an untrusted source since it failed validation.
			Debug.Log("Invalid receipt, not unlocking content");
			return PurchaseProcessingResult.Complete;
		}
	}

	//We can use the Following delegate which is fired when Apple receive purcahse request
	void OnDeferred(Product item)
	{
		Debug.Log("Purchase deferred: " + item.definition.id);
		ShowMessage.msg.showMsg("Purchase deferred: " + item.definition.id);
	}

	//This method is Attached with Buttons OnClick Event.
	public void DoIapPurchase(string pId)
	{
		Debug.Log(pId);
		pItem = pId;
		if (m_Controller != null)
		{
			Product product = m_Controller.products.WithID(pId);
			if (product != null && product.availableToPurchase)
			{
				m_Controller.InitiatePurchase(product);
			}
			else
			{
				Debug.Log("no available product");
				ShowMessage.msg.showMsg("no available product");
			}
		}
		else
		{
			Debug.Log("m_Controller is null");
			ShowMessage.msg.showMsg("m_Controller is null");
		}
	}
}
