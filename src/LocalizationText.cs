using System.Collections.Generic;
using System.IO;

/// <summary>
/// The English texts, keyed by the text the scene or the code holds. They are read once from
/// LocalizationText.txt, embedded in the assembly: one "key=value" a line, split at the first "=".
/// </summary>
public static class LocalizationText
{
	private static Dictionary<string, string> texts;

	/// <summary>
	/// Null when the key has no text, so callers can leave the original in place.
	/// </summary>
	public static string GetText(string key)
	{
		if (texts == null)
		{
			texts = load();
		}
		string text;
		return key != null && texts.TryGetValue(key, out text) ? text : null;
	}

	public static string GetTextOrKey(string key)
	{
		return GetText(key) ?? key;
	}

	/// <summary>
	/// Values are kept as written, spaces included; lines without "=" (blank or "#") are skipped.
	/// </summary>
	private static Dictionary<string, string> load()
	{
		Dictionary<string, string> result = new Dictionary<string, string>();
		using (Stream stream = typeof(LocalizationText).Assembly.GetManifestResourceStream("LocalizationText.txt"))
		using (StreamReader reader = new StreamReader(stream))
		{
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				int split = line.IndexOf('=');
				if (split > 0 && !line.StartsWith("#"))
				{
					result[line.Substring(0, split)] = line.Substring(split + 1);
				}
			}
		}
		return result;
	}
}
