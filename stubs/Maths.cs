// Stand-in for Unity's value types UnityEngine.Vector3, Quaternion and Color: only the members the
// scripts and the start use, with real angle and rotation maths.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>
		/// The angle in degrees between two directions, 0 where either is zero.
		/// </summary>
		public static float Angle (Vector3 from, Vector3 to)
		{
			double lengths = Math.Sqrt ((double)Dot (from, from) * Dot (to, to));
			if (lengths == 0) {
				return 0;
			}
			double cosine = Math.Clamp (Dot (from, to) / lengths, -1, 1);
			return (float)(Math.Acos (cosine) * 180 / Math.PI);
		}

		static float Dot (Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		static Vector3 Cross (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		internal static Vector3 Rotate (Quaternion q, Vector3 v)
		{
			Vector3 axis = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Cross (axis, v) * 2;
			return v + t * q.w + Cross (axis, t);
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		/// <summary>
		/// A rotation of z degrees about the z axis, then x about the x axis, then y about the y
		/// axis, Unity's order.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			double half = Math.PI / 360;
			double sx = Math.Sin (x * half), cx = Math.Cos (x * half);
			double sy = Math.Sin (y * half), cy = Math.Cos (y * half);
			double sz = Math.Sin (z * half), cz = Math.Cos (z * half);
			return new Quaternion {
				x = (float)(sx * cy * cz + cx * sy * sz),
				y = (float)(cx * sy * cz - sx * cy * sz),
				z = (float)(cx * cy * sz - sx * sy * cz),
				w = (float)(cx * cy * cz + sx * sy * sz)
			};
		}

		public static Vector3 operator * (Quaternion rotation, Vector3 point)
		{
			return Vector3.Rotate (rotation, point);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white {
			get { return new Color (1, 1, 1, 1); }
		}

		public static Color gray {
			get { return new Color (0.5f, 0.5f, 0.5f, 1); }
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "RGBA({0}, {1}, {2}, {3})", r, g, b, a);
		}
	}
}
