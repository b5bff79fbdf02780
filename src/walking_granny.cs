/*
 * Moves a figure from a coroutine every 0.03 s until its fall animation plays, stepping only while
 * the player is no more than 30 units behind it on x. Awake clamps z into -5 to 0 and sets
 * direction together with the yaw. Update reapplies that yaw, unit scale, fixed height and zeroed
 * rotation components, and destroys the figure once the player is 50 units past.
 */
using UnityEngine;
using System.Collections;

public class walking_granny : MonoBehaviour {
	
	public int direction = -90;
	
	public bool WalkingCheck = true;
	
	public void Update () {
		
		destroySelf();
		
		Vector3 angles = this.transform.eulerAngles;
		angles.y = direction;
		this.transform.eulerAngles = angles;
		
		this.transform.localScale = new Vector3(1,1,1);
		
		// These set components of the rotation quaternion itself, not Euler angles.
		Quaternion rotation = this.transform.rotation;
		rotation.x = 0;
		this.transform.rotation = rotation;
		rotation = this.transform.rotation;
		rotation.z = 0;
		this.transform.rotation = rotation;
		Vector3 position = this.transform.position;
		position.y = -1.139386f;
		this.transform.position = position;
		
		if (gameObject.animation.IsPlaying("fall") ==true) {
			WalkingCheck = false;
		}
		
	}
	
	public void Awake() {StartPosition ();}
	
	public IEnumerator Start () {	
			
		// walking cycle.
		while (WalkingCheck) {
			yield return new WaitForSeconds(0.03f);
			WalkingSystem();
		}
	}
	
	public void StartPosition (){
		if (this.transform.position.z > 0)
		{
			int zFix = 0;
			Vector3 position = this.transform.position;
			position.z = zFix;
			this.transform.position = position;
			int rotateFix = 180;
			// Storing the yaw in direction keeps Update from turning the figure back, and it makes
			// WalkingSystem step along -z.
			direction = rotateFix;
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
			// With direction 0, each step moves the figure along +z.
			direction = rotateFix;
			Vector3 angles = this.transform.eulerAngles;
			angles.y = rotateFix;
			this.transform.eulerAngles = angles;
		}
	}
	
	public void WalkingSystem () {
		if((this.transform.position.x - 30f) <= GameObject.FindWithTag("Player").transform.position.x)
		{
			// Direction 300 steps along -x, 0 along +z and 180 along -z, each by 0.1 units per
			// call.
			if(direction == 300){			
				Vector3 position = this.transform.position;
				position.x -= 0.1f;
				this.transform.position = position;
			}
			else if(direction == 0){
				Vector3 position = this.transform.position;
				position.z += 0.1f;
				this.transform.position = position;
			}
			else if(direction == 180){
				Vector3 position = this.transform.position;
				position.z -= 0.1f;
				this.transform.position = position;
			}
		}
	}
	
	public void destroySelf(){
				
		if (this.transform.position.x +50f <= GameObject.FindWithTag("Player").transform.position.x)
		{
			Destroy(this.gameObject);
		}
		
	}
}
