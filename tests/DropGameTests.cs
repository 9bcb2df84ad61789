/*
 * Plays each drag-and-drop game through its screen: a wrong drop plays Failed and changes nothing,
 * the right one fills the target and plays Success, and after a pause the round resets. Turning
 * the screen's root off then saves the round, and each test checks that one right and one wrong
 * answer were recorded for its game.
 */
using System.Linq;
using Xunit;

public class DropGameTests : ScreenTest
{
	// A wrong card plays failed; the right one shows the result, plays success and brings the next
	// example; leaving the screen saves one right and one wrong answer.
	[Theory]
	[InlineData("addition", "AdditionGame")]
	[InlineData("subtraction", "SubtractionGame")]
	[InlineData("mix", "MixGame")]
	[InlineData("timer", "SpeedGame")]
	public void TheRightCardOnResultShowsItAndBringsTheNext(string screen, string game)
	{
		var root = Open(screen);
		var result = Find<NumberObject>("Result");
		Assert.Equal("?", result.Label.text);
		// Card with false names a card whose number is not the answer; with true, the one that is.
		Do("drop " + Card(result.Number, false) + " Result");
		Assert.Contains("Failed", Log());
		Do("drop " + Card(result.Number, true) + " Result");
		Assert.Equal(result.Number.ToString(), result.Label.text);
		Assert.Contains("Success", Log());
		// The cards stay hidden while the answer shows; 2.1 seconds later they return with a new
		// example.
		Assert.False(Shown("Items"));
		Do("wait 2.1");
		Assert.Equal("?", result.Label.text);
		Assert.True(Shown("Items"));
		root.SetActive(false);
		Assert.Equal((1, 1), (Saved(game)[0].SuccessCount, Saved(game)[0].FailedCount));
	}

	[Fact]
	public void TheRightSignOnTheSignShowsItAndBringsTheNextPair()
	{
		var root = Open("compare");
		int left = Find<NumberObject>("Left").Number;
		int right = Find<NumberObject>("Right").Number;
		// Index 0, 1 or 2 for less, equal or more, matching both the cards array and the "<=>"
		// string; (sign + 1) % 3 always picks another card, e.g. 4 and 7 give sign 0, wrong card
		// Equal, right card Less and a shown '<'.
		int sign = left < right ? 0 : left == right ? 1 : 2;
		string[] cards = { "Less", "Equal", "More" };
		Do("drop " + cards[(sign + 1) % 3] + " Sign");
		Assert.Contains("Failed", Log());
		Assert.Equal("?", Text("Sign"));
		Do("drop " + cards[sign] + " Sign");
		Assert.Equal("<=>"[sign].ToString(), Text("Sign"));
		Assert.Contains("Success", Log());
		Do("wait 2.1");
		Assert.Equal("?", Text("Sign"));
		root.SetActive(false);
		Assert.Equal((1, 1), (Statistics.CompireGame[0].SuccessCount, Statistics.CompireGame[0].FailedCount));
	}

	// Less orders the slots down; More orders them up, and the three numbers dropped in that order
	// win the round.
	[Fact]
	public void TheNumbersDroppedInOrderWinTheRound()
	{
		var root = Open("order");
		Do("click Less");
		Assert.True(Find<NumberObject>("Slot1").Number > Find<NumberObject>("Slot2").Number);
		Assert.True(Find<NumberObject>("Slot2").Number > Find<NumberObject>("Slot3").Number);
		Do("click More");
		// Item names sorted by their number, smallest first; after More the slots go up, so the
		// largest on Slot1 fails and items[i] belongs in slot i + 1.
		var items = new[] { "Item1", "Item2", "Item3" }.OrderBy(i => Find<NumberObject>(i).Number).ToArray();
		Do("drop " + items[2] + " Slot1");
		Assert.Contains("Failed", Log());
		for (int i = 0; i < 3; i++)
		{
			Do("drop " + items[i] + " Slot" + (i + 1));
			Assert.False(Shown(items[i]));
			Assert.Equal(Find<NumberObject>("Slot" + (i + 1)).Number.ToString(), Text("Slot" + (i + 1)));
		}
		var log = Log();
		Assert.Contains("Sonant", log);
		Assert.Contains("Success", log);
		Do("wait 2.6");
		Assert.Equal("?", Text("Slot1"));
		Assert.True(Shown("Item1"));
		root.SetActive(false);
		Assert.Equal((1, 1), (Statistics.MoreGame[0].SuccessCount, Statistics.MoreGame[0].FailedCount));
	}

	// The slots fall in with five numbers in a row, one hidden; a drop on a shown one is ignored.
	[Fact]
	public void TheMissingNumberFillsTheRow()
	{
		var root = Open("row");
		Do("wait 0.6");
		Assert.Contains("Clunk", Log());
		var game = Find<NumberIsRowGame>("row");
		int first = game.Numbers[0].Number;
		// The row runs from first to first + 4, so a first above MaxNumber − 4 would run past
		// MaxNumber.
		Assert.InRange(first, GE.MinNumber, GE.MaxNumber - 4);
		Assert.Equal(Enumerable.Range(first, 5), game.Numbers.Select(n => n.Number));
		var gap = game.Numbers.Single(n => n.IsHide).gameObject.name;
		var shown = game.Numbers.First(n => !n.IsHide).gameObject.name;
		// A drop on a number already shown logs nothing at all, not even Failed, so Log stays
		// empty.
		Do("drop " + Card(game.SelectNumber, true) + " " + shown);
		Assert.Equal("", Log());
		Do("drop " + Card(game.SelectNumber, false) + " " + gap);
		Assert.Contains("Failed", Log());
		Do("drop " + Card(game.SelectNumber, true) + " " + gap);
		Assert.Equal(game.SelectNumber.ToString(), Text(gap));
		Assert.Contains("Success", Log());
		root.SetActive(false);
		Assert.Equal((1, 1), (Statistics.NumberInRowGame[0].SuccessCount, Statistics.NumberInRowGame[0].FailedCount));
	}
}
