using UnityEngine;

public static class ADebug
{
	/// <summary>
	/// Logs the values in one line.
	/// </summary>
	public static void LogParams(params object[] values)
	{
		Debug.Log(string.Join(", ", values));
	}
}
