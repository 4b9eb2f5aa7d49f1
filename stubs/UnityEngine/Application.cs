// Stand-in for UnityEngine.Application (Unity is not rebuilt here): Quit ends the host's loop and, as
// Unity does on quitting, writes PlayerPrefs out.
namespace UnityEngine
{
	public static class Application
	{
		public static bool isQuitting { get; private set; }

		public static void Quit()
		{
			isQuitting = true;
			PlayerPrefs.Save();
		}

		internal static void Reset()
		{
			isQuitting = false;
		}
	}
}
