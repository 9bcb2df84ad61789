// Stand-in for Unity's AddComponentMenu attribute: it tells the editor only.
namespace UnityEngine
{
	public sealed class AddComponentMenu : System.Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
