using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class walking : MonoBehaviour
{
	public bool WalkingCheck;

	public walking()
	{
		WalkingCheck = true;
	}

	public virtual void Update()
	{
		int xFix = 0;
		var angles = transform.eulerAngles;
		angles.x = xFix;
		transform.eulerAngles = angles;
		// Pins the walker to a fixed height and zero pitch every frame.
		float yFix = -5.35148f;
		var position = transform.position;
		position.y = yFix;
		transform.position = position;
		DestroySelf();
	}

	public virtual IEnumerator Start()
	{
		// Every walker except the granny prefab plays "walk".
		if (gameObject.name != "obs_walking_granny(Clone)") gameObject.animation.CrossFade("walk", 0.2f);
		while (WalkingCheck)
		{
			yield return new WaitForSeconds(0.03f);
			WalkingSystem();
		}
	}

	public virtual void WalkingSystem()
	{
		// At a yaw of 270 (to the nearest degree, as a yaw read back from a rotation is seldom exact)
		// the walker moves -x; under 100 it moves +x by 0.1 every 0.03 s. Other yaws stand still.
		if (Mathf.Round(transform.eulerAngles.y) == 270)
		{
			float x = transform.position.x - 0.1f;
			var position = transform.position;
			position.x = x;
			transform.position = position;
		}
		else if (!(transform.eulerAngles.y >= 100))
		{
			float x = transform.position.x + 0.1f;
			var position = transform.position;
			position.x = x;
			transform.position = position;
		}
	}

	public virtual void DestroySelf()
	{
		// The walker is destroyed once x leaves the range (-30.09558, 22.68894).
		if (!(transform.position.x <= -30.09558f) && transform.position.x < 22.68894f) return;
		Destroy(gameObject);
	}
}
