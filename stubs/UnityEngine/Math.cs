// A plain stand-in for the Unity engine: vectors, rotations, rects, colours and the GUI matrix.
namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 up { get { return new Vector2(0, 1); } }
		public float magnitude { get { return System.MathF.Sqrt(x * x + y * y); } }
		public Vector2 normalized { get { float m = magnitude; return m > 1e-5f ? new Vector2(x / m, y / m) : zero; } }

		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }

		public static float Distance (Vector2 a, Vector2 b) { return (a - b).magnitude; }

		// Unsigned, 0 to 180 degrees.
		public static float Angle (Vector2 from, Vector2 to) {
			float m = from.magnitude * to.magnitude;
			if (m < 1e-15f) return 0;
			return System.MathF.Acos(System.Math.Clamp((from.x * to.x + from.y * to.y) / m, -1, 1)) * 180 / System.MathF.PI;
		}

		/// <summary>
		/// Prints each float in full, unlike Unity, which rounds to a fixed number of decimals.
		/// </summary>
		public override string ToString () { return "(" + x + ", " + y + ")"; }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public float magnitude { get { return System.MathF.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this * (1 / m) : new Vector3(); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		static Quaternion AngleAxis (float degrees, float ax, float ay, float az) {
			float h = degrees * System.MathF.PI / 360, s = System.MathF.Sin(h);
			return new Quaternion(ax * s, ay * s, az * s, System.MathF.Cos(h));
		}

		// Turns about z, then x, then y, as the engine does.
		public static Quaternion Euler (float x, float y, float z) {
			return AngleAxis(y, 0, 1, 0) * AngleAxis(x, 1, 0, 0) * AngleAxis(z, 0, 0, 1);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			var p = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(p.x, p.y, p.z);
		}

		public override string ToString () { return "(" + x + ", " + y + ", " + z + ", " + w + ")"; }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public Vector2 center { get { return new Vector2(x + width / 2, y + height / 2); } }

		public bool Contains (Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }

		/// <summary>
		/// Prints four bare numbers, unlike Unity, which labels them as x:, y:, width: and height:
		/// and rounds to two decimals.
		/// </summary>
		public override string ToString () { return "(" + x + ", " + y + ", " + width + ", " + height + ")"; }
	}

	public struct Color {
		public float r, g, b, a;
	}

	// Only the part of the matrix that the GUI uses: x' = m00 x + m01 y + m03, y' = m10 x + m11 y + m13.
	public struct Matrix4x4 {
		public float m00, m01, m03, m10, m11, m13;

		public static Matrix4x4 identity { get { return new Matrix4x4 { m00 = 1, m11 = 1 }; } }

		public static Matrix4x4 operator * (Matrix4x4 a, Matrix4x4 b) {
			return new Matrix4x4 {
				m00 = a.m00 * b.m00 + a.m01 * b.m10, m01 = a.m00 * b.m01 + a.m01 * b.m11, m03 = a.m00 * b.m03 + a.m01 * b.m13 + a.m03,
				m10 = a.m10 * b.m00 + a.m11 * b.m10, m11 = a.m10 * b.m01 + a.m11 * b.m11, m13 = a.m10 * b.m03 + a.m11 * b.m13 + a.m13 };
		}
	}

	public static class Mathf {
		public static float Abs (float f) { return System.Math.Abs(f); }

		public static bool Approximately (float a, float b) {
			return Abs(b - a) < System.Math.Max(1e-6f * System.Math.Max(Abs(a), Abs(b)), float.Epsilon * 8);
		}
	}

	public static class Random {
		static System.Random generator = new System.Random();

		// max is left out.
		public static int Range (int min, int max) { return generator.Next(min, max); }
	}
}
