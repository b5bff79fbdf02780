/*
 * Sets the yaw to twice the elapsed time, turning 2 degrees per second.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class rotate_skybox : MonoBehaviour
{
	public virtual void Update()
	{
		float yaw = 2 * Time.time;
		var angles = transform.eulerAngles;
		angles.y = yaw;
		transform.eulerAngles = angles;
	}
}
