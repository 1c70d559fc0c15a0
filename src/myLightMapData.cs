/*
 * Pairs a scene object with a Vector4 used as its lightmap tiling offset.
 */
using UnityEngine;

[System.Serializable]
public class myLightMapData {

	public GameObject prob;
	public Vector4 tOfset;
}
