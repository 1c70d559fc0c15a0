/*
 * Drives one theme button keyed by thmIndex, whose unlock state is stored in PlayerPrefs as
 * "T"+thmIndex equal to 1. Clicking an unlocked theme flashes clickObj, stores the index under ATM
 * and tells menuItem to apply it, while clicking a locked one starts a Google Play purchase of
 * purchasesID. Start and unlockTHM show the lookObj overlay only for a locked theme, or, when
 * RtusOpen is set, hide lookObj and show rtUsInfo while it is locked.
 */
using UnityEngine;

public class thmButton : MonoBehaviour {


	public int thmIndex;
	
	public mainmenu menuItem;
	//--- Look Button
	public GameObject lookObj;
	public string purchasesID;
	
	//--- Rateus
	[Header("Rateus Open")]
	 public bool RtusOpen=false;
	public GameObject rtUsInfo;

public UITexture clickObj;

	public void OnClick () {
		if(PlayerPrefs.GetInt("T"+thmIndex.ToString(),0)==1){
			onPress();
			PlayerPrefs.SetInt("ATM",thmIndex);
			menuItem.Click_Thm(thmIndex);
		}else{
				Debug.Log("purchasesID : "+ purchasesID);
				Prime31.GoogleIAB.purchaseProduct(purchasesID);
			
		}
	}
	
	void onPress(){
		clickObj.alpha = 0.5f;
		Invoke("exitPress",0.4f);
	}
	
	void exitPress(){
		clickObj.alpha = 1f;
	}
	
	// Use this for initialization
	void Start () {

		if(!RtusOpen){
			if(PlayerPrefs.GetInt("T"+thmIndex.ToString(),0)==1){
				lookObj.SetActive(false);
			}else{
				lookObj.SetActive(true);
			}
		}else{
			//rateUs Open Thm
			lookObj.SetActive(false);
			if(PlayerPrefs.GetInt("T"+thmIndex.ToString(),0)==1){
				rtUsInfo.SetActive(false);
			}else{
				rtUsInfo.SetActive(true);
			}
		}
	}

public void unlockTHM(){
		PlayerPrefs.SetInt("T"+thmIndex.ToString(),1);
		// Also writes a second key; for index 3 this sets both T3 and 3_1 to 1.
		PlayerPrefs.SetInt(thmIndex.ToString()+"_1",1);

		if(!RtusOpen){
			if(PlayerPrefs.GetInt("T"+thmIndex.ToString(),0)==1){
				lookObj.SetActive(false);
			}else{
				lookObj.SetActive(true);
			}
		}else{
			//rateUs Open Thm
			lookObj.SetActive(false);
			if(PlayerPrefs.GetInt("T"+thmIndex.ToString(),0)==1){
				rtUsInfo.SetActive(false);
			}else{
				rtUsInfo.SetActive(true);
			}
		}
		}
}
