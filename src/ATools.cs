using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Sets of distinct random numbers for the answers.
/// </summary>
public static class ATools
{
	/// <summary>
	/// count distinct numbers from min to max, max included, in random order.
	/// </summary>
	public static int[] RandomUniqueArray(int count, int min, int max)
	{
		return Shuffled(min, max, min - 1).GetRange(0, count).ToArray();
	}

	/// <summary>
	/// The same, always holding number, at a random place.
	/// </summary>
	public static int[] RandomUniqueArray(int count, int min, int max, int number)
	{
		var numbers = Shuffled(min, max, number).GetRange(0, count - 1);
		numbers.Insert(Random.Range(0, count), number);
		return numbers.ToArray();
	}

	public static int[] RandomUniqueArrayForNumber(int number, int count, int max, int min)
	{
		return RandomUniqueArray(count, min, max, number);
	}

	// The numbers from min to max but except, in random order.
	private static List<int> Shuffled(int min, int max, int except)
	{
		var numbers = new List<int>();
		for (int i = min; i <= max; i++)
		{
			if (i != except)
				numbers.Add(i);
		}
		for (int i = numbers.Count - 1; i > 0; i--)
		{
			int j = Random.Range(0, i + 1);
			int n = numbers[i];
			numbers[i] = numbers[j];
			numbers[j] = n;
		}
		return numbers;
	}
}
