// Part of the Unity stand-in: the engine's frame loop, for the player and the tests.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;

		// Runs the frames of that many seconds, at least one.
		public static void Run(float seconds)
		{
			double end = Time.Now + seconds;
			do Frame(Math.Min(Time.Now + FrameTime, end));
			while (Time.Now < end);
		}

		// Holds the key down for one frame.
		public static void Press(KeyCode key)
		{
			Input.Pressed = key;
			Frame(Time.Now + FrameTime);
			Input.Pressed = KeyCode.None;
		}

		// Empties the world and sets the clock back, for the next test.
		public static void Clear()
		{
			GameObject.World.Clear();
			MonoBehaviour.ClearInvokes();
			Camera.main = null;
			Time.Now = 0;
		}

		// Start once, then Update, the due Invokes and LateUpdate, as Unity does; what comes to run
		// during the frame starts in the next.
		static void Frame(double time)
		{
			Time.deltaTime = (float)(time - Time.Now);
			Time.Now = time;
			var live = Live();
			foreach (var b in live)
				if (b.Live && !b.Started)
				{
					b.Started = true;
					Messages.Call(b, "Start");
				}
			Send(live, "Update");
			MonoBehaviour.RunInvokes();
			Send(live, "LateUpdate");
		}

		static void Send(List<MonoBehaviour> behaviours, string method)
		{
			foreach (var b in behaviours)
				if (b.Live && b.Started) Messages.Call(b, method);
		}

		static List<MonoBehaviour> Live()
		{
			var live = new List<MonoBehaviour>();
			foreach (var o in GameObject.World.ToArray())
				foreach (var c in o.Components)
					if (c is MonoBehaviour b && b.Live) live.Add(b);
			return live;
		}
	}
}
