/*
 * Checks the rules shared by the games: the random unique arrays, the examples the addition and
 * subtraction screens build, the speed round's end and rank, and the timing of the hint hand, the
 * drifting cloud and the viewport camera. Engine.Clear between two screens in one test empties the
 * world and resets the clock.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests : ScreenTest
{
	[Fact]
	public void RandomUniqueArraysAreDistinctInRangeWithMaxAndHoldTheNumber()
	{
		var seen = new HashSet<int>();
		// Two hundred rounds make it all but sure that 10 turns up, showing the top of 7..10 is
		// included.
		for (int i = 0; i < 200; i++)
		{
			var numbers = ATools.RandomUniqueArray(3, 7, 10, 9);
			Assert.Equal(3, numbers.Distinct().Count());
			Assert.All(numbers, n => Assert.InRange(n, 7, 10));
			Assert.Contains(9, numbers);
			seen.UnionWith(numbers);
			numbers = ATools.RandomUniqueArrayForNumber(2, 4, 5, 1);
			Assert.All(numbers, n => Assert.InRange(n, 1, 5));
			Assert.Contains(2, numbers);
		}
		Assert.Contains(10, seen);
		// Asking for all eleven of 0..10 must give each exactly once.
		Assert.Equal(Enumerable.Range(0, 11), ATools.RandomUniqueArray(11, 0, 10).OrderBy(n => n));
	}

	// Sums under MaxNumber and differences from MinNumber up, the first number from 1.
	[Fact]
	public void ExamplesStayWithinTheNumbers()
	{
		Open("addition");
		var sums = Find<AdditionGame>("addition").NumberCollect;
		// 45 is what Num1 from 1 to 9 with Num2 from 0 to 9 − Num1 gives: 9 + 8 + … + 1.
		Assert.Equal(45, sums.Count);
		Assert.All(sums, n => Assert.True(n.Num1 >= 1 && n.Result == n.Num1 + n.Num2 && n.Result <= 9));
		Engine.Clear();
		Open("subtraction");
		var differences = Find<SubtractionGame>("subtraction").NumberCollect;
		// 54 is Num1 from 1 to 9 with Num2 from 0 to Num1: 2 + 3 + … + 10.
		Assert.Equal(54, differences.Count);
		Assert.All(differences, n => Assert.True(n.Num1 >= 1 && n.Num1 <= 9 && n.Result == n.Num1 - n.Num2 && n.Result >= 0));
	}

	// The round ends on the first right answer after a minute, or at the 18th star.
	[Fact]
	public void TheSpeedRoundEndsWithItsRank()
	{
		Open("timer");
		var game = Find<TimerGame>("timer");
		Do("wait 60");
		Assert.InRange(game.Timer.fillAmount, 0.99f, 1f);
		Assert.False(game.Window.activeSelf);
		Do("drop " + Card(game.Result.Number, true) + " Result");
		Assert.True(game.Window.activeSelf);
		Assert.Equal("1", game.ResultStars.text);
		Assert.Equal("Could be better", game.ResultRank.text);
		Assert.Contains("Complete", Log());

		Engine.Clear();
		Open("timer", Language.Ru);
		game = Find<TimerGame>("timer");
		// With 17 stars the next right answer makes the 18th and ends the round at once.
		game.StarCount = 17;
		Do("drop " + Card(game.Result.Number, true) + " Result");
		Assert.True(game.Window.activeSelf);
		Assert.Equal("18", game.ResultStars.text);
		Assert.Equal("Отлично", game.ResultRank.text);
	}

	// At the first start the hand shows after half a second, moving from the answer to Result; a
	// right answer hides it, and later it waits seven seconds.
	[Fact]
	public void TheHandHintsSoonAtTheFirstStartThenLater()
	{
		Open("addition");
		var result = Find<NumberObject>("Result");
		Do("wait 0.4");
		Assert.False(Shown("Hand"));
		Do("wait 0.2");
		Assert.True(Shown("Hand"));
		Do("wait 1");
		Assert.Equal(result.transform.position.x, GameObject.Find("Hand").transform.position.x);
		Do("drop " + Card(result.Number, true) + " Result");
		Assert.False(Shown("Hand"));
		Do("wait 2.1", "wait 6.5");
		Assert.False(Shown("Hand"));
		Do("wait 1");
		Assert.True(Shown("Hand"));
	}

	[Fact]
	public void TheCloudDriftsLeftAndWrapsAtTheLeftEdge()
	{
		Open("addition");
		var cloud = GameObject.Find("Cloud").transform;
		Do("wait 1");
		// About −20 after one second, to one decimal place: 20 units a second to the left.
		Assert.Equal(-20, cloud.localPosition.x, 1);
		// Just past the left edge, so one frame wraps it to 800.
		cloud.localPosition = new Vector3(-801, 300, 0);
		Do("wait 0.02");
		Assert.Equal(800, cloud.localPosition.x);
	}

	[Fact]
	public void TheViewportCameraFollowsTheBackgroundCorners()
	{
		Open("addition");
		var camera = Find<Camera>("Viewport Camera");
		Assert.Equal(new Rect(0, 0, 1, 1), camera.rect);
		GameObject.Find("TopLeft").transform.localPosition = new Vector3(-256, 384, 0);
		GameObject.Find("BottomRight").transform.localPosition = new Vector3(512, 0, 0);
		Do("wait 0.02");
		// The expected rect matches corners read as pixels from the middle of the 1024 by 768
		// screen: x = (−256 + 512) / 1024 = 0.25, width = 768 / 1024 = 0.75, y = (0 + 384) / 768 =
		// 0.5, height = 384 / 768 = 0.5.
		Assert.Equal(new Rect(0.25f, 0.5f, 0.75f, 0.5f), camera.rect);
		Assert.Equal(0.5f, camera.orthographicSize);
	}
}
