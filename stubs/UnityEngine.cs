// A plain stand-in for the engine's types that the library uses. The engine itself is not here:
// this holds only the members that the library calls and what a caller needs to set them.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			return System.Numerics.Vector3.Distance (a.ToNumerics (), b.ToNumerics ());
		}

		internal System.Numerics.Vector3 ToNumerics ()
		{
			return new System.Numerics.Vector3 (x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }

		/// <summary>
		/// Angles in degrees, turning about z, then x, then y.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			const float radians = System.MathF.PI / 180;
			System.Numerics.Quaternion q = System.Numerics.Quaternion.CreateFromYawPitchRoll (y * radians, x * radians, z * radians);
			return new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		/// <summary>
		/// Turns a world point into this transform's local space: position taken off, rotation
		/// undone, then divided by localScale.
		/// </summary>
		public Vector3 InverseTransformPoint (Vector3 point)
		{
			System.Numerics.Quaternion inverse = System.Numerics.Quaternion.Inverse (new System.Numerics.Quaternion (rotation.x, rotation.y, rotation.z, rotation.w));
			System.Numerics.Vector3 local = System.Numerics.Vector3.Transform (point.ToNumerics () - position.ToNumerics (), inverse) / localScale.ToNumerics ();
			return new Vector3 (local.X, local.Y, local.Z);
		}
	}

	public struct Bounds
	{
		public Vector3 center, size;

		public Bounds (Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		/// <summary>
		/// A point on a face counts as inside.
		/// </summary>
		public bool Contains (Vector3 point)
		{
			System.Numerics.Vector3 offset = System.Numerics.Vector3.Abs (point.ToNumerics () - center.ToNumerics ());
			System.Numerics.Vector3 extents = size.ToNumerics () / 2;
			return offset.X <= extents.X && offset.Y <= extents.Y && offset.Z <= extents.Z;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Color32
	{
		public byte r, g, b, a;
	}

	public struct LayerMask
	{
		public int value;
	}
}
