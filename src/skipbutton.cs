/*
 * Shows the skips left from the ESCAPE preference, which defaults to 30, as "(30/n)", and greys
 * out and disables the button at zero or below.
 */
using UnityEngine;

public class skipbutton : MonoBehaviour {

	public UILabel skipcount;

	// Use this for initialization
	void Start () {
		int skipsLeft = PlayerPrefs.GetInt("ESCAPE",30);
		if(skipsLeft <= 0){
			GetComponent<BoxCollider>().enabled = false;
			GetComponent<UISprite>().alpha = 0.5f;
			GetComponent<UISprite>().color = Color.gray;
			skipcount.text ="(30/0)";
		}else{
			skipcount.text ="(30/"+skipsLeft.ToString()+")";
		}
	}
}
