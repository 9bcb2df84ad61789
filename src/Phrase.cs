/// <summary>
/// Spoken phrases; PlayPhrase loads the Phrases clip named after each member.
/// </summary>
public enum Phrase
{
	ResoluteExample,
	Plus,
	Minus,
	ToMore,
	ToLess,
	AddNumber,
	TenX,
	OneX,
	ThisIsNumber,
	ThisNumber,
	NoMushrooms,
	LetsCount,
	NowYouTry,
	HelpTheHedgehog,
	ShowNumber
}
