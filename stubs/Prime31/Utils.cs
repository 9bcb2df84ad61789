// Stand-in for Prime31's Utils: logs an object, a list an item a line.
using System.Collections;

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj)
		{
			if (obj is IEnumerable items)
				foreach (var item in items) UnityEngine.Debug.Log(item);
			else
				UnityEngine.Debug.Log(obj);
		}
	}
}
