// Stand-in for Unity's UnityEngine.Object: the base of everything the engine keeps.
namespace UnityEngine
{
	public class Object
	{
		public string name;
	}
}
