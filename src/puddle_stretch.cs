/*
 * Sets this object's z to a fixed value in Awake and its y to a fixed value on each frame. It is
 * removed when the player's x reaches its x plus 30.
 */
using UnityEngine;

public class puddle_stretch : MonoBehaviour {
	public void Update () {		
		destroySelf ();
		
		float yFix = -1.106264f;
		Vector3 position = this.transform.position;
		position.y = yFix;
		this.transform.position = position;
	}	
	
	public void Awake() {StartPosition ();}
	
	public void StartPosition (){
		
		float zFix = -3.067942f;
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
