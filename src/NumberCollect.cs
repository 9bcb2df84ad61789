/// <summary>
/// One example: two numbers and its result.
/// </summary>
public class NumberCollect
{
	public int Num1;
	public int Num2;
	public int Result;
}
