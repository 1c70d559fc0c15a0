/*
 * onfinish halts the car: it zeroes the Rigidbody's velocity, then makes it kinematic.
 */
using UnityEngine;

public class car : MonoBehaviour {

	public void onfinish () {
		Rigidbody body = GetComponent<Rigidbody>();
		body.velocity = Vector3.zero;
		body.isKinematic = true;
	}
}
