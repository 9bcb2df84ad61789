// Stand-in for Unity's AudioSource: playing a clip prints its name.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play()
		{
			Debug.Log("♪ " + clip.name);
		}

		// Nothing keeps sounding here.
		public void Stop()
		{
		}
	}
}
