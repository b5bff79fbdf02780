/*
 * On each frame, removes this object once the player is 30 units ahead on x, and otherwise pins
 * its z to a fixed value.
 */
using UnityEngine;

public class scaffolding : MonoBehaviour {

	public void Update () {	
		destroySelf ();
				
		float zFix = -3.89324f;
		Vector3 position = this.transform.position;
		position.z = zFix;
		this.transform.position = position;
	}
		
	public void destroySelf(){
				
		if (this.transform.position.x + 30f <= GameObject.FindWithTag("Player").transform.position.x)
		{
			Destroy(this.gameObject);
		}
		
	}
}
