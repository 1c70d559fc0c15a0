/*
 * Shows the remove-ads button until the purchase is saved in PlayerPrefs. A click dims the button,
 * and a quarter second later restores it and starts a Google Play purchase of "no_ads".
 */
using UnityEngine;

public class NoAds : MonoBehaviour {

public GameObject noAdsView;

	public UILabel priceLB;
	private string itemID = "no_ads";
	bool en ;
	public static NoAds Instance;
	// Use this for initialization 
	void Awake () 
	{
		Instance = this;
		// Ads count as removed only when the stored value equals the one UnlockNoAds writes. In
		// that case en stays false, so clicks do nothing.
		if (PlayerPrefs.GetInt("asdqwe123123",0)==56)
		{
			en = false;
			noAdsView.SetActive(false);
		}
		else
		{
			en = true;
			noAdsView.SetActive(true);
		}
		
	}
	public void SetPrice(string localPrice)
	{
		priceLB.text = localPrice;
	}
	void OnClick()
	{
		if (en )
		{
			noAdsView.GetComponent<UIWidget>().alpha = 0.5f;
			Invoke("InvokePurchase",0.25f);
		}
	}
	void InvokePurchase()
	{
		noAdsView.GetComponent<UIWidget>().alpha= 1f;
		Prime31.GoogleIAB.purchaseProduct(itemID);
	}
	public void UnlockNoAds ()
	{
		PlayerPrefs.SetInt("asdqwe123123",56);
		noAdsView.SetActive(false);
}
}
