// Stand-in for Unity's ExecuteInEditMode attribute: it tells the editor only.
namespace UnityEngine
{
	public sealed class ExecuteInEditMode : System.Attribute
	{
	}
}
