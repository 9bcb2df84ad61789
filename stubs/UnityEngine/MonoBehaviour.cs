// Stand-in for Unity's MonoBehaviour: a script, with Invoke and CancelInvoke by method name.
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		class Pending
		{
			public MonoBehaviour Target;
			public string Method;
			public double Time;
		}

		static readonly List<Pending> Invokes = new List<Pending>();

		public void Invoke(string methodName, float time)
		{
			Invokes.Add(new Pending { Target = this, Method = methodName, Time = UnityEngine.Time.Now + time });
		}

		public void CancelInvoke()
		{
			Invokes.RemoveAll(p => p.Target == this);
		}

		// Calls every Invoke that is due, the earliest first.
		internal static void RunInvokes()
		{
			while (true)
			{
				Pending next = null;
				foreach (var p in Invokes)
					if (p.Time <= UnityEngine.Time.Now && (next == null || p.Time < next.Time)) next = p;
				if (next == null) return;
				Invokes.Remove(next);
				Messages.Call(next.Target, next.Method);
			}
		}

		internal static void ClearInvokes()
		{
			Invokes.Clear();
		}
	}
}
