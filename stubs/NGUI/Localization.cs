// Stand-in for NGUI's Localization: the text of a key in the language set, from
// Localization/<language>.txt beside the program, one "key = value" a line.
using System;
using System.Collections.Generic;
using System.IO;

public static class Localization
{
	public static string language = "En";

	static string _loaded;
	static readonly Dictionary<string, string> Texts = new Dictionary<string, string>();

	// A key without a text is shown as it is.
	public static string Localize(string key)
	{
		if (_loaded != language)
		{
			_loaded = language;
			Texts.Clear();
			foreach (var line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Localization", language + ".txt")))
			{
				int split = line.IndexOf('=');
				if (split > 0) Texts[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
			}
		}
		string text;
		return Texts.TryGetValue(key, out text) ? text : key;
	}
}
