// Stand-in for the Unity engine's vector, transform, bounds and sprite types: plain values, no rendering.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y) : this(x, y, 0) { }

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right { get { return new Vector3(1, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1); } }
		public static Vector3 down { get { return new Vector3(0, -1); } }

		public static Vector3 operator *(Vector3 v, float d)
		{
			return new Vector3(v.x * d, v.y * d, v.z * d);
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>
		/// Adds the vector straight to position; Unity's default Translate moves along the object's
		/// rotated local axes.
		/// </summary>
		public void Translate(Vector3 translation)
		{
			position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
		}
	}

	public struct Bounds
	{
		public Vector3 size;
	}

	public class Sprite
	{
		public Bounds bounds;
	}
}
