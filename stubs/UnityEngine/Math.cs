// Stand-in for the Unity engine (not Unity itself): vectors, colours, rays, Random and Time.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		/// <summary>
		/// Only an exact zero length gives zero in this stub. Unity also gives zero for lengths at
		/// or below 1e-5.
		/// </summary>
		public Vector3 normalized => magnitude == 0 ? zero : this / magnitude;
		public override string ToString() => FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity => new Quaternion { w = 1 };

		/// <summary>Kept only as the angles it was made from; nothing is rotated here.</summary>
		public static Quaternion Euler(Vector3 euler) => new Quaternion { x = euler.x, y = euler.y, z = euler.z, w = 1 };
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color(float r, float g, float b) : this(r, g, b, 1f) {}
		public static Color white => new Color(1, 1, 1, 1);
		public override string ToString() => FormattableString.Invariant($"{r:0.##},{g:0.##},{b:0.##},{a:0.##}");
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
		public Transform transform => collider.transform;
	}

	public static class Random
	{
		internal static System.Random s_random = new System.Random();

		public static void InitState(int seed) => s_random = new System.Random(seed);

		/// <summary>Max excluded; equal bounds give min; reversed bounds are swapped.</summary>
		public static int Range(int min, int max)
		{
			if (min > max) (min, max) = (max, min);
			return min == max ? min : s_random.Next(min, max);
		}

		/// <summary>Both ends included.</summary>
		public static float Range(float min, float max) => min + (max - min) * (s_random.Next(0, (1 << 24) + 1) / (float)(1 << 24));
	}

	public static class Time
	{
		/// <summary>
		/// The frame time is fixed at one sixtieth of a second in this stub. Unity measures each
		/// frame.
		/// </summary>
		public static float deltaTime => 1f / 60f;
		public static float time => Player.s_frame * deltaTime;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}
