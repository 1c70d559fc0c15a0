/*
 * Gives this object's Light hard shadows when the RTS preference is 0, and otherwise no shadows.
 */
using UnityEngine;

public class setRTS : MonoBehaviour {

	// Use this for initialization
	void Start () {

		Light lgBase = GetComponent<Light>();

		if(PlayerPrefs.GetInt("RTS",0)==0){
			lgBase.shadows = LightShadows.Hard;
		}else{
			lgBase.shadows = LightShadows.None;
		}
	}
}
