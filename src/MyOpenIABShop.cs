/*
 * Sells consumable in-game currency and bundles through OpenIAB. Awake subscribes handlers to the
 * library's static billing events and OnDestroy removes the same set. Start maps each product id
 * to itself for the Google store and initialises billing with one of two store keys, chosen by
 * FullVersionBool. kaufen starts a purchase; the result comes back later through
 * purchaseSucceededEvent, where OnPurchaseSucceded adds rewards to PlayerPrefs counters, updates
 * the gold label and asks the library to consume the product. The other callbacks only write
 * status text to DebugLogText.
 */
using OnePF;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;


public class MyOpenIABShop : MonoBehaviour
{
	/// <summary>
	/// Product ids. Each one is mapped to the identical id in Start and matched as a case label in
	/// OnPurchaseSucceded, so a new product needs a constant here, a mapSku call and a case.
	/// </summary>
	public const string SKU1 = "gold200";
	public const string SKU2 = "gold500";
	public const string SKU3 = "gold1000";
	public const string SKU4 = "gold5000";
	public const string SKU5 = "gold10000";
	public const string SKU6 = "gold20000";
	public const string SKU7 = "gold50000";
	public const string SKU8 = "gold100";
	public const string SKU9 = "gold3000";
	public const string SKU10 = "specialoffertongpoe";
	public const string SKU11 = "specialofferbukaw";
	public const string SKU12 = "starterpack";
	public const string SKU13 = "propack";
	public const string SKU14 = "megapack";


	//Google Play Key
	public const string gKeyPro = "YOUR_GOOGLE_PLAY_PUBLIC_KEY_PRO";
	/// <summary>
	/// Which of the two keys reaches OpenIAB.init depends on the value FullVersionBool has when
	/// Start runs.
	/// </summary>
	public const string googleKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
	//Billing Log
	public Text DebugLogText;
	//Is Full Version
	public bool FullVersionBool;

	/// <summary>
	/// Gold label. Only the pure gold purchases (SKU1 to SKU9) refresh it; the bundles add gold
	/// without touching it.
	/// </summary>
	public Text GlobalTextGO;

	//Special Border
	public GameObject SpecialOfferBorder;
	public GameObject SpecialOfferThankYouBorder;

	/// <summary>
	/// Must carry a SpecialOfferPopup component, because cases SKU10 to SKU14 fetch it with
	/// GetComponent and call ReShowIt on it.
	/// </summary>
	public GameObject SpecialOfferGO;


	private void Awake()
	{
		// These are static events, so the subscriptions outlive this object. OnDestroy removes the
		// same eleven handlers so that no event calls into a destroyed shop.
		OpenIABEventManager.billingSupportedEvent += OnBillingSupported;
		OpenIABEventManager.billingNotSupportedEvent += OnBillingNotSupported;
		OpenIABEventManager.queryInventorySucceededEvent += OnQueryInventorySucceeded;
		OpenIABEventManager.queryInventoryFailedEvent += OnQueryInventoryFailed;
		OpenIABEventManager.purchaseSucceededEvent += OnPurchaseSucceded;
		OpenIABEventManager.purchaseFailedEvent += OnPurchaseFailed;
		OpenIABEventManager.consumePurchaseSucceededEvent += OnConsumePurchaseSucceeded;
		OpenIABEventManager.consumePurchaseFailedEvent += OnConsumePurchaseFailed;
		OpenIABEventManager.transactionRestoredEvent += OnTransactionRestored;
		OpenIABEventManager.restoreSucceededEvent += OnRestoreSucceeded;
		OpenIABEventManager.restoreFailedEvent += OnRestoreFailed;
	}

	private void OnDestroy()
	{
		OpenIABEventManager.billingSupportedEvent -= OnBillingSupported;
		OpenIABEventManager.billingNotSupportedEvent -= OnBillingNotSupported;
		OpenIABEventManager.queryInventorySucceededEvent -= OnQueryInventorySucceeded;
		OpenIABEventManager.queryInventoryFailedEvent -= OnQueryInventoryFailed;
		OpenIABEventManager.purchaseSucceededEvent -= OnPurchaseSucceded;
		OpenIABEventManager.purchaseFailedEvent -= OnPurchaseFailed;
		OpenIABEventManager.consumePurchaseSucceededEvent -= OnConsumePurchaseSucceeded;
		OpenIABEventManager.consumePurchaseFailedEvent -= OnConsumePurchaseFailed;
		OpenIABEventManager.transactionRestoredEvent -= OnTransactionRestored;
		OpenIABEventManager.restoreSucceededEvent -= OnRestoreSucceeded;
		OpenIABEventManager.restoreFailedEvent -= OnRestoreFailed;
	}

	/// <summary>
	/// Unity runs Awake before Start, so every handler is subscribed before OpenIAB.init is called.
	/// </summary>
	void Start()
	{
		// Each SKU maps to the same string for the Google store, so the ids passed to kaufen and
		// those seen in callbacks are these constants.
		OpenIAB.mapSku (SKU1, OpenIAB_Android.STORE_GOOGLE, SKU1);
		OpenIAB.mapSku (SKU2, OpenIAB_Android.STORE_GOOGLE, SKU2);
		OpenIAB.mapSku (SKU3, OpenIAB_Android.STORE_GOOGLE, SKU3);
		OpenIAB.mapSku (SKU4, OpenIAB_Android.STORE_GOOGLE, SKU4);
		OpenIAB.mapSku (SKU5, OpenIAB_Android.STORE_GOOGLE, SKU5);
		OpenIAB.mapSku (SKU6, OpenIAB_Android.STORE_GOOGLE, SKU6);
		OpenIAB.mapSku (SKU7, OpenIAB_Android.STORE_GOOGLE, SKU7);

		OpenIAB.mapSku (SKU8, OpenIAB_Android.STORE_GOOGLE, SKU8);
		OpenIAB.mapSku (SKU9, OpenIAB_Android.STORE_GOOGLE, SKU9);

		//SPECIAL
		OpenIAB.mapSku (SKU10, OpenIAB_Android.STORE_GOOGLE, SKU10);
		OpenIAB.mapSku (SKU11, OpenIAB_Android.STORE_GOOGLE, SKU11);
		OpenIAB.mapSku (SKU12, OpenIAB_Android.STORE_GOOGLE, SKU12);
		OpenIAB.mapSku (SKU13, OpenIAB_Android.STORE_GOOGLE, SKU13);
		OpenIAB.mapSku (SKU14, OpenIAB_Android.STORE_GOOGLE, SKU14);

		// Only the Google store is given a key here.
		Options options = new Options();
		if(!FullVersionBool)
		{
			options.storeKeys.Add(OpenIAB_Android.STORE_GOOGLE, googleKey);
		}
		else
		{
			options.storeKeys.Add(OpenIAB_Android.STORE_GOOGLE, gKeyPro);
		}

		OpenIAB.init(options);

	}

	/// <summary>
	/// Starts a purchase for the given id with an empty payload string. The outcome does not come
	/// back as a return value; it arrives later through OnPurchaseSucceded or OnPurchaseFailed.
	/// </summary>
	public void kaufen(string sku)
	{
		OpenIAB.purchaseProduct(sku, string.Empty);
	}

	#region Billing callbacks

	private void OnBillingSupported()
	{
		DebugLogText.text = "Billing is supported";
	}

	private void OnBillingNotSupported(string error)
	{
		DebugLogText.text = "Billing not supported: " + error;
	}

	/// <summary>
	/// Checks the owned SKUs only for SKU1 and ignores any others. The message is assigned, not
	/// appended, so several matches still show a single line.
	/// </summary>
	private void OnQueryInventorySucceeded(Inventory inventory)
	{
		if (inventory != null)
		{
			List<string> allOwnedSkus = inventory.GetAllOwnedSkus();
			foreach (string sku in allOwnedSkus) 
			{
				if(sku.Equals(SKU1))
				{
					DebugLogText.text = "Premiumstatus gefunden:";
				}
			}
		}
		else
		{
			DebugLogText.text = "\nInventory is null";
		}
	}

	private void OnQueryInventoryFailed(string error)
	{
		DebugLogText.text = "Query inventory failed: " + error;
	}

	/// <summary>
	/// Dispatches on purchase.Sku. Each case reads a PlayerPrefs int (0 when the key is absent),
	/// adds a fixed amount and writes it back. For example, a stored Gold of 300 plus SKU2 gives
	/// 800. An id with no case gets no reward and no consume call.
	/// </summary>
	private void OnPurchaseSucceded(Purchase purchase)
	{
		switch (purchase.Sku) {
		case SKU1:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			int gold = PlayerPrefs.GetInt ("Gold");
			gold += 200;
			PlayerPrefs.SetInt ("Gold", gold);
			// NoCommercial is set by SKU1 to SKU7 and by every special offer, but not by SKU8 or
			// SKU9.
			PlayerPrefs.SetInt ("NoCommercial", 1);
			GlobalTextGO.text = gold.ToString ("");
			// Consumes using a Purchase rebuilt from the SKU alone. The consume result only
			// reaches the logging callbacks, so the reward above stands whether or not it
			// succeeds.
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			break;
		case SKU2:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			int gold2 = PlayerPrefs.GetInt ("Gold");
			gold2 += 500;
			PlayerPrefs.SetInt ("Gold", gold2);
			PlayerPrefs.SetInt ("NoCommercial", 1);
			GlobalTextGO.text = gold2.ToString ("");
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			break;
		case SKU3:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			int gold3 = PlayerPrefs.GetInt ("Gold");
			gold3 += 1000;
			PlayerPrefs.SetInt ("Gold", gold3);
			PlayerPrefs.SetInt ("NoCommercial", 1);
			GlobalTextGO.text = gold3.ToString ("");
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			break;
		case SKU4:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			int gold4 = PlayerPrefs.GetInt ("Gold");
			gold4 += 5000;
			PlayerPrefs.SetInt ("Gold", gold4);
			PlayerPrefs.SetInt ("NoCommercial", 1);
			GlobalTextGO.text = gold4.ToString ("");
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			break;
		case SKU5:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			int gold5 = PlayerPrefs.GetInt ("Gold");
			gold5 += 10000;
			PlayerPrefs.SetInt ("Gold", gold5);
			PlayerPrefs.SetInt ("NoCommercial", 1);
			GlobalTextGO.text = gold5.ToString ("");
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			break;
		case SKU6:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			int gold6 = PlayerPrefs.GetInt ("Gold");
			gold6 += 20000;
			PlayerPrefs.SetInt ("Gold", gold6);
			PlayerPrefs.SetInt ("NoCommercial", 1);
			GlobalTextGO.text = gold6.ToString ("");
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			break;
		case SKU7:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			int gold7 = PlayerPrefs.GetInt ("Gold");
			gold7 += 50000;
			PlayerPrefs.SetInt ("Gold", gold7);
			PlayerPrefs.SetInt ("NoCommercial", 1);
			GlobalTextGO.text = gold7.ToString ("");
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			break;
		// SKU8 and SKU9 add gold but leave NoCommercial unchanged.
		case SKU8:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			int gold8 = PlayerPrefs.GetInt ("Gold");
			gold8 += 100;
			PlayerPrefs.SetInt ("Gold", gold8);
			GlobalTextGO.text = gold8.ToString ("");
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			break;
		case SKU9:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			int gold9 = PlayerPrefs.GetInt ("Gold");
			gold9 += 3000;
			PlayerPrefs.SetInt ("Gold", gold9);
			GlobalTextGO.text = gold9.ToString ("");
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			break;
		// For the special offers, consume is requested before the rewards are written. As with the
		// gold cases, the rewards do not depend on the consume outcome.
		case SKU10:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			int permboost10 = PlayerPrefs.GetInt ("PermanentBoostPool");
			permboost10 += 10;
			PlayerPrefs.SetInt ("PermanentBoostPool", permboost10);
			PlayerPrefs.SetInt ("NoCommercial", 1);
			// Sets a per-offer flag to 1. Buying the offer again leaves this flag at 1, while the
			// counters above keep growing.
			PlayerPrefs.SetInt ("PoeStore", 1);
			SpecialOfferGO.GetComponent<SpecialOfferPopup> ().ReShowIt ();
			break;
		case SKU11:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			int permboost11 = PlayerPrefs.GetInt ("PermanentBoostPool");
			permboost11 += 10;
			PlayerPrefs.SetInt ("PermanentBoostPool", permboost11);
			PlayerPrefs.SetInt ("NoCommercial", 1);
			PlayerPrefs.SetInt ("BukawStore", 1);
			SpecialOfferGO.GetComponent<SpecialOfferPopup> ().ReShowIt ();
			break;
		// Bundles add to four counters in the order BoostPool, Perks, PermanentBoostPool and Gold:
		// starter adds 200, 100, 10 and 2500; pro adds 500, 200, 20 and 5000; mega adds 1000, 500,
		// 50 and 10000.
		case SKU12:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			int boostP = PlayerPrefs.GetInt ("BoostPool");
			boostP += 200;
			PlayerPrefs.SetInt ("BoostPool", boostP);
			int perks12 = PlayerPrefs.GetInt ("Perks");
			perks12 += 100;
			PlayerPrefs.SetInt ("Perks", perks12);
			int permboost12 = PlayerPrefs.GetInt ("PermanentBoostPool");
			permboost12 += 10;
			PlayerPrefs.SetInt ("PermanentBoostPool", permboost12);
			int golD = PlayerPrefs.GetInt ("Gold");
			golD += 2500;
			PlayerPrefs.SetInt ("Gold", golD);
			PlayerPrefs.SetInt ("NoCommercial", 1);
			PlayerPrefs.SetInt ("StarterPack", 1);
			SpecialOfferGO.GetComponent<SpecialOfferPopup> ().ReShowIt ();
			break;
		case SKU13:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			int boostP13 = PlayerPrefs.GetInt ("BoostPool");
			boostP13 += 500;
			PlayerPrefs.SetInt ("BoostPool", boostP13);
			int perks13 = PlayerPrefs.GetInt ("Perks");
			perks13 += 200;
			PlayerPrefs.SetInt ("Perks", perks13);
			int permboost13 = PlayerPrefs.GetInt ("PermanentBoostPool");
			permboost13 += 20;
			PlayerPrefs.SetInt ("PermanentBoostPool", permboost13);
			int golD13 = PlayerPrefs.GetInt ("Gold");
			golD13 += 5000;
			PlayerPrefs.SetInt ("Gold", golD13);
			PlayerPrefs.SetInt ("NoCommercial", 1);
			PlayerPrefs.SetInt ("ProPack", 1);
			SpecialOfferGO.GetComponent<SpecialOfferPopup> ().ReShowIt ();
			break;
		case SKU14:
			DebugLogText.text = "Erfolgreich gekauft " + purchase.Sku;
			OpenIAB.consumeProduct(Purchase.CreateFromSku(purchase.Sku));
			int boostP14 = PlayerPrefs.GetInt ("BoostPool");
			boostP14 += 1000;
			PlayerPrefs.SetInt ("BoostPool", boostP14);
			int perks14 = PlayerPrefs.GetInt ("Perks");
			perks14 += 500;
			PlayerPrefs.SetInt ("Perks", perks14);
			int permboost14 = PlayerPrefs.GetInt ("PermanentBoostPool");
			permboost14 += 50;
			PlayerPrefs.SetInt ("PermanentBoostPool", permboost14);
			int golD14 = PlayerPrefs.GetInt ("Gold");
			golD14 += 10000;
			PlayerPrefs.SetInt ("Gold", golD14);
			PlayerPrefs.SetInt ("NoCommercial", 1);
			PlayerPrefs.SetInt ("MegaPack", 1);
			SpecialOfferGO.GetComponent<SpecialOfferPopup> ().ReShowIt ();
			break;

		}
	}

	private void OnPurchaseFailed(int errorCode, string error)
	{
		DebugLogText.text = "Purchase failed: " + error;
	}

	/// <summary>
	/// Only logs the result; no reward or state depends on this callback.
	/// </summary>
	private void OnConsumePurchaseSucceeded(Purchase purchase)
	{
		DebugLogText.text = "Consume purchase succeded: " + purchase.ToString();
	}

	private void OnConsumePurchaseFailed(string error)
	{
		DebugLogText.text = "Consume purchase failed: " + error;
	}

	private void OnTransactionRestored(string sku)
	{
		DebugLogText.text = "Transaction restored: " + sku;
	}

	private void OnRestoreSucceeded()
	{
		DebugLogText.text = "Transactions restored successfully";
	}

	private void OnRestoreFailed(string error)
	{
		DebugLogText.text = "Transaction restore failed: " + error;
	}
	
	#endregion

}
