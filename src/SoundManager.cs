using UnityEngine;

/// <summary>
/// Plays the clips of the current language through one AudioSource; each call returns the clip's
/// length, so the caller can wait for it.
/// </summary>
public static class SoundManager
{
	private static AudioSource _source;

	public static float PlayPhrase(Phrase phrase)
	{
		return Play("Phrases/" + phrase);
	}

	public static float PlayNumber(int number)
	{
		return Play("Numbers/" + number);
	}

	public static float PlaySuccess()
	{
		return Play("Success");
	}

	public static float PlayFailed()
	{
		return Play("Failed");
	}

	public static float PlayEffect(Effects effect)
	{
		return Play("Effects/" + effect);
	}

	public static float PlayTenSounds(int number)
	{
		return Play("Tens/" + number);
	}

	public static float PlayNumberMushrooms(int number)
	{
		return Play("Mushrooms/" + number);
	}

	public static float PlayVerse(int number)
	{
		return Play("Verses/" + number);
	}

	public static void Stop()
	{
		if (_source != null)
			_source.Stop();
	}

	private static float Play(string clip)
	{
		if (_source == null)
			_source = new GameObject("SoundManager").AddComponent<AudioSource>();
		_source.clip = Resources.Load<AudioClip>("Sounds/" + GE.Lang + "/" + clip);
		_source.Play();
		return _source.clip.length;
	}
}
