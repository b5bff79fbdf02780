// Stand-in for the Unity engine's physics (Collider, BoxCollider, CharacterController, Physics,
// RaycastHit): axis-aligned bounds, rays against them, and a controller that lands on what it
// comes down onto and tells the triggers it overlaps.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public Vector3 center;

		public bool isTrigger;

		internal virtual Vector3 Extents => Vector3.zero;

		/// <summary>
		/// Extents are not turned with the object, so every box stays aligned to the world axes,
		/// unlike Unity, where a box collider turns with its transform.
		/// </summary>
		internal Vector3 Min => transform.position + transform.TransformDirection(center) - Extents;

		internal Vector3 Max => transform.position + transform.TransformDirection(center) + Extents;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);

		internal override Vector3 Extents => size * 0.5f;
	}

	public class CharacterController : Collider
	{
		const float StepOffset = 0.3f;

		public float height = 2, radius = 0.5f;

		HashSet<Collider> touching = new HashSet<Collider>();

		public bool isGrounded { get; private set; }

		internal override Vector3 Extents => new Vector3(radius, Math.Max(height / 2, radius), radius);

		public void Move(Vector3 motion)
		{
			float bottom = Min.y;
			transform.position += motion;
			isGrounded = false;
			var now = new HashSet<Collider>();
			foreach (var c in Engine.Colliders())
			{
				Vector3 min = c.Min, max = c.Max;
				if (c.transform.root == transform.root || Min.x > max.x || Max.x < min.x || Min.z > max.z || Max.z < min.z) continue;
				// Side contacts never stop the motion here, unlike Unity's
				// CharacterController.Move, which slides along solid colliders.
				if (c.isTrigger)
				{
					if (Min.y <= max.y && Max.y >= min.y) now.Add(c);
				}
				else if (motion.y <= 0 && Min.y < max.y && bottom + StepOffset >= max.y)
				{
					transform.position += new Vector3(0, max.y - Min.y, 0);
					isGrounded = true;
				}
			}
			foreach (var t in now)
				foreach (var script in t.gameObject.components.OfType<MonoBehaviour>()) Engine.Send(script, touching.Contains(t) ? "OnTriggerStay" : "OnTriggerEnter", this);
			touching = now;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;

		public float distance;
	}

	public static class Physics
	{
		/// <summary>The nearest collider along the ray, passing over one that holds the origin.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = default;
			var d = direction.normalized;
			foreach (var c in Engine.Colliders())
			{
				Vector3 min = c.Min, max = c.Max;
				float near = 0, far = distance;
				bool inside = true;
				for (int axis = 0; axis < 3; axis++)
				{
					inside &= origin[axis] >= min[axis] && origin[axis] <= max[axis];
					if (d[axis] == 0)
					{
						if (origin[axis] < min[axis] || origin[axis] > max[axis]) far = -1;
						continue;
					}
					float a = (min[axis] - origin[axis]) / d[axis], b = (max[axis] - origin[axis]) / d[axis];
					near = Math.Max(near, Math.Min(a, b));
					far = Math.Min(far, Math.Max(a, b));
				}
				if (!inside && near <= far && (hitInfo.collider == null || near < hitInfo.distance)) hitInfo = new RaycastHit { collider = c, distance = near };
			}
			return hitInfo.collider != null;
		}
	}
}
