// Stand-in for Unity's SerializeField attribute: it tells the editor only.
namespace UnityEngine
{
	public sealed class SerializeField : System.Attribute
	{
	}
}
