/*
 * One list of StatisticsCounter per game. When Main quits, it reads every public static field here
 * by reflection, casts each to List<StatisticsCounter> and prints every counter that is not null,
 * so each field must have that type.
 */
using System.Collections.Generic;

/// <summary>
/// The answers of each game, a counter for every time it was played.
/// </summary>
public static class Statistics
{
	public static List<StatisticsCounter> AdditionGame = new List<StatisticsCounter>();
	public static List<StatisticsCounter> MixGame = new List<StatisticsCounter>();
	public static List<StatisticsCounter> SubtractionGame = new List<StatisticsCounter>();
	public static List<StatisticsCounter> SpeedGame = new List<StatisticsCounter>();
	public static List<StatisticsCounter> MoreGame = new List<StatisticsCounter>();
	public static List<StatisticsCounter> LessGame = new List<StatisticsCounter>();
	public static List<StatisticsCounter> CompireGame = new List<StatisticsCounter>();
	public static List<StatisticsCounter> NumberInRowGame = new List<StatisticsCounter>();
}
