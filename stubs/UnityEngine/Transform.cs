/*
 * Stand-in for the Unity engine: Transform, Vector3, Quaternion and Rect. A transform holds world
 * values; its local rotation is its world rotation, and a parent only lists its children. Euler
 * angles follow Unity's order (z, then x, then y) in a left-handed frame.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		internal void Detach ()
		{
			parentTransform = null;
			children = new List<Transform> ();
		}

		public Quaternion localRotation {
			get { return rotation; }
			set { rotation = value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value.x, value.y, value.z); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Transform GetChild (int index)
		{
			// An index out of range throws ArgumentOutOfRangeException from the list here, where
			// Unity throws a UnityException for a child out of bounds.
			return children [index];
		}

		public void Rotate (Vector3 eulerAngles)
		{
			rotation = rotation * Quaternion.Euler (eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		public void Translate (Vector3 translation)
		{
			position += rotation * translation;
		}

		public void LookAt (Transform target)
		{
			Vector3 d = target.position - position;
			float ground = MathF.Sqrt (d.x * d.x + d.z * d.z);
			rotation = Quaternion.Euler (-MathF.Atan2 (d.y, ground) * 180 / MathF.PI, MathF.Atan2 (d.x, d.z) * 180 / MathF.PI, 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }

		public static Vector3 left { get { return new Vector3 (-1, 0, 0); } }

		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }

		public float magnitude { get { return MathF.Sqrt (x * x + y * y + z * z); } }

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float length = d.magnitude;
			return length <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / length);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		public static Quaternion Euler (float x, float y, float z)
		{
			return Axis (0, 1, 0, y) * Axis (1, 0, 0, x) * Axis (0, 0, 1, z);
		}

		static Quaternion Axis (float ax, float ay, float az, float degrees)
		{
			float half = degrees * MathF.PI / 360;
			float s = MathF.Sin (half);
			return new Quaternion (ax * s, ay * s, az * s, MathF.Cos (half));
		}

		public Vector3 eulerAngles {
			get {
				float ex = MathF.Asin (Math.Clamp (2 * (w * x - y * z), -1, 1));
				float ey = MathF.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				float ez = MathF.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3 (Degrees (ex), Degrees (ey), Degrees (ez));
			}
		}

		static float Degrees (float radians)
		{
			float d = radians * 180 / MathF.PI;
			return d < 0 ? d + 360 : d;
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp (t, 0, 1);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0) {
				b = new Quaternion (-b.x, -b.y, -b.z, -b.w);
				dot = -dot;
			}
			float wa = 1 - t, wb = t;
			if (dot < 0.9995f) {
				float angle = MathF.Acos (dot);
				wa = MathF.Sin ((1 - t) * angle) / MathF.Sin (angle);
				wb = MathF.Sin (t * angle) / MathF.Sin (angle);
			}
			return new Quaternion (wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Vector3 t = new Vector3 (q.y * v.z - q.z * v.y, q.z * v.x - q.x * v.z, q.x * v.y - q.y * v.x) * 2;
			return v + t * q.w + new Vector3 (q.y * t.z - q.z * t.y, q.z * t.x - q.x * t.z, q.x * t.y - q.y * t.x);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F0}, {1:F0}, {2:F0}, {3:F0})", x, y, width, height);
		}
	}
}
