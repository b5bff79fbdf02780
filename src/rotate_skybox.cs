using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class rotate_skybox : MonoBehaviour
{
	public virtual void Update()
	{
		// Two degrees per second of game time, set absolutely rather than added per frame.
		float x = 2 * Time.time;
		var _tmp0 = transform.eulerAngles;
		_tmp0.y = x;
		transform.eulerAngles = _tmp0;
	}
}
