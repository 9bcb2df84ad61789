// Stand-in for Unity's Input: the key that Engine.Press holds down for one frame.
namespace UnityEngine
{
	public static class Input
	{
		internal static KeyCode Pressed;

		public static bool GetKeyDown(KeyCode key)
		{
			return Pressed == key;
		}
	}
}
