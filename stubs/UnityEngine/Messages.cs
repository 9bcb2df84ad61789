// Part of the Unity stand-in: finds a script's method by name, public or not, as the engine does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Messages
	{
		static readonly Dictionary<(Type, string), List<MethodInfo>> Found = new Dictionary<(Type, string), List<MethodInfo>>();

		// Takes a one-parameter method that fits the value, else a parameterless one; false when the
		// target has neither.
		internal static bool Call(object target, string method, object value = null)
		{
			var key = (target.GetType(), method);
			if (!Found.TryGetValue(key, out var methods))
			{
				methods = new List<MethodInfo>();
				for (var t = key.Item1; t != null; t = t.BaseType)
					foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == method && m.GetParameters().Length < 2) methods.Add(m);
				Found[key] = methods;
			}
			MethodInfo parameterless = null;
			foreach (var m in methods)
			{
				var parameters = m.GetParameters();
				if (parameters.Length == 0)
					parameterless = parameterless ?? m;
				else if (parameters[0].ParameterType.IsInstanceOfType(value))
					return Run(m, target, new[] { value });
			}
			return parameterless != null && Run(parameterless, target, null);
		}

		static bool Run(MethodInfo method, object target, object[] args)
		{
			method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
			return true;
		}
	}
}
