/*
 * Places a panel at fixed z and y in Awake, then on each frame forces its x and y rotation to
 * fixed angles and removes it once the Player-tagged object has moved 30 units past it on x.
 */
using UnityEngine;

public class glass_panel : MonoBehaviour {
	
	public void Update () {
		int xFix = 270;
		Vector3 angles = this.transform.eulerAngles;
		angles.x = xFix;
		this.transform.eulerAngles = angles;
		
		int yFix = 90;
		angles = this.transform.eulerAngles;
		angles.y = yFix;
		this.transform.eulerAngles = angles;
		
		destroySelf ();
	}
	
	public void Awake() {StartPosition ();}
	
	public void StartPosition ()
	{
		float zFix = -11.21451f;
		Vector3 position = this.transform.position;
		position.z = zFix;
		this.transform.position = position;
		
		float yFix = 2.414526f;
		position = this.transform.position;
		position.y = yFix;
		this.transform.position = position;
	}
	
	public void destroySelf(){
				
		// The panel is removed when the player's x reaches this x plus 30, so a panel at x 10 goes
		// when the player reaches x 40.
		if (this.transform.position.x + 30f <= GameObject.FindWithTag("Player").transform.position.x)
		{
			Destroy(this.gameObject);
		}
		
	}
}
