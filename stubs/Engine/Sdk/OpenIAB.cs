// Stand-in for the OpenIAB billing SDK (the app store): it answers unpaid. Billing is
// supported, the inventory owns nothing, and every purchase fails; only a test's own call
// may raise a success. Not the store.
using System;
using System.Collections.Generic;
using OnePF;

namespace OnePF
{
	public class Options
	{
		public Dictionary<string, string> storeKeys = new Dictionary<string, string>();
	}

	public class Purchase
	{
		public string Sku { get; private set; }

		public static Purchase CreateFromSku(string sku) { return new Purchase { Sku = sku }; }
	}

	public class Inventory
	{
		public List<string> GetAllOwnedSkus() { return new List<string>(); }
	}

	public static class OpenIAB_Android
	{
		public const string STORE_GOOGLE = "com.google.play";
	}

	public static class OpenIAB
	{
		/// <summary>The store keys passed to init.</summary>
		public static Options options;

		/// <summary>
		/// Ignores its arguments in this stub, while OpenIAB records the store-specific SKU for
		/// later calls.
		/// </summary>
		public static void mapSku(string sku, string storeName, string storeSku) { }

		public static void init(Options options)
		{
			OpenIAB.options = options;
			OpenIABEventManager.Raise(OpenIABEventManager.billingSupportedEvent);
			if (OpenIABEventManager.queryInventorySucceededEvent != null)
				OpenIABEventManager.queryInventorySucceededEvent(new Inventory());
		}

		public static void purchaseProduct(string sku, string developerPayload)
		{
			if (OpenIABEventManager.purchaseFailedEvent != null)
				OpenIABEventManager.purchaseFailedEvent(-1005, "The purchase of " + sku + " was not paid");
		}

		/// <summary>
		/// Always raises success here; OpenIAB sends the consume to the store, which can fail and
		/// raise consumePurchaseFailedEvent.
		/// </summary>
		public static void consumeProduct(Purchase purchase)
		{
			if (OpenIABEventManager.consumePurchaseSucceededEvent != null)
				OpenIABEventManager.consumePurchaseSucceededEvent(purchase);
		}
	}
}

public static class OpenIABEventManager
{
	public static Action billingSupportedEvent;
	public static Action<string> billingNotSupportedEvent;
	public static Action<Inventory> queryInventorySucceededEvent;
	public static Action<string> queryInventoryFailedEvent;
	public static Action<Purchase> purchaseSucceededEvent;
	public static Action<int, string> purchaseFailedEvent;
	public static Action<Purchase> consumePurchaseSucceededEvent;
	public static Action<string> consumePurchaseFailedEvent;
	public static Action<string> transactionRestoredEvent;
	public static Action restoreSucceededEvent;
	public static Action<string> restoreFailedEvent;

	internal static void Raise(Action e)
	{
		if (e != null)
			e();
	}
}
