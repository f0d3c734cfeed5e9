/*
 * Stand-in for the Unity engine: ray casts against the colliders of active objects. A Collider is
 * a sphere of its radius around the object; a CapsuleCollider stands upright, height tall.
 */
using System;

namespace UnityEngine
{
	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public class Physics
	{
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit ();
			hitInfo.distance = distance;
			direction = direction * (1 / direction.magnitude);
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components) {
						Collider collider = c as Collider;
						float d;
						if (collider != null && collider.Hit (origin, direction, out d) && d <= hitInfo.distance) {
							hitInfo.collider = collider;
							hitInfo.distance = d;
							hitInfo.point = origin + direction * d;
						}
					}
			return hitInfo.collider != null;
		}
	}

	public class Collider : Component
	{
		public float radius = 0.5f;

		internal virtual bool Hit (Vector3 origin, Vector3 direction, out float distance)
		{
			return Sphere (origin, direction, transform.position, out distance);
		}

		protected bool Sphere (Vector3 origin, Vector3 direction, Vector3 centre, out float distance)
		{
			Vector3 o = origin - centre;
			float b = o.x * direction.x + o.y * direction.y + o.z * direction.z;
			float disc = b * b - (o.x * o.x + o.y * o.y + o.z * o.z - radius * radius);
			distance = disc < 0 ? -1 : -b - MathF.Sqrt (disc);
			// A ray that starts inside the sphere counts here as hitting its far side, whereas
			// Unity's Raycast does not report a collider that contains the ray's origin.
			if (distance < 0 && disc >= 0)
				distance = -b + MathF.Sqrt (disc);
			return distance >= 0;
		}
	}

	public class CapsuleCollider : Collider
	{
		public float height = 2;

		internal override bool Hit (Vector3 origin, Vector3 direction, out float distance)
		{
			Vector3 p = transform.position;
			float half = Math.Max (height / 2 - radius, 0);
			float ox = origin.x - p.x, oz = origin.z - p.z;
			float a = direction.x * direction.x + direction.z * direction.z;
			float b = ox * direction.x + oz * direction.z;
			float disc = b * b - a * (ox * ox + oz * oz - radius * radius);
			distance = float.MaxValue;
			if (a > 0 && disc >= 0) {
				float side = (-b - MathF.Sqrt (disc)) / a;
				if (side >= 0 && Math.Abs (origin.y + direction.y * side - p.y) <= half)
					distance = side;
			}
			float cap;
			if (Sphere (origin, direction, p + Vector3.up * half, out cap))
				distance = Math.Min (distance, cap);
			if (Sphere (origin, direction, p - Vector3.up * half, out cap))
				distance = Math.Min (distance, cap);
			return distance != float.MaxValue;
		}
	}
}
