/*
 * Hides the obstacle's renderer at startup and checks every frame. The renderer stays visible once
 * the player's x plus 50 passes the obstacle's x.
 */
using System;

[Serializable]
public class obstacles_collision : UnityEngine.MonoBehaviour {
	public virtual void Awake() {
		GetComponent<UnityEngine.Renderer>().enabled = false;
	}
	public virtual void Update() {
		ShowObstacle();
	}
	public virtual void ShowObstacle() {
		if (UnityEngine.GameObject.FindWithTag("Player").transform.position.x + 50 > transform.position.x) {
			GetComponent<UnityEngine.Renderer>().enabled = true;
		}
	}
}
