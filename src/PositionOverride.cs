/*
 * Every frame, z and y are pinned to fixed values, so this object can move only along x.
 */
using System;
using UnityEngine;

[Serializable]
public class PositionOverride : MonoBehaviour
{
	public virtual void Update()
	{
		float targetZ = 2.672678f;
		Vector3 position = transform.position;
		position.z = targetZ;
		transform.position = position;

		float targetY = 4.403383f;
		position = transform.position;
		position.y = targetY;
		transform.position = position;
	}
}
