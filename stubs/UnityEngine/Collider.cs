// Stand-in for Unity's Collider: what a touch or a drop can hit while it is enabled.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}
}
