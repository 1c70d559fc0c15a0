using UnityEngine;

public class skipbutton : MonoBehaviour {

	public UILabel skipcount;

	// Use this for initialization
	void Start () {
		int sheck = PlayerPrefs.GetInt("ESCAPE",30);
		if(sheck <= 0){
			GetComponent<BoxCollider>().enabled = false;
			GetComponent<UISprite>().alpha = 0.5f;
			GetComponent<UISprite>().color = Color.gray;
			skipcount.text ="(30/0)";
		}else{
			skipcount.text ="(30/"+sheck.ToString()+")";
		}
	}
}
