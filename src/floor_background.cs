/*
 * Keeps a floor tile hidden until the player nears it on x. It then removes the tile once the
 * player has left it behind, or if the tile sits far past the finish.
 */
using System.Collections;
using System.Collections.Generic;
using System;

[Serializable]
public class floor_background : UnityEngine.MonoBehaviour {
	public virtual void Awake() {
		GetComponent<UnityEngine.Renderer>().enabled = false;
	}
	public virtual void Update() {
		// The tile is destroyed once the player is 50 or more units ahead of it; for example, a
		// tile at x=10 goes when the player reaches x=60.
		if (transform.position.x + 50 <= UnityEngine.GameObject.FindWithTag("Player").transform.position.x) {
			UnityEngine.Object.Destroy(gameObject);
		}
		ShowObstacle();
	}
	public virtual IEnumerator Start () {
		// Waits one second before comparing the tile with the object tagged Finish.
		yield return new UnityEngine.WaitForSeconds(1f);
		if (transform.position.x - 50 > UnityEngine.GameObject.FindWithTag("Finish").transform.position.x) {
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	public virtual void ShowObstacle() {
		if (UnityEngine.GameObject.FindWithTag("Player").transform.position.x + 50 > transform.position.x) {
			GetComponent<UnityEngine.Renderer>().enabled = true;
		}
	}
}
