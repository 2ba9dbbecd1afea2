// Stands in for Unity: its vector, rotation, colour, rectangle and random types, with the engine's
// conventions (left-handed, y up, z forward, Euler angles in degrees applied z, x, then y).
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3 (0, 0, 0);
		public static Vector3 up => new Vector3 (0, 1, 0);

		public float magnitude => (float)Math.Sqrt (x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator - (Vector3 a) => new Vector3 (-a.x, -a.y, -a.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 operator * (float d, Vector3 a) => a * d;
		public static Vector3 operator / (Vector3 a, float d) => new Vector3 (a.x / d, a.y / d, a.z / d);

		/// <summary>
		/// Equal when less than 1e-5 apart, as in the engine.
		/// </summary>
		public static bool operator == (Vector3 a, Vector3 b) => Dot (a - b, a - b) < 1e-10f;
		public static bool operator != (Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals (object other) => other is Vector3 v && this == v;
		public override int GetHashCode () => (x, y, z).GetHashCode ();
		public override string ToString () => $"({x:F1}, {y:F1}, {z:F1})";

		public static float Dot (Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static Vector3 Cross (Vector3 a, Vector3 b) => new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		public static float Distance (Vector3 a, Vector3 b) => (a - b).magnitude;

		/// <summary>
		/// Moves at most maxDistanceDelta toward target and never past it.
		/// </summary>
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float distance = Distance (current, target);
			return distance <= maxDistanceDelta || distance == 0 ? target : current + (target - current) / distance * maxDistanceDelta;
		}

		public static Vector3 Reflect (Vector3 inDirection, Vector3 inNormal) => inDirection - 2 * Dot (inNormal, inDirection) * inNormal;
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion (0, 0, 0, 1);

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion (
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Quaternion Euler (Vector3 euler)
		{
			double hx = euler.x * Math.PI / 360, hy = euler.y * Math.PI / 360, hz = euler.z * Math.PI / 360;
			var qx = new Quaternion ((float)Math.Sin (hx), 0, 0, (float)Math.Cos (hx));
			var qy = new Quaternion (0, (float)Math.Sin (hy), 0, (float)Math.Cos (hy));
			var qz = new Quaternion (0, 0, (float)Math.Sin (hz), (float)Math.Cos (hz));
			return qy * qx * qz;
		}

		/// <summary>
		/// The angles, each in [0, 360), that Euler turns back into this rotation.
		/// </summary>
		public Vector3 eulerAngles {
			get {
				double sinX = Math.Clamp (2.0 * (w * x - y * z), -1, 1), ex, ey, ez;
				ex = Math.Asin (sinX);
				if (Math.Abs (sinX) > 0.9999) {
					ey = Math.Atan2 (-2.0 * (x * z - w * y), 1 - 2.0 * (y * y + z * z));
					ez = 0;
				} else {
					ey = Math.Atan2 (2.0 * (x * z + w * y), 1 - 2.0 * (x * x + y * y));
					ez = Math.Atan2 (2.0 * (x * y + w * z), 1 - 2.0 * (x * x + z * z));
				}
				return new Vector3 (Degrees (ex), Degrees (ey), Degrees (ez));
			}
			set => this = Euler (value);
		}

		static float Degrees (double radians)
		{
			double d = radians * 180 / Math.PI % 360;
			return (float)(d < 0 ? d + 360 : d);
		}

		/// <summary>
		/// The rotation whose z axis points along forward, with its y axis toward up.
		/// </summary>
		public static Quaternion LookRotation (Vector3 forward) => LookRotation (forward, Vector3.up);

		public static Quaternion LookRotation (Vector3 forward, Vector3 upwards)
		{
			Vector3 f = forward.normalized, r = Vector3.Cross (upwards, f).normalized;
			// A zero forward gives identity here with no console message, whereas Unity also logs
			// that the look rotation viewing vector is zero.
			if (f == Vector3.zero)
				return identity;
			if (r == Vector3.zero)
				r = Vector3.Cross (new Vector3 (0, 0, 1), f).normalized;
			Vector3 u = Vector3.Cross (f, r);
			double trace = r.x + u.y + f.z, s;
			if (trace > 0) {
				s = Math.Sqrt (trace + 1) * 2;
				return new Quaternion ((float)((u.z - f.y) / s), (float)((f.x - r.z) / s), (float)((r.y - u.x) / s), (float)(s / 4));
			}
			if (r.x > u.y && r.x > f.z) {
				s = Math.Sqrt (1 + r.x - u.y - f.z) * 2;
				return new Quaternion ((float)(s / 4), (float)((u.x + r.y) / s), (float)((f.x + r.z) / s), (float)((u.z - f.y) / s));
			}
			if (u.y > f.z) {
				s = Math.Sqrt (1 + u.y - r.x - f.z) * 2;
				return new Quaternion ((float)((u.x + r.y) / s), (float)(s / 4), (float)((f.y + u.z) / s), (float)((f.x - r.z) / s));
			}
			s = Math.Sqrt (1 + f.z - r.x - u.y) * 2;
			return new Quaternion ((float)((f.x + r.z) / s), (float)((f.y + u.z) / s), (float)(s / 4), (float)((r.y - u.x) / s));
		}

		/// <summary>
		/// Turns from a toward b by the fraction t, clamped to [0, 1], the short way round.
		/// </summary>
		public static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp (t, 0f, 1f);
			double dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0) {
				b = new Quaternion (-b.x, -b.y, -b.z, -b.w);
				dot = -dot;
			}
			double wa = 1 - t, wb = t;
			if (dot < 0.9995) {
				double angle = Math.Acos (dot), sin = Math.Sin (angle);
				wa = Math.Sin ((1 - t) * angle) / sin;
				wb = Math.Sin (t * angle) / sin;
			}
			var q = new Quaternion ((float)(wa * a.x + wb * b.x), (float)(wa * a.y + wb * b.y), (float)(wa * a.z + wb * b.z), (float)(wa * a.w + wb * b.w));
			float n = (float)Math.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion (q.x / n, q.y / n, q.z / n, q.w / n);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color red => new Color (1, 0, 0);
		public static Color green => new Color (0, 1, 0);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		internal bool Holds (float px, float py) => px >= x && px < x + width && py >= y && py < y + height;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		/// <summary>
		/// A whole number from min up to but not including max.
		/// </summary>
		public static int Range (int min, int max) => max <= min ? min : random.Next (min, max);
	}
}
