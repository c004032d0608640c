using UnityEngine;
using System;
using UnityEngine.Purchasing;

namespace IAP
{
	/// <summary>
	/// Unity IAP listener for three consumable coin packages. Store state is static and is filled
	/// only by OnInitialized.
	/// </summary>
	public class InAppManager : MonoBehaviour, IStoreListener {
	/// <summary>
	/// The same id serves as the product id and as the App Store and Google Play ids.
	/// ProcessPurchase matches on it.
	/// </summary>
	public const string pMoney_1 = "coin_package_1";
	public const string pMoney_2 = "coin_package_2";
	public const string pMoney_3 = "coin_package_3";
	public const string pMoney_1_AppStore = "coin_package_1";
	public const string pMoney_2_AppStore = "coin_package_2";
	public const string pMoney_3_AppStore = "coin_package_3";
	public const string pMoney_1_GooglePlay = "coin_package_1";
	public const string pMoney_2_GooglePlay = "coin_package_2";
	public const string pMoney_3_GooglePlay = "coin_package_3";
	
	static InAppManager instValue; 	
	
	public static InAppManager inst{
		get {
			// Needs a root object named UnityInApp with this component. Otherwise Find returns
			// null and GetComponent throws.
			if (instValue == null)
				instValue = GameObject.Find("/UnityInApp").GetComponent<InAppManager>() ;
			return instValue;
		}
	}
	
	
	// Use this for initialization
	void Start () {
		if (m_StoreController == null)InitializePurchasing();
	}
	
	public void InitializePurchasing()
	{
		PayLog ("InitializePurchasing Start");
		
		if (IsInitialized())return;
		var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
		builder.AddProduct (pMoney_1, ProductType.Consumable, new IDs {
			{ pMoney_1_AppStore, AppleAppStore.Name },
			{ pMoney_1_GooglePlay, GooglePlay.Name },
		});
		builder.AddProduct (pMoney_2, ProductType.Consumable, new IDs {
			{ pMoney_2_AppStore, AppleAppStore.Name },
			{ pMoney_2_GooglePlay, GooglePlay.Name },
		});
		builder.AddProduct (pMoney_3, ProductType.Consumable, new IDs {
			{ pMoney_3_AppStore, AppleAppStore.Name },
			{ pMoney_3_GooglePlay, GooglePlay.Name },
		});
		// Initialization is asynchronous: OnInitialized or OnInitializeFailed reports back. Until
		// then, purchases log "Not initialized".
		UnityPurchasing.Initialize (this, builder);
		PayLog ("InitializePurchasing End");
	}
	
	
	
	
	
	/// <summary>
	/// Static so every instance shares one initialized store; Start skips initialization once it is
	/// set.
	/// </summary>
	private static IStoreController m_StoreController;          // The Unity Purchasing system.
	private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.
	
	
	private bool IsInitialized()
	{
		// Only say we are initialized if both the Purchasing references are set.
		return m_StoreController != null && m_StoreExtensionProvider != null;
	}
	
	
	public void BuyProductID(string productId)
	{
		PayLog ("BuyProductID try");
		// If Purchasing has been initialized ...

		try
		{
			if (IsInitialized()) 
			{
				// ... look up the Product reference with the general product identifier and the Purchasing 
				// system's products collection.
				Product product = m_StoreController.products.WithID(productId);
				
				// If the look up found a product for this device's store and that product is ready to be sold ... 
				if (product != null && product.availableToPurchase)
				{
					Debug.Log (string.Format("Purchasing product asychronously: '{0}'", product.definition.id));// ... buy the product.
					// This only starts the purchase. The result arrives later in ProcessPurchase
					// or OnPurchaseFailed.
					m_StoreController.InitiatePurchase(product);
				}
				else 
				{
					PayLog("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
				}
			}
			
			else
			{
				PayLog("BuyProductID FAIL. Not initialized.");
			}
		}
		catch(Exception ex) {
			PayLog("BuyProductID: FAIL. Exception during purchase. " + ex);
		}
	}
	
	
	// Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
	// Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
	public void RestorePurchases()
	{
		PayLog("RestorePurchases");
			
		// If Purchasing has not yet been set up ...
		if (!IsInitialized())
		{
			// ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
			Debug.Log("RestorePurchases FAIL. Not initialized.");
			return;
		}
		
		// If we are running on an Apple device ... 
		if (Application.platform == RuntimePlatform.IPhonePlayer || 
			Application.platform == RuntimePlatform.OSXPlayer) {
			// ... begin restoring purchases
			Debug.Log("RestorePurchases started ...");
			
			// Fetch the Apple store-specific subsystem.
			var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
			// Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
			// the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
			apple.RestoreTransactions((result) => {
				// The first phase of restoration. If no more responses are received on ProcessPurchase then 
				// no purchases are available to be restored.
				Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
			});
		} 
		// Otherwise ...
		else 
		{
			// We are not running on an Apple device. No work is necessary to restore purchases.
			Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
		}
	}
	
	
	
	// --- IStoreListener
	
	
	
	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		// Purchasing has succeeded initializing. Collect our Purchasing references.
		PayLog ("OnInitialized: Completed!");
		var itm = 1;
		foreach (var v in controller.products.all) {
			// itm++ runs after formatting, so SetPrice receives the 1-based position: the first
			// product in controller.products.all gets 1, the third gets 3.
			PayLog (string.Format("#{0} prosuct [{1}] [{2}] [{3}]",itm++, v.metadata.localizedPriceString, v.transactionID, v.metadata.localizedTitle));
			UIMainMenu_Shop_Gold.SetPrice (itm-1,v.metadata.localizedPriceString);
		}
		
		
		// Overall Purchasing system, configured with products for this application.
		m_StoreController = controller;
		// Store specific subsystem, for accessing device-specific store features.
		m_StoreExtensionProvider = extensions;
		
	}
	
	
	public void OnInitializeFailed(InitializationFailureReason error)
	{
		// Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
		PayLog("OnInitializeFailed InitializationFailureReason:" + error);
	}
	
	
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
	{
		
		
		PayLog (string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
		
		// Ordinal match on the shared id; package n grants PurchaseGold(n). Any other id grants
		// nothing.
		if (string.Equals(args.purchasedProduct.definition.id, pMoney_1, StringComparison.Ordinal))
		{
			PayLog ("SUCCESS 1");
			GameCore.PurchaseGold (1);
		}else if (string.Equals(args.purchasedProduct.definition.id, pMoney_2, StringComparison.Ordinal))
		{
			PayLog ("SUCCESS 2");
			GameCore.PurchaseGold (2);
		}else if (string.Equals(args.purchasedProduct.definition.id, pMoney_3, StringComparison.Ordinal))
		{
			PayLog ("SUCCESS 3");
			GameCore.PurchaseGold (3);
		}
		
		
		// Complete tells Unity IAP the purchase is finished, so it is not delivered again. This
		// holds even for an id matched by none of the branches above.
		return PurchaseProcessingResult.Complete;
	}
	
	
	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
		// A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
		// this reason with the user.
		PayLog(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
	}
	
	private void PayLog(string str){
		// The prefix lets IAP messages be filtered in the log.
		str = "IAP: " + str;
		Debug.Log(str);
	}
}
}
