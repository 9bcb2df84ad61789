/// <summary>
/// The languages; the name picks the sound folder and Localization file.
/// </summary>
public enum Language
{
	Ru,
	En
}
