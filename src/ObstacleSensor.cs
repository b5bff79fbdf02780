/*
 * Each frame, a 10-unit ray along world forward sets auto_run.pureSpeed to 2 whenever it hits an
 * obstacle.
 */
using System;
using UnityEngine;

[Serializable]
public class ObstacleSensor : MonoBehaviour
{
	public virtual void Update()
	{
		CastingHit();
	}

	public virtual void CastingHit()
	{
		RaycastHit hitInfo;
		if (Physics.Raycast(transform.position, Vector3.forward, out hitInfo, 10) && hitInfo.collider.gameObject.tag == "obstacle")
		{
			auto_run.pureSpeed = 2;
		}
	}
}
