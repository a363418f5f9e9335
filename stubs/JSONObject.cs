// Stand-in for the JSONObject library (no registry serves it): a node tree over JSON, parsed
// through System.Text.Json, with trailing commas allowed as the game's own literals need.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.Json;

public class JSONObject
{
	public enum Type { NULL, STRING, NUMBER, OBJECT, ARRAY, BOOL }

	public Type type = Type.NULL;
	public string str;
	public float n;
	public bool b;
	public List<JSONObject> list = new List<JSONObject>();
	public List<string> keys = new List<string>();

	JSONObject() { }

	public JSONObject(string str, bool strict = false)
	{
		if (string.IsNullOrWhiteSpace(str)) return;
		var options = new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip };
		using (JsonDocument doc = JsonDocument.Parse(str, options)) Fill(this, doc.RootElement);
	}

	static void Fill(JSONObject node, JsonElement e)
	{
		switch (e.ValueKind)
		{
			case JsonValueKind.Object:
				node.type = Type.OBJECT;
				foreach (JsonProperty p in e.EnumerateObject())
				{
					node.keys.Add(p.Name);
					node.list.Add(Node(p.Value));
				}
				break;
			case JsonValueKind.Array:
				node.type = Type.ARRAY;
				foreach (JsonElement item in e.EnumerateArray()) node.list.Add(Node(item));
				break;
			case JsonValueKind.String:
				node.type = Type.STRING;
				node.str = e.GetString();
				break;
			case JsonValueKind.Number:
				node.type = Type.NUMBER;
				node.n = (float)e.GetDouble();
				break;
			case JsonValueKind.True:
			case JsonValueKind.False:
				node.type = Type.BOOL;
				node.b = e.GetBoolean();
				break;
		}
	}

	static JSONObject Node(JsonElement e)
	{
		JSONObject node = new JSONObject();
		Fill(node, e);
		return node;
	}


	public JSONObject this[string index]
	{
		get { int i = keys.IndexOf(index); return i < 0 ? null : list[i]; }
	}

	public JSONObject this[int index]
	{
		get { return index >= 0 && index < list.Count ? list[index] : null; }
	}

	/// <summary>Writes the node back as JSON; a string keeps its quotes.</summary>
	public override string ToString()
	{
		switch (type)
		{
			case Type.OBJECT:
				return "{" + string.Join(",", keys.Select((k, i) => JsonSerializer.Serialize(k) + ":" + list[i])) + "}";
			case Type.ARRAY:
				return "[" + string.Join(",", list.Select(x => x.ToString())) + "]";
			case Type.STRING:
				return JsonSerializer.Serialize(str, new JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
			case Type.NUMBER:
				return n.ToString(CultureInfo.InvariantCulture);
			case Type.BOOL:
				return b ? "true" : "false";
			default:
				return "null";
		}
	}
}
