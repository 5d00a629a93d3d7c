// Stands in for the Unity engine's vectors: only the members that the game's code uses.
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

		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0}, {1})", x, y);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y) : this(x, y, 0f)
		{
		}

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		// As in the engine, a Vector3 becomes a Vector2 by dropping z.
		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}
	}
}
