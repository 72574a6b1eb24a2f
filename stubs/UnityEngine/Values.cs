// Stand-in for the Unity engine, which can't be had here: the value types and maths that this
// project calls, and no more.
namespace UnityEngine
{
	public struct Vector3
	{
		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero
		{
			get{return new Vector3(0, 0, 0);}
		}

		/// <summary>
		/// The point t of the way from a to b, with t clamped to 0..1.
		/// </summary>
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			return new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
		}

		public override string ToString ()
		{
			return string.Format("({0}, {1}, {2})", x, y, z);
		}

		public float x;
		public float y;
		public float z;
	}

	public struct Color
	{
		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString ()
		{
			return string.Format("RGBA({0}, {1}, {2}, {3})", r, g, b, a);
		}

		public float r;
		public float g;
		public float b;
		public float a;
	}

	public static class Mathf
	{
		/// <summary>
		/// a &lt; b ? a : b, so a NaN a (such as 0/0) gives b.
		/// </summary>
		public static float Min (float a, float b)
		{
			return a < b ? a : b;
		}

		/// <summary>
		/// The value t of the way from a to b, with t clamped to 0..1.
		/// </summary>
		public static float Lerp (float a, float b, float t)
		{
			t = t < 0 ? 0 : (t > 1 ? 1 : t);
			return a + (b - a) * t;
		}
	}
}
