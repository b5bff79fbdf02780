/*
 * Pins this object's z and then y world coordinates to fixed values after each frame's updates,
 * leaving x free.
 */
using UnityEngine;

public class dectector : MonoBehaviour {
	
	public void LateUpdate () {
		
		float zFix = -5.896651f;
		Vector3 position = this.transform.position;
		position.z = zFix;
		this.transform.position = position;
		
		float yFix = -1.290436f;
		position = this.transform.position;
		position.y = yFix;
		this.transform.position = position;
		
	}
}
