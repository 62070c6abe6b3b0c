/*
 * Holds one JSON value in a node whose Type says which property carries it: each constructor sets
 * Type and that one property, leaving the rest at their defaults, and ToString writes the node
 * back as JSON through Quote or the nested node's own ToString.
 */
namespace Boomlagoon.JSON
{
	/// <summary>
	/// One JSON value: a string, number, object, array, boolean or null, as Type says.
	/// </summary>
	public class JSONValue
	{
		public JSONValueType Type { get; private set; }
		public string Str { get; set; }
		public double Number { get; set; }
		public JSONObject Obj { get; set; }
		public JSONArray Array { get; set; }
		public bool Boolean { get; set; }

		public JSONValue(JSONValueType type) { Type = type; }
		public JSONValue(string str) { Type = JSONValueType.String; Str = str; }
		public JSONValue(double number) { Type = JSONValueType.Number; Number = number; }
		public JSONValue(JSONObject obj) { Type = JSONValueType.Object; Obj = obj; }
		public JSONValue(JSONArray array) { Type = JSONValueType.Array; Array = array; }
		public JSONValue(bool boolean) { Type = JSONValueType.Boolean; Boolean = boolean; }

		/// <summary>
		/// There is no implicit conversion from bool, so booleans need the constructor, as
		/// ParseValue uses.
		/// </summary>
		public static implicit operator JSONValue(string str) { return new JSONValue(str); }
		public static implicit operator JSONValue(double number) { return new JSONValue(number); }
		public static implicit operator JSONValue(JSONObject obj) { return new JSONValue(obj); }
		public static implicit operator JSONValue(JSONArray array) { return new JSONValue(array); }

		public override string ToString()
		{
			switch (Type)
			{
				case JSONValueType.String:
					return JSONObject.Quote(Str);
				case JSONValueType.Number:
					// Invariant culture keeps a dot as the decimal point on every machine,
					// matching how Parse reads numbers.
					return Number.ToString(System.Globalization.CultureInfo.InvariantCulture);
				case JSONValueType.Object:
					return Obj.ToString();
				case JSONValueType.Array:
					return Array.ToString();
				case JSONValueType.Boolean:
					return Boolean ? "true" : "false";
				default:
					return "null";
			}
		}
	}
}
