/*
 * Pulls a spawned object into a z band in Awake and turns it according to the side it came from.
 * On each frame it resets scale to one and height to a fixed y, and removes it once the player is
 * 30 units ahead on x.
 */
using UnityEngine;

public class granny : MonoBehaviour {
	
	public void Update () {
		destroySelf ();
		
		this.transform.localScale = new Vector3(1,1,1);
		
		float yFix = -1.139386f;
		Vector3 position = this.transform.position;
		position.y = yFix;
		this.transform.position = position;
	}
	
	public void Awake() {StartPosition ();}
	
	public void StartPosition (){
		// A spawn beyond z 0 moves to z 0 with yaw 180, and one below -5 moves to z -5 with yaw 0.
		// A spawn between -5 and 0 keeps its position and rotation.
		if (this.transform.position.z > 0)
		{
			int zFix = 0;
			Vector3 position = this.transform.position;
			position.z = zFix;
			this.transform.position = position;
			int rotateFix = 180;
			Vector3 angles = this.transform.eulerAngles;
			angles.y = rotateFix;
			this.transform.eulerAngles = angles;
		}
		else if(this.transform.position.z < -5)
		{
			int zFix = -5;
			Vector3 position = this.transform.position;
			position.z = zFix;
			this.transform.position = position;
			int rotateFix = 0;
			Vector3 angles = this.transform.eulerAngles;
			angles.y = rotateFix;
			this.transform.eulerAngles = angles;
		}
	}
	
	public void destroySelf(){
				
		if (this.transform.position.x + 30f <= GameObject.FindWithTag("Player").transform.position.x)
		{
			Destroy(this.gameObject);
		}
		
	}
}
