/// <summary>
/// Names the sound effects; PlayEffect loads the Effects clip of each name.
/// </summary>
public enum Effects
{
	Biting,
	Sonant,
	Clunk,
	Complete
}
