// Stand-in for Unity's Random.
namespace UnityEngine
{
	public static class Random
	{
		static readonly System.Random Source = new System.Random();

		// The top is left out; an empty range gives min.
		public static int Range(int min, int max)
		{
			return max <= min ? min : Source.Next(min, max);
		}
	}
}
