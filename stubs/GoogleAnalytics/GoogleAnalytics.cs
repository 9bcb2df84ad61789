// Stand-in for the Google Analytics plug-in: an event is printed, not sent.
public static class GoogleAnalytics
{
	public static void Log(string eventName)
	{
		UnityEngine.Debug.Log("analytics: " + eventName);
	}
}
