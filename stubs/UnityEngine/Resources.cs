// Stand-in for Unity's Resources: no asset files exist, so a load gives a blank one named by its
// path.
namespace UnityEngine
{
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object, new()
		{
			return new T { name = path };
		}
	}
}
