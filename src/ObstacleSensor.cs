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
		RaycastHit hitInfo = default(RaycastHit);
		Vector3 forward = Vector3.forward;
		// Looks 10 units along world forward and slows the runner early, before contact.
		if (Physics.Raycast(transform.position, forward, out hitInfo, 10) && hitInfo.collider.gameObject.tag == "obstacle")
		{
			auto_run.pureSpeed = 2;
		}
	}
}
