using UnityEngine;

/// <summary>
/// Turns a two-finger pinch into a per-frame zoom amount in touchWhell. Touches that land on a
/// collider seen through nGuiCam are ignored.
/// </summary>
public class PinchZoom : MonoBehaviour {
	public Camera nGuiCam;
	public float touchWhell;

	// Update is called once per frame
	void Update () {
		if(Input.touchCount == 2){
			var touch1 = Input.GetTouch(0);
			var touch2 = Input.GetTouch(1);
			
			if(isValidTouch(touch1) && isValidTouch(touch2)){
				//save touch
				var prevPos1 = touch1.position - touch1.deltaPosition;
				var prevPos2 = touch2.position - touch2.deltaPosition;

				//calculate current touches
				var prevDistance = (prevPos1 - prevPos2).magnitude;
				var distance = (touch1.position - touch2.position).magnitude;

				//get the diff
				touchWhell = prevDistance - distance;

			}else{
				touchWhell = 0;
			}
			
		}else{
			touchWhell = 0;
		}
	}

	bool isValidTouch(Touch drag){
		Ray ray = nGuiCam.ScreenPointToRay(drag.position);
		RaycastHit hit;
		
		// A touch counts only if its ray finds no collider within 100 units.
		if (Physics.Raycast(ray.origin, ray.direction, out hit, 100f)){
			return false;
		}else{
			return true;
		}
		
	}
}
