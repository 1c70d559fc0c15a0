/*
 * Ties a popup list to the SFX preference, storing the chosen item's index and switching a named
 * target on or off through SendMessage.
 */
using UnityEngine;

public class sfx : MonoBehaviour {

	public string targetName = "";
	public string functionON = "";
	public string functionOFF = "";

	private UIPopupList popupList;
	private GameObject target;

	// Use this for initialization
	void Awake () {
		//--- Setting Target
		if(targetName!=string.Empty){ target = GameObject.Find(targetName);}
		
		//----- Get Item from ComboBox
		popupList = GetComponent<UIPopupList>();
		// The stored index has to lie within items, or this lookup fails.
		popupList.value = popupList.items[PlayerPrefs.GetInt("SFX",0)];
		 
	}
	
	public void ChangeCombobox(){
		for(int i=0;i!=popupList.items.Count;i++){
			if(popupList.items[i]== popupList.value){
				PlayerPrefs.SetInt("SFX",i);
				if(targetName!=string.Empty){
					// Only the first item sends functionON; every other index sends functionOFF.
					if(i==0){
						target.SendMessage(functionON);
					}else{
						target.SendMessage(functionOFF);
					}
				}
				break;
			}
		}
	}
}
