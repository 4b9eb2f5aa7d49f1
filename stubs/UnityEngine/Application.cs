// Stand-in for UnityEngine.Application (Unity is not rebuilt here): Quit ends the host's loop.
namespace UnityEngine
{
	public static class Application
	{
		public static bool isQuitting { get; private set; }

		public static void Quit()
		{
			isQuitting = true;
		}

		internal static void Reset()
		{
			isQuitting = false;
		}
	}
}
