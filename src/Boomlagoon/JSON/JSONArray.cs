/*
 * Keeps parsed values in order; ToString joins each value's own JSON text with commas inside
 * brackets, giving [] when empty.
 */
using System.Collections.Generic;

namespace Boomlagoon.JSON
{
	public class JSONArray
	{
		readonly List<JSONValue> values = new List<JSONValue>();

		public int Length { get { return values.Count; } }

		public JSONValue this[int index] { get { return values[index]; } }

		public void Add(JSONValue value) { values.Add(value); }

		public override string ToString()
		{
			return "[" + string.Join(",", values) + "]";
		}
	}
}
