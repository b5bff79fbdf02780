/*
 * Each frame, a 3-unit diagonal ray is cast from this object. On an obstacle or a scaffolding box,
 * it cross-fades the runner into tripping and sets auto_run.pureSpeed to 2. Obstacles also go
 * through animationHit, while boxes play their own clip.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class body_raycasting : MonoBehaviour
{
	public virtual void Update()
	{
		RayCasting();
	}

	public virtual void RayCasting()
	{
		RaycastHit hitInfo;
		GameObject runner = GameObject.Find("migid@running");
		// A fixed world direction (up, right and forward together) that ignores this object's
		// rotation.
		Vector3 direction = new Vector3(1f, 1f, 1f);
		if (Physics.Raycast(transform.position, direction, out hitInfo, 3))
		{
			if (hitInfo.collider.gameObject.tag == "obstacle")
			{
				runner.animation.CrossFade("tripping", 0.1f);
				// Passes the Collider itself; animationHit reads its name and animation
				// late-bound, which gives the owning GameObject's name and Animation.
				animationHit(hitInfo.collider);
				auto_run.pureSpeed = 2;
			}
			else if (hitInfo.collider.gameObject.tag == "scaffoldingBox")
			{
				runner.animation.CrossFade("tripping", 0.1f);
				hitInfo.collider.animation.CrossFade("Take 001", 0.2f);
				auto_run.pureSpeed = 2;
			}
		}
	}

	/// <summary>
	/// All three name groups get the same fall cross-fade; a name in none of the lists gets no
	/// animation.
	/// </summary>
	public virtual void animationHit(object rayCast)
	{
		if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(rayCast, "name"), "obs_exta_boy1_walking") || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(rayCast, "name"), "obs_extra_boy2_walking"))
		{
			UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(rayCast, "animation"), "CrossFade", new object[2] { "fall", 0.2f }, typeof(MonoBehaviour));
		}
		else if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(rayCast, "name"), "obs_extra_girl_walking") || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(rayCast, "name"), "obs_extra_girl2_walking"))
		{
			UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(rayCast, "animation"), "CrossFade", new object[2] { "fall", 0.2f }, typeof(MonoBehaviour));
		}
		else if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(rayCast, "name"), "obs_granny") || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(rayCast, "name"), "obs_granny_ps3") || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(rayCast, "name"), "obs_walking_granny") || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(rayCast, "name"), "obs_walking_granny_ps3"))
		{
			UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(rayCast, "animation"), "CrossFade", new object[2] { "fall", 0.2f }, typeof(MonoBehaviour));
		}
	}
}
