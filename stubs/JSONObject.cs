// Stand-in for JSONObject, on System.Text.Json: only the members that src/ calls.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

public class JSONObject(JsonElement element)
{
	public JSONObject(string text) : this(JsonDocument.Parse(text).RootElement) { }
	public List<JSONObject> list => element.EnumerateArray().Select(item => new JSONObject(item)).ToList();
	public JSONObject this[int index] => new(element[index]);
	public JSONObject GetField(string name) => new(element.GetProperty(name));
	public string str => element.GetString();
}
