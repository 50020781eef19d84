// Stand-in for Unity's math types: vectors, quaternions, bounds, Mathf and Random.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static readonly Quaternion identity = new Quaternion { w = 1 };

		public static Quaternion Euler(float x, float y, float z) {
			float sx = MathF.Sin(x * MathF.PI / 360), cx = MathF.Cos(x * MathF.PI / 360);
			float sy = MathF.Sin(y * MathF.PI / 360), cy = MathF.Cos(y * MathF.PI / 360);
			float sz = MathF.Sin(z * MathF.PI / 360), cz = MathF.Cos(z * MathF.PI / 360);
			return new Quaternion {
				x = sx * cy * cz + cx * sy * sz,
				y = cx * sy * cz - sx * cy * sz,
				z = cx * cy * sz - sx * sy * cz,
				w = cx * cy * cz + sx * sy * sz
			};
		}
	}

	public struct Bounds {
		public Vector3 size;
	}

	public static class Mathf {
		public static float Abs(float f) {
			return Math.Abs(f);
		}

		public static float Sin(float f) {
			return MathF.Sin(f);
		}

		public static float Lerp(float a, float b, float t) {
			return a + (b - a) * Math.Clamp(t, 0, 1);
		}
	}

	public static class Random {
		/// <summary>
		/// Seeded with 0, so every run gives the same sequence, unlike Unity, whose seed differs
		/// between runs.
		/// </summary>
		internal static System.Random generator = new System.Random(0);

		public static float Range(float min, float max) {
			return min + (float)generator.NextDouble() * (max - min);
		}
	}
}
