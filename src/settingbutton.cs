/*
 * On click, dims the widget to half alpha, and a quarter second later restores it and sends
 * ClickSetting to the object named LevelManager.
 */
using UnityEngine;

public class settingbutton : MonoBehaviour {

	GameObject LevelManager;

	void OnClick () {
		onPress();
	}
	
	void onPress(){
		GetComponent<UIWidget>().alpha = 0.5f;
		Invoke("exitPress",0.25f);
	}
	
	void exitPress(){
		GetComponent<UIWidget>().alpha = 1f;
		
		LevelManager = GameObject.Find("LevelManager");
		LevelManager.SendMessage("ClickSetting");
	}
	    
}
