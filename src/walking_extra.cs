/*
 * Walks a figure from a coroutine, while Update keeps its yaw equal to direction, its pitch at
 * zero and its height fixed. Awake clamps z into -5 to 0 and turns the figure. The walk loop runs
 * every 0.03 s until the fall animation plays, which clears WalkingCheck. The figure is destroyed
 * once the player is 50 units past it on x.
 */
using UnityEngine;
using System.Collections;

public class walking_extra : MonoBehaviour {
	/// <summary>
	/// Yaw in degrees, which also picks the step in WalkingSystem: -90 moves along -x, 0 along +z,
	/// 180 along -z and 90 along +x. Any other value does not move the figure.
	/// </summary>
	public int direction = -90;
	public bool WalkingCheck = true;
	
	public void Update () {
		
		destroySelf ();
		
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
	
	public void Awake() {StartPosition ();}
	
	public IEnumerator Start () {	
	
		gameObject.animation.CrossFade ("walk", 0.2f);
			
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
			// direction is not changed here, so Update sets the yaw back to direction on the next
			// frame.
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
	
	public void WalkingSystem () {
		// Steps start only when the figure is within 30 units ahead of the player, so a figure at
		// x 50 starts moving when the player reaches x 20. Each step is 0.1 units, roughly 3.3
		// units a second.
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
				
		if (this.transform.position.x +50f <= GameObject.FindWithTag("Player").transform.position.x)
		{
			Destroy(this.gameObject);
		}
		
	}
}
