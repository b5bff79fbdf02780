/*
 * In LateUpdate, a one-unit ray is cast from this object, which destroys itself on hitting a
 * playerModel collider.
 */
using System;
using UnityEngine;

[Serializable]
public class gate_gantry : MonoBehaviour
{
	public virtual void LateUpdate()
	{
		RayCasting();
	}

	public virtual void RayCasting()
	{
		RaycastHit hitInfo;
		// The direction is this object's position vector, so the ray points away from the world
		// origin.
		if (Physics.Raycast(transform.position, transform.position, out hitInfo, 1))
		{
			if (hitInfo.collider.gameObject.tag == "playerModel")
			{
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}
}
