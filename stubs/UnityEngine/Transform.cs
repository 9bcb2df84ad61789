// Stand-in for Unity's Transform: where an object stands, its scale and turn, parent and children.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform _parent;
		readonly List<Transform> _children = new List<Transform>();

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;

		public Transform parent
		{
			get { return _parent; }
			set
			{
				if (_parent != null) _parent._children.Remove(this);
				_parent = value;
				if (value != null) value._children.Add(this);
			}
		}

		public int childCount { get { return _children.Count; } }

		public Transform GetChild(int index)
		{
			return _children[index];
		}

		// The parents' scale and turn are left out.
		public Vector3 position
		{
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}

		public void Translate(float x, float y, float z)
		{
			localPosition = localPosition + new Vector3(x, y, z);
		}
	}
}
