// Stand-in for Unity's Screen: the size of the device's screen in pixels.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
	}
}
