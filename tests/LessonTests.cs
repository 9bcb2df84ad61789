using System.Linq;
using Xunit;

public class LessonTests : ScreenTest
{
	// Level 3: the number, its verse in Russian only, the counting, the child's three taps, the
	// hedgehog on the group of three, the digit 3, then the level selector again. A wrong group or
	// digit plays failed and changes nothing.
	[Theory]
	[InlineData(Language.Ru, true)]
	[InlineData(Language.En, false)]
	public void ALevelRunsTheWholeLesson(Language language, bool verse)
	{
		Open("lesson", language);
		var counting = Find<CountingGame>("Counting");
		Do("wait 1", "click Level3");
		WaitFor(() => counting.Elements[0].Click != null);
		Assert.Equal(verse, Log().Contains("Verses/3"));
		Assert.False(Shown("Mushroom4"));
		Do("click Mushroom2", "click Mushroom1", "click Mushroom3");
		WaitFor(() => Shown("HedgehogDrag"));
		var groups = new[] { "Mushrooms1", "Mushrooms2", "Mushrooms3" };
		Log();
		Do("drop HedgehogDrag " + groups.First(g => Find<ObjectsContaner>(g).Count != 3));
		Assert.Contains("Failed", Log());
		Assert.True(Shown("HedgehogDrag"));
		Do("drop HedgehogDrag " + groups.Single(g => Find<ObjectsContaner>(g).Count == 3));
		Assert.False(Shown("HedgehogDrag"));
		WaitFor(() => Shown("Digit1"));
		var digits = new[] { "Digit1", "Digit2", "Digit3" };
		Do("click " + digits.First(d => Find<NumberObject>(d).Number != 3));
		Assert.Contains("Failed", Log());
		Do("click " + digits.Single(d => Find<NumberObject>(d).Number == 3));
		Assert.Contains("Success", Log());
		WaitFor(() => Shown("Levels") && !Shown("Number"));
	}

	[Fact]
	public void TheBackKeyReturnsToTheLevelSelector()
	{
		Open("lesson", Language.Ru);
		Do("wait 1", "click Level5", "wait 3");
		Assert.False(Shown("Levels"));
		Do("back");
		Assert.True(Shown("Levels"));
		Do("wait 20");
		Assert.False(Shown("Mushroom1"));
		// Back while the number flies: the next level starts its own run, not the old one's step.
		Do("click Level4", "wait 0.7", "back", "wait 1");
		Log();
		Do("click Level3", "wait 0.8");
		Assert.DoesNotContain("ThisNumber", Log());
	}
}
