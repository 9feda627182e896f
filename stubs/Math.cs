// Stand-in for UnityEngine's Vector2, Vector3, Quaternion, Mathf and Color: the members the scripts
// in src/ call, with Unity's conventions (left-handed, degrees, Euler order Z then X then Y).
using System;
using Numerics = System.Numerics;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0f); }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3 (0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3 (1f, 1f, 1f); } }
		public static Vector3 forward { get { return new Vector3 (0f, 0f, 1f); } }
		public static Vector3 right { get { return new Vector3 (1f, 0f, 0f); } }

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 Scale (Vector3 a, Vector3 b) { return new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z); }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }

		internal Numerics.Vector3 numerics { get { return new Numerics.Vector3 (x, y, z); } }
		internal static Vector3 from (Numerics.Vector3 v) { return new Vector3 (v.X, v.Y, v.Z); }
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion (0f, 0f, 0f, 1f); } }

		Numerics.Quaternion numerics { get { return new Numerics.Quaternion (x, y, z, w); } }
		static Quaternion from (Numerics.Quaternion q) { return new Quaternion (q.X, q.Y, q.Z, q.W); }

		// Turns z degrees about Z, then x about X, then y about Y.
		public static Quaternion Euler (float x, float y, float z) {
			return from (Numerics.Quaternion.CreateFromYawPitchRoll (y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));
		}
		public static Quaternion Euler (Vector3 euler) { return Euler (euler.x, euler.y, euler.z); }

		// Degrees in [0, 360), read back in the order Euler builds them.
		public Vector3 eulerAngles {
			get {
				float m02 = 2f * (x * z + y * w), m22 = 1f - 2f * (x * x + y * y);
				float m10 = 2f * (x * y + z * w), m11 = 1f - 2f * (x * x + z * z);
				float m12 = 2f * (y * z - x * w), m00 = 1f - 2f * (y * y + z * z), m20 = 2f * (x * z - y * w);
				float cos_x = (float)Math.Sqrt (m10 * m10 + m11 * m11);
				float ex = (float)Math.Atan2 (-m12, cos_x);
				float ey, ez;
				if (cos_x > 1e-5f) {
					ey = (float)Math.Atan2 (m02, m22);
					ez = (float)Math.Atan2 (m10, m11);
				} else {
					ey = (float)Math.Atan2 (-m20, m00);
					ez = 0f;
				}
				return new Vector3 (wrap (ex * Mathf.Rad2Deg), wrap (ey * Mathf.Rad2Deg), wrap (ez * Mathf.Rad2Deg));
			}
		}

		static float wrap (float degrees) {
			float d = degrees % 360f;
			if (d < 0f) {
				d += 360f;
			}
			return d >= 360f ? 0f : d + 0f;
		}

		// Looks along forward with up near +Y; a zero forward gives the identity.
		public static Quaternion LookRotation (Vector3 forward) {
			// Unity also returns the identity for a zero vector but logs a message about it, while
			// this stub stays silent.
			if (forward.magnitude < 1e-6f) {
				return identity;
			}
			Numerics.Vector3 axis_z = Numerics.Vector3.Normalize (forward.numerics);
			Numerics.Vector3 axis_x = Numerics.Vector3.Cross (Numerics.Vector3.UnitY, axis_z);
			if (axis_x.Length () < 1e-6f) {
				// Straight up or down: the shortest turn from +Z.
				Numerics.Vector3 turn = Numerics.Vector3.Normalize (Numerics.Vector3.Cross (Numerics.Vector3.UnitZ, axis_z));
				return from (Numerics.Quaternion.CreateFromAxisAngle (turn, (float)Math.PI / 2f));
			}
			axis_x = Numerics.Vector3.Normalize (axis_x);
			Numerics.Vector3 axis_y = Numerics.Vector3.Cross (axis_z, axis_x);
			Numerics.Matrix4x4 m = new Numerics.Matrix4x4 (
				axis_x.X, axis_x.Y, axis_x.Z, 0f,
				axis_y.X, axis_y.Y, axis_y.Z, 0f,
				axis_z.X, axis_z.Y, axis_z.Z, 0f,
				0f, 0f, 0f, 1f);
			return from (Numerics.Quaternion.Normalize (Numerics.Quaternion.CreateFromRotationMatrix (m)));
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) {
			return from (Numerics.Quaternion.Normalize (Numerics.Quaternion.Slerp (a.numerics, b.numerics, Math.Clamp (t, 0f, 1f))));
		}

		public static Quaternion Inverse (Quaternion rotation) { return from (Numerics.Quaternion.Inverse (rotation.numerics)); }

		public static Quaternion operator * (Quaternion a, Quaternion b) { return from (a.numerics * b.numerics); }
		public static Vector3 operator * (Quaternion rotation, Vector3 point) { return Vector3.from (Numerics.Vector3.Transform (point.numerics, rotation.numerics)); }
	}

	public static class Mathf {
		public const float Deg2Rad = (float)(Math.PI / 180.0);
		public const float Rad2Deg = (float)(180.0 / Math.PI);

		public static float Sin (float f) { return (float)Math.Sin (f); }
		public static float Cos (float f) { return (float)Math.Cos (f); }
		public static float Tan (float f) { return (float)Math.Tan (f); }
		public static float Asin (float f) { return (float)Math.Asin (f); }
		public static float Abs (float f) { return Math.Abs (f); }

		// The shortest turn from current to target, in (-180, 180].
		public static float DeltaAngle (float current, float target) {
			float delta = (target - current) % 360f;
			if (delta < 0f) {
				delta += 360f;
			}
			if (delta > 180f) {
				delta -= 360f;
			}
			return delta;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b) : this (r, g, b, 1f) { }
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color yellow { get { return new Color (1f, 0.92156863f, 0.015686275f); } }
		public static Color red { get { return new Color (1f, 0f, 0f); } }
		public static Color white { get { return new Color (1f, 1f, 1f); } }
		public static Color blue { get { return new Color (0f, 0f, 1f); } }
	}
}
