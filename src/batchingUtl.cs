/*
 * Combines this object's static child meshes into batches each time the object is enabled.
 */
using UnityEngine;

public class batchingUtl : MonoBehaviour {


	void OnEnable () {

        StaticBatchingUtility.Combine(this.gameObject);
	}

}
