/*
 * Handles Google Play in-app billing for theme unlocks and ad removal through the Prime31 plugin.
 * Start initializes billing, and once billing is reported as supported the inventory for every
 * product ID is queried. Both purchases restored by that query and new successful purchases go
 * through unlockThm, which maps a product ID to its theme button or to the no-ads unlock. Handlers
 * are attached in OnEnable and detached in OnDisable, so billing callbacks reach this component
 * only while it is enabled.
 */
using UnityEngine;

public class purchAndroid : MonoBehaviour {
	
	
	public thmButton thm_2;
	public thmButton thm_3;
	public thmButton thm_4;
	public thmButton thm_5;
	public thmButton thm_6;
	public thmButton thm_7;

	/// <summary>
	/// Index order matters: unlockThm maps entries 0 to 5 onto thm_2 through thm_7, and the whole
	/// array, no_ads included, is what the inventory query asks for.
	/// </summary>
	string[] thm_IAB =new string[]{"theme_2","theme_3","theme_4","theme_5","theme_6","theme_7","no_ads"};

	// google play app-key
	private string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
	
	private string noAdsID = "no_ads";

	void OnEnable()
	{
		Prime31.GoogleIABManager.billingNotSupportedEvent += GoogleIABManager_billingNotSupportedEvent;
		Prime31.GoogleIABManager.billingSupportedEvent += GoogleIABManager_billingSupportedEvent;
		Prime31.GoogleIABManager.queryInventorySucceededEvent += GoogleIABManager_queryInventorySucceededEvent;
		Prime31.GoogleIABManager.queryInventoryFailedEvent += GoogleIABManager_queryInventoryFailedEvent;
		Prime31.GoogleIABManager.purchaseSucceededEvent += GoogleIABManager_purchaseSucceededEvent;
		Prime31.GoogleIABManager.purchaseFailedEvent += GoogleIABManager_purchaseFailedEvent;
	}

	void OnDisable()
	{
		Prime31.GoogleIABManager.billingNotSupportedEvent -= GoogleIABManager_billingNotSupportedEvent;
		Prime31.GoogleIABManager.billingSupportedEvent -= GoogleIABManager_billingSupportedEvent;
		Prime31.GoogleIABManager.queryInventorySucceededEvent -= GoogleIABManager_queryInventorySucceededEvent;
		Prime31.GoogleIABManager.queryInventoryFailedEvent -= GoogleIABManager_queryInventoryFailedEvent;
		Prime31.GoogleIABManager.purchaseSucceededEvent -= GoogleIABManager_purchaseSucceededEvent;
		Prime31.GoogleIABManager.purchaseFailedEvent -= GoogleIABManager_purchaseFailedEvent;
	}

	void GoogleIABManager_purchaseFailedEvent (string arg1, int arg2)
	{
		Debug.Log("Purchase : "+arg1);
	}
	void GoogleIABManager_purchaseSucceededEvent (Prime31.GooglePurchase obj)
	{
		unlockThm(obj);
	}
	void GoogleIABManager_queryInventoryFailedEvent (string obj)
	{
		Debug.Log("Query Inventory Failed");
	}


	
	/// <summary>
	/// Runs after a successful inventory query: sets the No Ads price from the SKU whose ID matches
	/// noAdsID, then replays every owned purchase through unlockThm, which restores unlocks on each
	/// fresh start.
	/// </summary>
	void GoogleIABManager_queryInventorySucceededEvent (System.Collections.Generic.List<Prime31.GooglePurchase> purchases, System.Collections.Generic.List<Prime31.GoogleSkuInfo> skus)
	{
		Debug.Log("### SKUS OK " + purchases.Count + " " + skus.Count);
		for (int i = 0; i != skus.Count; i++)
		{
			Debug.Log(skus[i].productId);
			if(skus[i].productId==noAdsID){
			NoAds.Instance.SetPrice(skus[i].price);
			}
		}
		
		// Get the list of purchased items
		for (int i = 0; i != purchases.Count; i++)
		{
			unlockThm(purchases[i]);
			Debug.Log("Buy Ok = " + purchases[i].productId);
		}
	}
	
	void GoogleIABManager_billingSupportedEvent ()
	{
		Debug.Log("Bling Ok");
		Prime31.GoogleIAB.queryInventory(thm_IAB);
	}

	void GoogleIABManager_billingNotSupportedEvent (string obj)
	{
		Debug.Log("Bling Not Supported");
	}

	/// <summary>
	/// A product ID that matches none of the entries changes nothing.
	/// </summary>
	void unlockThm(Prime31.GooglePurchase purchases){
		if(purchases.productId==thm_IAB[0]){
			thm_2.unlockTHM();
		}
		else if(purchases.productId==thm_IAB[1]){
			thm_3.unlockTHM();
		}
		else if(purchases.productId==thm_IAB[2]){
			thm_4.unlockTHM();
		}
		else if(purchases.productId==thm_IAB[3]){
			thm_5.unlockTHM();
		}
		else if(purchases.productId==thm_IAB[4]){
			thm_6.unlockTHM();
		}
		else if(purchases.productId==thm_IAB[5]){
			thm_7.unlockTHM();
		}
		else if(purchases.productId==noAdsID){
			NoAds.Instance.UnlockNoAds();
		}
	}
	/// <summary>
	/// OnEnable runs before Start, so the billing handlers are already attached when init reports
	/// back.
	/// </summary>
	void Start () {
		Prime31.GoogleIAB.init(key);
	}
}
