// Stand-in for Unity's Behaviour: a component that can be turned off, told by Awake, OnEnable and
// OnDisable when it starts to run or stops.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool _enabled = true;
		bool _awoken;
		internal bool Live;
		internal bool Started;

		public bool enabled
		{
			get { return _enabled; }
			set
			{
				_enabled = value;
				Refresh();
			}
		}

		// Awake once the object is first active; OnEnable and OnDisable as it comes to run or stops.
		internal void Refresh()
		{
			bool active = gameObject.activeInHierarchy;
			if (active && !_awoken)
			{
				_awoken = true;
				Messages.Call(this, "Awake");
			}
			bool live = gameObject.activeInHierarchy && _enabled;
			if (live == Live) return;
			Live = live;
			Messages.Call(this, live ? "OnEnable" : "OnDisable");
		}
	}
}
