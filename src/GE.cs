/*
 * Global settings and counters shared by the games. Hints go to HandHelper.Instance, which exists
 * only after a HandHelper's Awake; Screens builds one on every screen.
 */
using UnityEngine;

/// <summary>
/// Settings and state shared by all games.
/// </summary>
public static class GE
{
	public static int MinNumber = 0;
	public static int MaxNumber = 10;
	public static Language Lang = Language.Ru;
	public static int CountStartGame = 0;
	public static bool Purchased = false;

	public static void Help(Transform from, Transform to, float delay, float repeat)
	{
		HandHelper.Instance.Help(from, to, delay, repeat);
	}

	public static void HelpCancel()
	{
		HandHelper.Instance.HelpCancel();
	}
}
