// Stand-in for the JSONObject package (a small JSON object for Unity, not here); only what the project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

public class JSONObject
{
	/// <summary>
	/// The JSONObject package also has a BAKED type, which holds raw JSON text and prints it
	/// unquoted. This stub has no such type, so levels kept with storeExcessLevels come back as
	/// STRING values, and Print quotes and escapes them instead of writing them back as JSON.
	/// </summary>
	public enum Type { NULL, STRING, NUMBER, OBJECT, ARRAY, BOOL }

	public Type type = Type.NULL;
	public List<JSONObject> list;
	public List<string> keys;
	public string str;
	public double number;
	public bool b;

	public float n { get { return (float)number; } }
	public long i { get { return (long)number; } }
	public int Count { get { return list == null ? 0 : list.Count; } }
	public JSONObject this[int index] { get { return list[index]; } }

	public JSONObject() { }

	public JSONObject(Type t)
	{
		type = t;
		if (t == Type.OBJECT || t == Type.ARRAY) { list = new List<JSONObject>(); }
		if (t == Type.OBJECT) { keys = new List<string>(); }
	}

	/// <summary>
	/// Parses text. maxDepth below 0 means no limit; containers deeper than it become null, or
	/// their raw text as a string with storeExcessLevels. strict rejects text after the value.
	/// Malformed JSON throws FormatException.
	/// </summary>
	public JSONObject(string json, int maxDepth = -2, bool storeExcessLevels = false, bool strict = false)
	{
		int pos = 0;
		Parse(json, ref pos, maxDepth, storeExcessLevels).CopyTo(this);
		SkipSpace(json, ref pos);
		if (strict && pos < json.Length) { throw new FormatException("Unexpected text at " + pos); }
	}

	public static JSONObject Create(string json) { return new JSONObject(json); }
	public static JSONObject Create(bool value) { return new JSONObject(Type.BOOL) { b = value }; }
	public static JSONObject Create(long value) { return new JSONObject(Type.NUMBER) { number = value }; }
	// Through the float's shortest text, so 1.2f prints as 1.2.
	public static JSONObject Create(float value) { return new JSONObject(Type.NUMBER) { number = double.Parse(value.ToString("R", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture) }; }
	public static JSONObject CreateStringObject(string value) { return value == null ? new JSONObject() : new JSONObject(Type.STRING) { str = value }; }

	public static implicit operator bool(JSONObject o) { return o != null; }

	public void Add(JSONObject value)
	{
		if (type != Type.ARRAY) { new JSONObject(Type.ARRAY).CopyTo(this); }
		list.Add(value ?? new JSONObject());
	}

	public void AddField(string name, JSONObject value)
	{
		if (type != Type.OBJECT) { new JSONObject(Type.OBJECT).CopyTo(this); }
		keys.Add(name);
		list.Add(value ?? new JSONObject());
	}

	public void AddField(string name, string value) { AddField(name, CreateStringObject(value)); }
	public void AddField(string name, bool value) { AddField(name, Create(value)); }
	public void AddField(string name, long value) { AddField(name, Create(value)); }
	public void AddField(string name, float value) { AddField(name, Create(value)); }

	public JSONObject GetField(string name)
	{
		int index = keys == null ? -1 : keys.IndexOf(name);
		return index < 0 ? null : list[index];
	}

	public bool GetField(out string field, string name, string fallback)
	{
		JSONObject value = GetField(name);
		bool found = value != null && value.type == Type.STRING;
		field = found ? value.str : fallback;
		return found;
	}

	public string Print(bool pretty = false)
	{
		StringBuilder sb = new StringBuilder();
		Print(sb, pretty, 0);
		return sb.ToString();
	}

	public override string ToString() { return Print(); }

	void Print(StringBuilder sb, bool pretty, int indent)
	{
		switch (type)
		{
			case Type.STRING: Quote(sb, str); break;
			case Type.NUMBER: sb.Append(double.IsNaN(number) || double.IsInfinity(number) ? "null" : number.ToString("R", CultureInfo.InvariantCulture)); break;
			case Type.BOOL: sb.Append(b ? "true" : "false"); break;
			case Type.NULL: sb.Append("null"); break;
			default:
				bool isObject = type == Type.OBJECT;
				sb.Append(isObject ? '{' : '[');
				for (int k = 0; k < list.Count; k++)
				{
					if (k > 0) { sb.Append(','); }
					if (pretty) { sb.Append('\n').Append('\t', indent + 1); }
					if (isObject) { Quote(sb, keys[k]); sb.Append(pretty ? ": " : ":"); }
					list[k].Print(sb, pretty, indent + 1);
				}
				if (pretty && list.Count > 0) { sb.Append('\n').Append('\t', indent); }
				sb.Append(isObject ? '}' : ']');
				break;
		}
	}

	static void Quote(StringBuilder sb, string s)
	{
		sb.Append('"');
		foreach (char c in s)
		{
			switch (c)
			{
				case '"': sb.Append("\\\""); break;
				case '\\': sb.Append("\\\\"); break;
				case '\n': sb.Append("\\n"); break;
				case '\r': sb.Append("\\r"); break;
				case '\t': sb.Append("\\t"); break;
				default:
					if (c < ' ') { sb.AppendFormat("\\u{0:x4}", (int)c); } else { sb.Append(c); }
					break;
			}
		}
		sb.Append('"');
	}

	void CopyTo(JSONObject o)
	{
		o.type = type; o.list = list; o.keys = keys; o.str = str; o.number = number; o.b = b;
	}

	static void SkipSpace(string s, ref int pos)
	{
		while (pos < s.Length && char.IsWhiteSpace(s[pos])) { pos++; }
	}

	static FormatException Error(string s, int pos) { return new FormatException("Malformed JSON at " + pos + ": " + (pos < s.Length ? s.Substring(pos, Math.Min(20, s.Length - pos)) : "end of text")); }

	static JSONObject Parse(string s, ref int pos, int depth, bool storeExcess)
	{
		SkipSpace(s, ref pos);
		if (pos >= s.Length) { throw Error(s, pos); }
		char c = s[pos];
		if (c == '{' || c == '[')
		{
			int start = pos;
			bool isObject = c == '{';
			JSONObject o = new JSONObject(isObject ? Type.OBJECT : Type.ARRAY);
			pos++;
			SkipSpace(s, ref pos);
			if (pos < s.Length && s[pos] == (isObject ? '}' : ']')) { pos++; }
			else
			{
				while (true)
				{
					if (isObject)
					{
						SkipSpace(s, ref pos);
						if (pos >= s.Length || s[pos] != '"') { throw Error(s, pos); }
						o.keys.Add(ParseString(s, ref pos));
						SkipSpace(s, ref pos);
						if (pos >= s.Length || s[pos++] != ':') { throw Error(s, pos - 1); }
					}
					o.list.Add(Parse(s, ref pos, depth - 1, storeExcess));
					SkipSpace(s, ref pos);
					if (pos >= s.Length) { throw Error(s, pos); }
					char next = s[pos++];
					if (next == (isObject ? '}' : ']')) { break; }
					if (next != ',') { throw Error(s, pos - 1); }
				}
			}
			// depth counts down from maxDepth; a negative maxDepth never reaches 0.
			if (depth == 0) { return storeExcess ? new JSONObject(Type.STRING) { str = s.Substring(start, pos - start) } : new JSONObject(); }
			return o;
		}
		if (c == '"') { return new JSONObject(Type.STRING) { str = ParseString(s, ref pos) }; }
		if (Match(s, ref pos, "true")) { return new JSONObject(Type.BOOL) { b = true }; }
		if (Match(s, ref pos, "false")) { return new JSONObject(Type.BOOL) { b = false }; }
		if (Match(s, ref pos, "null")) { return new JSONObject(); }
		int numStart = pos;
		while (pos < s.Length && "+-0123456789.eE".IndexOf(s[pos]) >= 0) { pos++; }
		double value;
		if (!double.TryParse(s.Substring(numStart, pos - numStart), NumberStyles.Float, CultureInfo.InvariantCulture, out value)) { throw Error(s, numStart); }
		return new JSONObject(Type.NUMBER) { number = value };
	}

	static bool Match(string s, ref int pos, string word)
	{
		if (string.CompareOrdinal(s, pos, word, 0, word.Length) != 0) { return false; }
		pos += word.Length;
		return true;
	}

	static string ParseString(string s, ref int pos)
	{
		StringBuilder sb = new StringBuilder();
		pos++;
		while (pos < s.Length && s[pos] != '"')
		{
			char c = s[pos++];
			if (c != '\\') { sb.Append(c); continue; }
			if (pos >= s.Length) { break; }
			char e = s[pos++];
			switch (e)
			{
				case 'n': sb.Append('\n'); break;
				case 'r': sb.Append('\r'); break;
				case 't': sb.Append('\t'); break;
				case 'b': sb.Append('\b'); break;
				case 'f': sb.Append('\f'); break;
				case 'u':
					if (pos + 4 > s.Length) { throw Error(s, pos); }
					sb.Append((char)Convert.ToInt32(s.Substring(pos, 4), 16));
					pos += 4;
					break;
				default: sb.Append(e); break;
			}
		}
		if (pos >= s.Length) { throw Error(s, pos); }
		pos++;
		return sb.ToString();
	}
}
