/*
 * Moves an object's z into a band once at Start. A z above -2 becomes -1.2, a z below -7 becomes
 * -6.5, and a z in between is kept. The object is destroyed when the player is 50 units past it on
 * x.
 */
using UnityEngine;

public class walking_group_position : MonoBehaviour {

	public void Update () {		
		destroySelf ();
	}
	
	public void Start () {
		StartPosition(); 
	}
	
	public void StartPosition (){
		if (this.transform.position.z > -2)
		{
			float zFix = -1.2f;
			Vector3 position = this.transform.position;
			position.z = zFix;
			this.transform.position = position;
		}
		else if(this.transform.position.z < -7)
		{
			float zFix = -6.5f;
			Vector3 position = this.transform.position;
			position.z = zFix;
			this.transform.position = position;
		}
	}
	
	public void destroySelf(){
				
		if (this.transform.position.x +50f <= GameObject.FindWithTag("Player").transform.position.x)
		{
			Destroy(this.gameObject);
		}
		
	}
}
