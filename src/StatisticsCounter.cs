/// <summary>
/// Right and wrong answers of one play of a game.
/// </summary>
public class StatisticsCounter
{
	public int SuccessCount;
	public int FailedCount;

	public void Success()
	{
		SuccessCount++;
	}

	public void Failed()
	{
		FailedCount++;
	}
}
