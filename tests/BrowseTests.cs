using System.Linq;
using Xunit;

public class BrowseTests : ScreenTest
{
	// Next from 10 shows the digits, then 11 through the tween chain; at 20 Next is hidden.
	[Fact]
	public void NextStepsToTheNextNumberUpToTwenty()
	{
		Open("number");
		WaitFor(() => Shown("Next"));
		Assert.Equal("10", Text("Result"));
		Assert.False(Shown("Prev"));
		Log();
		Do("click Next");
		Assert.True(Shown("Number1"));
		Assert.False(Shown("Result"));
		WaitFor(() => Shown("Next"));
		Assert.Equal("11", Text("Result"));
		Assert.True(Shown("Prev"));
		var log = Log();
		Assert.Contains("Phrases/TenX", log);
		Assert.Contains("Numbers/1", log);
		Find<NumberGame>("number").SetNumber(19);
		WaitFor(() => Shown("Next"));
		Do("click Next");
		WaitFor(() => Shown("Prev"));
		Assert.Equal("20", Text("Result"));
		Assert.False(Shown("Next"));
	}

	// The first Num / 10 baskets are full, from 10 to 90 and back.
	[Fact]
	public void NextAndPrevStepTheTens()
	{
		Open("tens");
		var game = Find<TenGame>("tens");
		Do("wait 1");
		Assert.False(Shown("Prev"));
		for (int n = 20; n <= 90; n += 10)
			Do("click Next", "wait 1");
		Assert.Equal("90", Text("Number"));
		Assert.All(game.Baskets, b => Assert.True(b.Objects.All(o => o.activeSelf)));
		Assert.False(Shown("Next"));
		Do("click Prev", "wait 1");
		Assert.Equal("80", Text("Number"));
		Assert.DoesNotContain(game.Baskets[8].Objects, o => o.activeSelf);
		Assert.Contains("Tens/80", Log());
		Assert.True(Shown("Next"));
	}

	// In objects mode a button shows its number as objects; a wrong pick plays failed, the right
	// one hides the game.
	[Fact]
	public void OnlyThePickedNumberHidesTheGame()
	{
		Open("pick");
		var game = Find<NLMiniGame>("pick");
		game.Show(4, false);
		var four = new[] { game.Button1, game.Button2, game.Button3 }.Single(b => b.Number == 4);
		Assert.False(four.Label.gameObject.activeSelf);
		Assert.Equal(4, four.Objects.Objects.Count(o => o.activeSelf));
		game.Show(7, true);
		var buttons = new[] { game.Button1, game.Button2, game.Button3 };
		Log();
		Do("click " + buttons.First(b => b.Number != 7).gameObject.name);
		Assert.Contains("Failed", Log());
		Assert.True(Shown("pick"));
		Do("click " + buttons.Single(b => b.Number == 7).gameObject.name);
		Assert.Contains("Success", Log());
		Assert.False(Shown("pick"));
	}
}
