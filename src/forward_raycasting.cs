/*
 * Each frame, a 1-unit ray is cast along this object's own forward. On an obstacle or puddle, it
 * trips the runner, lets animationHit pick a fall clip and sets auto_run.pureSpeed to 2. On a
 * scaffolding box, it plays the box's clip instead. checkAnimation then moves the object between
 * two fixed local heights.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class forward_raycasting : MonoBehaviour
{
	public virtual void Update()
	{
		RayCasting();
		checkAnimation();
	}

	public virtual void RayCasting()
	{
		RaycastHit hitInfo;
		GameObject runner = GameObject.Find("migid@running");
		// TransformDirection makes the ray follow this object's facing.
		if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hitInfo, 1))
		{
			// Runs every frame, so the trip cross-fade and the speed drop repeat for as long as
			// the obstacle stays within one unit.
			if (hitInfo.collider.gameObject.tag == "obstacle" || hitInfo.collider.gameObject.tag == "puddle")
			{
				runner.animation.CrossFade("tripping", 0.1f);
				animationHit(hitInfo.collider);
				print("forward raycasting");
				auto_run.pureSpeed = 2;
			}
			else if (hitInfo.collider.gameObject.tag == "scaffoldingBox")
			{
				runner.animation.CrossFade("tripping", 0.1f);
				hitInfo.collider.animation.CrossFade("Take 001", 0.2f);
				print("forward raycasting");
				auto_run.pureSpeed = 2;
			}
		}
		else
		{
			// The 10-unit door check runs only when the 1-unit ray hits nothing, so an obstacle
			// close ahead keeps a door from opening that frame.
			if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hitInfo, 10) && hitInfo.collider.gameObject.tag == "autoDoor")
			{
				hitInfo.collider.animation.CrossFade("Take 001", 0.2f);
			}
		}
	}

	/// <summary>
	/// Every listed name gets the same fall cross-fade; any other name is left alone.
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

	public virtual void checkAnimation()
	{
		// Uses the standing height whenever slidepress is not playing on this object, and the
		// sliding height while it is.
		if (!gameObject.animation.IsPlaying("slidepress"))
		{
			float standingY = -0.7329407f;
			Vector3 localPosition = transform.localPosition;
			localPosition.y = standingY;
			transform.localPosition = localPosition;
		}
		else if (gameObject.animation.IsPlaying("slidepress"))
		{
			float slidingY = -0.5101543f;
			Vector3 localPosition = transform.localPosition;
			localPosition.y = slidingY;
			transform.localPosition = localPosition;
		}
	}
}
