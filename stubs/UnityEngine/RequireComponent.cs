// Stand-in for Unity's RequireComponent attribute: the editor adds that component; here the
// builder does.
namespace UnityEngine
{
	public sealed class RequireComponent : System.Attribute
	{
		public RequireComponent(System.Type type)
		{
		}
	}
}
