// Stand-in for Unity's Time: the game clock that Engine moves on.
namespace UnityEngine
{
	public static class Time
	{
		internal static double Now;

		public static float time { get { return (float)Now; } }

		public static float deltaTime { get; internal set; }
	}
}
