/*
 * Reads JSON text into a tree of JSONObject, JSONArray and JSONValue nodes and writes such a tree
 * back as compact JSON. Parse starts a recursive descent in which ParseValue picks object, array,
 * string, literal or number from the first non-space character, while every helper moves one
 * shared position passed by ref. Any exception on the way is caught only in Parse, logged with the
 * position reached and turned into null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Boomlagoon.JSON
{
	/// <summary>
	/// A JSON object: its values by key, read from text with Parse and written with ToString.
	/// </summary>
	public class JSONObject
	{
		readonly Dictionary<string, JSONValue> values = new Dictionary<string, JSONValue>();

		/// <summary>
		/// Replaces any value already under the key, so parsing {"a":1,"a":2} keeps 2.
		/// </summary>
		public void Add(string key, JSONValue value) { values[key] = value; }

		public bool ContainsKey(string key) { return values.ContainsKey(key); }

		public JSONValue GetValue(string key)
		{
			JSONValue value;
			values.TryGetValue(key, out value);
			return value;
		}

		/// <summary>
		/// Null where the key is missing or holds no string.
		/// </summary>
		public string GetString(string key)
		{
			JSONValue value = GetValue(key);
			return value == null ? null : value.Str;
		}

		/// <summary>
		/// A missing key gives NaN; a key holding a non-number gives Number's default, 0.
		/// </summary>
		public double GetNumber(string key)
		{
			JSONValue value = GetValue(key);
			return value == null ? double.NaN : value.Number;
		}

		public JSONArray GetArray(string key)
		{
			JSONValue value = GetValue(key);
			return value == null ? null : value.Array;
		}

		public override string ToString()
		{
			return "{" + string.Join(",", values.Select(kv => Quote(kv.Key) + ":" + kv.Value)) + "}";
		}

		internal static string Quote(string str)
		{
			StringBuilder builder = new StringBuilder("\"");
			foreach (char c in str)
			{
				switch (c)
				{
					case '"': builder.Append("\\\""); break;
					case '\\': builder.Append("\\\\"); break;
					case '\n': builder.Append("\\n"); break;
					case '\r': builder.Append("\\r"); break;
					case '\t': builder.Append("\\t"); break;
					default:
						if (c < ' ') builder.Append("\\u" + ((int)c).ToString("x4"));
						else builder.Append(c);
						break;
				}
			}
			return builder.Append('"').ToString();
		}

		/// <summary>
		/// The object that the text holds; null, with an error logged, where the text is not a JSON object.
		/// </summary>
		public static JSONObject Parse(string jsonString)
		{
			int at = 0;
			try
			{
				// Null text is read as empty, so it fails with unexpected end and Parse returns
				// null instead of throwing.
				JSONValue value = ParseValue(jsonString ?? string.Empty, ref at);
				SkipSpace(jsonString, ref at);
				// Text left after the value, as in "{} x", or a top-level array or string, is
				// rejected.
				if (value.Type != JSONValueType.Object || at != jsonString.Length)
				{
					throw new FormatException("not one JSON object");
				}
				return value.Obj;
			}
			catch (Exception e)
			{
				JSONLogger.Error("Failed to parse JSON at " + at + ": " + e.Message);
				return null;
			}
		}

		static void SkipSpace(string s, ref int at)
		{
			while (at < s.Length && char.IsWhiteSpace(s[at])) at++;
		}

		static void Expect(string s, ref int at, char c)
		{
			SkipSpace(s, ref at);
			if (at >= s.Length || s[at] != c) throw new FormatException("expected '" + c + "'");
			at++;
		}

		static JSONValue ParseValue(string s, ref int at)
		{
			SkipSpace(s, ref at);
			if (at >= s.Length) throw new FormatException("unexpected end");
			char c = s[at];
			if (c == '{')
			{
				JSONObject obj = new JSONObject();
				at++;
				SkipSpace(s, ref at);
				if (at < s.Length && s[at] == '}') { at++; return obj; }
				do
				{
					SkipSpace(s, ref at);
					string key = ParseString(s, ref at);
					Expect(s, ref at, ':');
					obj.Add(key, ParseValue(s, ref at));
					SkipSpace(s, ref at);
				} while (at < s.Length && s[at] == ',' && ++at > 0);
				Expect(s, ref at, '}');
				return obj;
			}
			if (c == '[')
			{
				JSONArray array = new JSONArray();
				at++;
				SkipSpace(s, ref at);
				if (at < s.Length && s[at] == ']') { at++; return array; }
				do
				{
					// In [1,] the value after the comma starts at ']', falls through to the number
					// scan, finds no digits and double.Parse throws on the empty string.
					array.Add(ParseValue(s, ref at));
					SkipSpace(s, ref at);
				} while (at < s.Length && s[at] == ',' && ++at > 0);
				Expect(s, ref at, ']');
				return array;
			}
			if (c == '"') return ParseString(s, ref at);
			foreach (string word in new[] { "true", "false", "null" })
			{
				// Matches by prefix only, so in [truex] the leftover x is refused by the caller's
				// next Expect or Parse's end check.
				if (string.CompareOrdinal(s, at, word, 0, word.Length) == 0)
				{
					at += word.Length;
					return word == "null" ? new JSONValue(JSONValueType.Null) : new JSONValue(word == "true");
				}
			}
			int start = at;
			while (at < s.Length && "+-0123456789.eE".IndexOf(s[at]) >= 0) at++;
			return double.Parse(s.Substring(start, at - start), NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		static string ParseString(string s, ref int at)
		{
			Expect(s, ref at, '"');
			StringBuilder builder = new StringBuilder();
			while (true)
			{
				if (at >= s.Length) throw new FormatException("unterminated string");
				char c = s[at++];
				if (c == '"') return builder.ToString();
				if (c != '\\') { builder.Append(c); continue; }
				// A backslash at the very end makes s[at++] throw; Parse's catch logs that like
				// any format error.
				char e = s[at++];
				switch (e)
				{
					case 'n': builder.Append('\n'); break;
					case 'r': builder.Append('\r'); break;
					case 't': builder.Append('\t'); break;
					case 'b': builder.Append('\b'); break;
					case 'f': builder.Append('\f'); break;
					case 'u': builder.Append((char)Convert.ToInt32(s.Substring(at, 4), 16)); at += 4; break;
					// Escapes such as \", \\ and \/ add the character itself, as does any unknown
					// one.
					default: builder.Append(e); break;
				}
			}
		}
	}
}
