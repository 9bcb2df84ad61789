// Stand-in for Unity's GameObject: a named object of the one world, on or off, holding components.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal static readonly List<GameObject> World = new List<GameObject>();
		internal readonly List<Component> Components = new List<Component>();
		bool _active = true;

		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			World.Add(this);
		}

		public bool activeSelf { get { return _active; } }

		public bool activeInHierarchy
		{
			get { return _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (_active == value) return;
			_active = value;
			Refresh();
		}

		// Lets every behaviour here and below know that it may have been turned on or off.
		void Refresh()
		{
			foreach (var c in Components.ToArray())
				if (c is Behaviour b) b.Refresh();
			for (int i = 0; i < transform.childCount; i++)
				transform.GetChild(i).gameObject.Refresh();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			c.gameObject = this;
			Components.Add(c);
			if (c is Behaviour b) b.Refresh();
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (var c in Components)
				if (c is T found) return found;
			return null;
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			var own = GetComponent<T>();
			for (int i = 0; own == null && i < transform.childCount; i++)
				own = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
			return own;
		}

		// Calls the method of that name on every script here; see Messages for which overload.
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (var c in Components.ToArray())
				if (c is MonoBehaviour) received |= Messages.Call(c, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			return World.Find(o => o.name == name && o.activeInHierarchy);
		}
	}
}
