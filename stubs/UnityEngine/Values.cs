// Stand-in for the Unity engine's value types (namespace UnityEngine), not Unity's code: only the
// members the game's scripts and its host use.
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		internal float magnitude { get { return (float)System.Math.Sqrt(x * x + y * y + z * z); } }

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

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 way = target - current;
			float length = way.magnitude;
			return length <= maxDistanceDelta || length == 0 ? target : current + way * (maxDistanceDelta / length);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		/// <summary>Length one, or zero when too short to tell a direction.</summary>
		public void Normalize()
		{
			float length = (float)System.Math.Sqrt(x * x + y * y);
			x = length > 1e-5f ? x / length : 0;
			y = length > 1e-5f ? y / length : 0;
		}

		public static bool operator ==(Vector2 a, Vector2 b)
		{
			return (a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) < 1e-10f;
		}

		public static bool operator !=(Vector2 a, Vector2 b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Equals here uses the approximate == above, while Unity's Vector2.Equals compares x and y
		/// exactly.
		/// </summary>
		public override bool Equals(object other)
		{
			return other is Vector2 v && this == v;
		}

		public override int GetHashCode()
		{
			return x.GetHashCode() ^ y.GetHashCode();
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y);
		}
	}

	/// <summary>
	/// This stub's Quaternion has no fields, so identity is an empty value that carries no
	/// rotation; Unity's identity holds w = 1.
	/// </summary>
	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1, 0, 0, 1); } }
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;

		public static float Sin(float f)
		{
			return (float)System.Math.Sin(f);
		}

		/// <summary>Halves go to the even number, as Unity's does.</summary>
		public static int RoundToInt(float f)
		{
			return (int)System.Math.Round(f);
		}
	}
}
