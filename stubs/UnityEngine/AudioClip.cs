// Stand-in for Unity's AudioClip: a blank clip of one second, named by its path.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get { return 1f; } }
	}
}
