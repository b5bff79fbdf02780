/*
 * Clamps a puddle's z into the range -5 to 0 once in Awake. On each frame it checks whether the
 * Player-tagged object is 30 units past it on x and removes it if so.
 */
using UnityEngine;

public class puddle : MonoBehaviour {

	public void Update () {		
		destroySelf ();
	}	
	
	public void Awake() {StartPosition ();}
	
	public void StartPosition (){
		if (this.transform.position.z > 0)
		{
			int zFix = 0;
			Vector3 position = this.transform.position;
			position.z = zFix;
			this.transform.position = position;
		}
		else if(this.transform.position.z < -5)
		{
			int zFix = -5;
			Vector3 position = this.transform.position;
			position.z = zFix;
			this.transform.position = position;
		}
	}
	
	public void destroySelf(){		
		if (this.transform.position.x + 30f <= GameObject.FindWithTag("Player").transform.position.x)
		{
			Destroy(this.gameObject);
		}		
	}
}
