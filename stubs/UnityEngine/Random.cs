// Stand-in for UnityEngine.Random (Unity is not rebuilt here), with Unity's ranges:
// the int form excludes its maximum, the float form includes it.
namespace UnityEngine
{
	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		public static int Range(int min, int max)
		{
			if (max <= min) {
				return min;
			}
			return generator.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			double proportion = generator.Next(0, int.MaxValue) / (double) (int.MaxValue - 1);
			return min + (float) (proportion * (max - min));
		}
	}
}
