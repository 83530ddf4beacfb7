// Stand-in for the Unity engine's math types (not Unity's code): only the members that the
// scripts, the input class and the host call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public float sqrMagnitude
		{
			get { return x * x + y * y; }
		}

		/// <summary>A zero vector stays zero.</summary>
		public Vector2 normalized
		{
			get
			{
				float length = (float)Math.Sqrt(sqrMagnitude);
				return length > 1E-05f ? new Vector2(x / length, y / length) : new Vector2(0f, 0f);
			}
		}

		public static Vector2 operator +(Vector2 a, Vector2 b)
		{
			return new Vector2(a.x + b.x, a.y + b.y);
		}

		public static Vector2 operator *(float d, Vector2 a)
		{
			return new Vector2(a.x * d, a.y * d);
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
		}

		/// <summary>
		/// Prints up to two decimals with trailing zeros dropped, unlike Unity, which prints a
		/// fixed number of decimals.
		/// </summary>
		public override string ToString()
		{
			return "(" + Format.Number(x) + ", " + Format.Number(y) + ")";
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up
		{
			get { return new Vector3(0f, 1f, 0f); }
		}

		public static Vector3 right
		{
			get { return new Vector3(1f, 0f, 0f); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator /(Vector3 a, float d)
		{
			return new Vector3(a.x / d, a.y / d, a.z / d);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public override string ToString()
		{
			return "(" + Format.Number(x) + ", " + Format.Number(y) + ", " + Format.Number(z) + ")";
		}
	}

	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		/// <summary>
		/// Prints bare numbers in brackets, unlike Unity, which adds an RGBA prefix and three
		/// decimals.
		/// </summary>
		public override string ToString()
		{
			return "(" + Format.Number(r) + ", " + Format.Number(g) + ", " + Format.Number(b) + ", " + Format.Number(a) + ")";
		}
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Clamp01(t);
		}

		/// <summary>
		/// Internal here, unlike Unity, where Clamp01 is public.
		/// </summary>
		internal static float Clamp01(float t)
		{
			return t < 0f ? 0f : t > 1f ? 1f : t;
		}
	}

	public static class Random
	{
		private static System.Random generator = new System.Random();

		/// <summary>0 to 1, both included.</summary>
		public static float value
		{
			get { return (float)generator.NextDouble(); }
		}

		/// <summary>The max is excluded.</summary>
		public static int Range(int min, int max)
		{
			return max > min ? generator.Next(min, max) : min;
		}

		/// <summary>Both ends are included.</summary>
		public static float Range(float min, float max)
		{
			return min + (float)generator.NextDouble() * (max - min);
		}
	}
}
