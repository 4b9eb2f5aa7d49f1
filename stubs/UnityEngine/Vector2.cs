// Stand-in for UnityEngine.Vector2 (Unity is not rebuilt here): a real 2D vector.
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

		public static Vector2 zero { get { return new Vector2(0f, 0f); } }

		public void Set(float newX, float newY)
		{
			x = newX;
			y = newY;
		}

		public float magnitude { get { return (float) Math.Sqrt(x * x + y * y); } }

		// The unsigned angle in degrees between two vectors, 0 to 180.
		public static float Angle(Vector2 from, Vector2 to)
		{
			float denominator = from.magnitude * to.magnitude;
			if (denominator < 1e-15f) {
				return 0f;
			}
			float dot = Mathf.Clamp((from.x * to.x + from.y * to.y) / denominator, -1f, 1f);
			return (float) (Math.Acos(dot) * 180.0 / Math.PI);
		}

		public static float Distance(Vector2 a, Vector2 b)
		{
			return (a - b).magnitude;
		}

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator -(Vector2 a) { return new Vector2(-a.x, -a.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static Vector2 operator *(float d, Vector2 a) { return new Vector2(a.x * d, a.y * d); }
		public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
	}
}
