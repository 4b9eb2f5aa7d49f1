// Stand-in for UnityEngine.Time (Unity is not rebuilt here): set by the player loop each frame.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}
}
