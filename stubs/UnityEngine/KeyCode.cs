// Stand-in for Unity's KeyCode; Escape is the device's back key.
namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}
}
