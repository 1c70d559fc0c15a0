/*
 * When clicked, passes this button's color to the linked playsetting's _SetCarColor.
 */
using UnityEngine;

public class setcolorBUtton : MonoBehaviour {

	public playsetting setting; 
	public Color32 color;

	public void OnClick(){
		setting._SetCarColor(color);
	}
}
