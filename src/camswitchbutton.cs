/*
 * Deactivates its own GameObject as soon as Start runs, so it stays hidden unless something
 * activates it.
 */
using UnityEngine;

public class camswitchbutton : MonoBehaviour {

	private GameObject cam;

	private int camIndex;

	void Start () {
		gameObject.SetActive(false);	
	}

	void InvokeStart () {
	}


	void  OnClick (){
	}
	
	void setindex (int index){
	}

}
