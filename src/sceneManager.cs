/*
 * Switches the scene between car setups by pointing listed renderers at lightmap slot 0 with
 * stored tiling offsets and replacing that slot's far lightmap texture. Start shows car01 and then
 * alternates by timed Invoke calls. SetCar01 and SetCar02 also toggle car01_obj and car02_obj,
 * while SetCar03 to SetCar06 only swap the lighting.
 */
using UnityEngine;
using System.Collections.Generic;

public class sceneManager : MonoBehaviour {

	/// <summary>
	/// Each entry names an object (prob) whose MeshRenderer gets the entry's tOfset as its lightmap
	/// tiling and offset.
	/// </summary>
	public List<myLightMapData> car01;
	public List<myLightMapData> car02;


	//------- Scene Enviroment
	public List<myLightMapData> car03;
	public List<myLightMapData> car04;
	public List<myLightMapData> car05;
	public List<myLightMapData> car06;

	//------- Scene and Reflection Enviroment
	public Texture2D car01_lightmap;
	public Texture2D car02_lightmap;
	public Texture2D car03_lightmap;
	public Texture2D car04_lightmap;
	public Texture2D car05_lightmap;
	public Texture2D car06_lightmap;

	public GameObject car01_obj;
	public GameObject car02_obj;
	public GameObject car03_obj;
	public GameObject car04_obj;
	public GameObject car05_obj;
	public GameObject car06_obj;

	// Use this for initialization
	void Start () {
		SetCar01();
		// Invoke finds methods by name string, so renaming SetCar01 or SetCar02 breaks these
		// calls; the timeline is car01 at 0 s, car02 at 5 s, car01 at 10 s and car02 at 15 s,
		// after which it stays on car02.
		Invoke("SetCar02",5f);
		Invoke("SetCar01",10f);
		Invoke("SetCar02",15f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void SetCar01(){
		for(int i=0;i!=car01.Count;i++){
			car01[i].prob.GetComponent<MeshRenderer>().lightmapTilingOffset = car01[i].tOfset;
			car01[i].prob.GetComponent<MeshRenderer>().lightmapIndex = 0;
		}

		// Unity returns a copy of the lightmap array, so the edited array must be assigned back
		// for the new texture to apply; slot 0 has to exist or the index fails.
		LightmapData[] l = LightmapSettings.lightmaps;
		l[0].lightmapFar = car01_lightmap;
		LightmapSettings.lightmaps = l;

		car01_obj.SetActive(true);
		car02_obj.SetActive(false);
	}

	void SetCar02(){
		for(int i=0;i!=car02.Count;i++){
			car02[i].prob.GetComponent<MeshRenderer>().lightmapTilingOffset = car02[i].tOfset;
			car02[i].prob.GetComponent<MeshRenderer>().lightmapIndex = 0;
		}

		LightmapData[] l = LightmapSettings.lightmaps;
		l[0].lightmapFar = car02_lightmap;
		LightmapSettings.lightmaps = l;

		car01_obj.SetActive(false);
		car02_obj.SetActive(true);
	}

	void SetCar03(){
		// Unlike SetCar01 and SetCar02, the texture is swapped before the renderers are updated
		// and no car object is toggled.
		LightmapData[] l = LightmapSettings.lightmaps;
		l[0].lightmapFar = car03_lightmap;
		LightmapSettings.lightmaps = l;
		for(int i=0;i!=car03.Count;i++){
			car03[i].prob.GetComponent<MeshRenderer>().lightmapTilingOffset = car03[i].tOfset;
			car03[i].prob.GetComponent<MeshRenderer>().lightmapIndex = 0;
		}
	}
	void SetCar04(){
		LightmapData[] l = LightmapSettings.lightmaps;
		l[0].lightmapFar = car04_lightmap;
		LightmapSettings.lightmaps = l;
		for(int i=0;i!=car04.Count;i++){
			car04[i].prob.GetComponent<MeshRenderer>().lightmapTilingOffset = car04[i].tOfset;
			car04[i].prob.GetComponent<MeshRenderer>().lightmapIndex = 0;
		}
	}

	void SetCar05(){
		LightmapData[] l = LightmapSettings.lightmaps;
		l[0].lightmapFar = car05_lightmap;
		LightmapSettings.lightmaps = l;
		for(int i=0;i!=car05.Count;i++){
			car05[i].prob.GetComponent<MeshRenderer>().lightmapTilingOffset = car05[i].tOfset;
			car05[i].prob.GetComponent<MeshRenderer>().lightmapIndex = 0;
		}
	}

	void SetCar06(){
		LightmapData[] l = LightmapSettings.lightmaps;
		l[0].lightmapFar = car06_lightmap;
		LightmapSettings.lightmaps = l;
		for(int i=0;i!=car06.Count;i++){
			car06[i].prob.GetComponent<MeshRenderer>().lightmapTilingOffset = car06[i].tOfset;
			car06[i].prob.GetComponent<MeshRenderer>().lightmapIndex = 0;
		}
	}

}
