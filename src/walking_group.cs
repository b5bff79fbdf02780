/*
 * Moves a group object in 0.1-unit steps every 0.03 s along the axis chosen by direction, while
 * the player is no more than 30 units behind it, until the fall animation plays. Update holds its
 * yaw at direction, its pitch at 0 and its height fixed, and destroys it once the player is 50
 * units past on x.
 */
using UnityEngine;
using System.Collections;

public class walking_group : MonoBehaviour {
	
	public int direction = -90;
	
	public bool WalkingCheck = true;
	
	public void Update () {
		
		destroySelf();
		
		Vector3 angles = this.transform.eulerAngles;
		angles.y = direction;
		this.transform.eulerAngles = angles;
		angles = this.transform.eulerAngles;
		angles.x = 0;
		this.transform.eulerAngles = angles;
		Vector3 position = this.transform.position;
		position.y = -1.130411f;
		this.transform.position = position;
		
		if (gameObject.animation.IsPlaying("fall") ==true) {
			WalkingCheck = false;
		}
		
	}
	
	public IEnumerator Start () {	
	
		// Blends into the walk animation over 0.2 s before the step loop starts.
		gameObject.animation.CrossFade ("walk", 0.2f);
			
		// walking cycle.
		while (WalkingCheck) {
			yield return new WaitForSeconds(0.03f);
			WalkingSystem();
		}
	}
	
	public void WalkingSystem () {
		if((this.transform.position.x - 30f) <= GameObject.FindWithTag("Player").transform.position.x)
		{
			if(direction == -90){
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
			else if(direction == 90){
				Vector3 position = this.transform.position;
				position.x += 0.1f;
				this.transform.position = position;
			}
		}
	}
	
	public void destroySelf(){
				
		// An object at x 10 is removed once the player reaches x 60.
		if (this.transform.position.x +50f <= GameObject.FindWithTag("Player").transform.position.x)
		{
			Destroy(this.gameObject);
		}
		
	}
}
