/*
 * Paints the car material. Color32 converts to Color, so each channel becomes byte/255.
 */
using UnityEngine;

public class playsetting : MonoBehaviour {

	public Material carMaterial;

	public void _SetCarColor (Color32 color) {
		carMaterial.color = color;
	}
}
