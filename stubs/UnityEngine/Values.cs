// Stand-in for the Unity engine (not Unity's code): the value types and maths the scripts use.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity's Vector3, which also defines == and != comparing within a small tolerance,
	/// this stub has no equality operators, only the exact field-by-field Equals that every struct
	/// gets.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public override string ToString ()
		{
			return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	// Rotations are only carried from one object to another.
	public struct Quaternion { }

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1;
		}

		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0); } }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color green { get { return new Color(0, 1, 0); } }
		public static Color blue { get { return new Color(0, 0, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }

		public override string ToString ()
		{
			return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;

		public static float Cos (float f) { return (float)Math.Cos(f); }
		public static float Sin (float f) { return (float)Math.Sin(f); }
		public static int CeilToInt (float f) { return (int)Math.Ceiling(f); }
	}

	public static class Random
	{
		static readonly System.Random Source = new System.Random();

		// Integer form: max is excluded.
		public static int Range (int min, int max)
		{
			return Source.Next(min, max);
		}
	}

	public class HideInInspector : Attribute { }

	public class SerializeField : Attribute { }
}
