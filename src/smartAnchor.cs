/*
 * Each time it is enabled, anchors this widget to the top left with a +0.035 relative x offset
 * when the ANCHOR preference is 0, and otherwise to the top right with -0.035.
 */
using UnityEngine;

public class smartAnchor : MonoBehaviour {

	// Use this for initialization
	void OnEnable () {

		if(PlayerPrefs.GetInt("ANCHOR",0)==0){
		GetComponent<UIAnchor>().side = UIAnchor.Side.TopLeft;
		GetComponent<UIAnchor>().relativeOffset.x = 0.035f;
		GetComponent<UIAnchor>().enabled = true;
		}else{
		GetComponent<UIAnchor>().side = UIAnchor.Side.TopRight;
		GetComponent<UIAnchor>().relativeOffset.x = -0.035f;
		GetComponent<UIAnchor>().enabled = true;
		}
	}
}
