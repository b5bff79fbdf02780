/*
 * Each frame, logs the whole-number x distance from an offset of this object's x to the object
 * named end_auto_door_v3.
 */
using UnityEngine;

public class distanceTest : MonoBehaviour {

	// Update is called once per frame
	public void Update () {
		
		float playerMiddle = this.transform.position.x - -5.361035f;
		
		GameObject endDoor = GameObject.Find ("end_auto_door_v3");
		
		// The cast truncates toward zero, so a distance of -0.7 becomes 0 and still prints.
		int gap = (int) (endDoor.transform.position.x - playerMiddle);
		
		if (gap >= 0)
		{
		print (gap);
		}
	}
}
