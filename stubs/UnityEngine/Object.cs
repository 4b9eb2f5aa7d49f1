// Stand-in for UnityEngine.Object (Unity is not rebuilt here): the base of assets and components.
// As in Unity, an object that is gone (its game object forgotten by PlayerLoop.Reset) compares equal to null.
namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = ReferenceEquals(x, null) || x.destroyed;
			bool yNull = ReferenceEquals(y, null) || y.destroyed;
			if (xNull || yNull) {
				return xNull && yNull;
			}
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public override bool Equals(object other)
		{
			return other is Object && this == (Object) other;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
