// A plain stand-in for the Unity engine: its value types, which compute as Unity's do.
// Not Unity; it holds only what the game's scripts call and what a host needs.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero => new Vector2(0, 0);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		// a vector too short to have a direction becomes zero
		public void Normalize()
		{
			float length = magnitude;
			this = length > 1e-5f ? this / length : zero;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp01(t);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		// equal when they are closer than 1e-5, as Unity's are
		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object other) => other is Vector3 v && this == v;
		public override int GetHashCode() => (x, y, z).GetHashCode();
		public override string ToString() => FormattableString.Invariant($"({x:0.00}, {y:0.00}, {z:0.00})");
	}

	public struct Vector4
	{
		public float x, y, z, w;
	}

	/// <summary>
	/// Has no fields in this stub, unlike Unity's, which carries bone indices and weights.
	/// </summary>
	public struct BoneWeight
	{
	}

	public struct Color
	{
		public float r, g, b, a;

		public static Color white => new Color { r = 1, g = 1, b = 1, a = 1 };
	}

	// holds the diagonal only: the scale matrices that the scripts make
	public struct Matrix4x4
	{
		public float m00, m11, m22, m33;

		public static Matrix4x4 identity => Scale(new Vector3(1, 1, 1));
		public static Matrix4x4 Scale(Vector3 v) => new Matrix4x4 { m00 = v.x, m11 = v.y, m22 = v.z, m33 = 1 };
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(r.x, r.y, r.z);
		}

		public static Quaternion Inverse(Quaternion q)
		{
			float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
			return new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n);
		}

		// the shortest turn from one direction to the other; half a turn when they are opposite
		public static Quaternion FromToRotation(Vector3 from, Vector3 to)
		{
			from.Normalize();
			to.Normalize();
			float d = from.x * to.x + from.y * to.y + from.z * to.z;
			Vector3 axis = new Vector3(from.y * to.z - from.z * to.y, from.z * to.x - from.x * to.z, from.x * to.y - from.y * to.x);
			if (d < -0.999999f)
			{
				axis = Math.Abs(from.x) < 0.9f ? new Vector3(0, -from.z, from.y) : new Vector3(from.z, 0, -from.x);
				axis.Normalize();
				return new Quaternion(axis.x, axis.y, axis.z, 0);
			}
			float n = (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z + (1 + d) * (1 + d));
			return new Quaternion(axis.x / n, axis.y / n, axis.z / n, (1 + d) / n);
		}

		// Unity's order: about z, then about x, then about y; angles in degrees
		public static Quaternion Euler(Vector3 euler) => Turn(euler.y, 0, 1, 0) * Turn(euler.x, 1, 0, 0) * Turn(euler.z, 0, 0, 1);

		private static Quaternion Turn(float degrees, float x, float y, float z)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(x * s, y * s, z * s, (float)Math.Cos(half));
		}

		// degrees in 0..360, read off the rotation matrix Ry * Rx * Rz
		public Vector3 eulerAngles
		{
			get
			{
				double m12 = 2 * (y * z - w * x);
				double ax = Math.Asin(Math.Clamp(-m12, -1, 1)), ay, az;
				if (Math.Abs(m12) < 0.99999)
				{
					ay = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
					az = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				}
				else
				{
					ay = Math.Atan2(-2 * (x * z - w * y), 1 - 2 * (y * y + z * z));
					az = 0;
				}
				return new Vector3(Degrees(ax), Degrees(ay), Degrees(az));
			}
		}

		private static float Degrees(double radians)
		{
			float degrees = (float)(radians * 180 / Math.PI % 360) + 0f;   // + 0f: no negative zero
			return degrees < 0 ? degrees + 360 : degrees;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		// only the point's x and y count
		public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public static class Mathf
	{
		public static float Clamp01(float value) => Clamp(value, 0, 1);
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
	}

	public static class Random
	{
		private static readonly System.Random generator = new System.Random();

		// max excluded
		public static int Range(int min, int max) => generator.Next(min, max);
	}
}
