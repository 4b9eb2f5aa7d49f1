// Stand-in for UnityEngine.Screen (Unity is not rebuilt here; there is no display). The host sets the
// resolution; sleepTimeout is kept so that what the game asked for can be read.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get; private set; } = 1024;
		public static int height { get; private set; } = 768;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;

		public static void SetResolution(int newWidth, int newHeight, bool fullscreen)
		{
			width = newWidth;
			height = newHeight;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}
}
