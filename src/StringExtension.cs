public static class StringExtension {

	/// <summary>
	/// The text cut to at most length characters, e.g. "abcdef".ToLength(4) gives "abcd".
	/// </summary>
	public static string ToLength (this string text, int length) {
		return text.Length <= length ? text : text.Substring (0, length);
	}
}

public static class JsonArrayExtension {

	[System.Serializable]
	private class JsonArray<T> {
		public T[] Items;
	}

	/// <summary>
	/// A JSON array as written by toJsonArray, read back through a wrapper object because
	/// JsonUtility reads only objects; null or empty text gives an empty array.
	/// </summary>
	public static T[] getJsonArray<T> (this string json) {
		if (string.IsNullOrEmpty (json)) return new T[0];
		return UnityEngine.JsonUtility.FromJson<JsonArray<T>> ("{\"Items\":" + json + "}").Items;
	}

	/// <summary>
	/// The array as JSON array text, as getJsonArray reads it, written through the same wrapper object
	/// because JsonUtility writes an array given as the top-level value as an empty object.
	/// </summary>
	public static string toJsonArray<T> (this T[] array) {
		string json = UnityEngine.JsonUtility.ToJson (new JsonArray<T> { Items = array });
		return json.Substring ("{\"Items\":".Length, json.Length - "{\"Items\":".Length - 1);
	}
}
