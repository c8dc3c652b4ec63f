// Stand-in for the JSONObject helper: a JSON object read and written through System.Text.Json.
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

public class JSONObject
{
	private static readonly JsonSerializerOptions Options = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
	private readonly JsonObject obj;

	public JSONObject()
	{
		obj = new JsonObject();
	}

	private JSONObject(JsonObject o)
	{
		obj = o;
	}

	public static JSONObject Parse(string json)
	{
		return new JSONObject(JsonNode.Parse(json).AsObject());
	}

	public bool ContainKey(string key)
	{
		return obj.ContainsKey(key);
	}

	public void Add(string key, object value)
	{
		obj[key] = JsonSerializer.SerializeToNode(value);
	}

	// The value under key as T; default if absent or of another kind.
	public T Get<T>(string key)
	{
		JsonValue v = obj[key] as JsonValue;
		T t;
		return (v != null && v.TryGetValue<T>(out t)) ? t : default(T);
	}

	public override string ToString()
	{
		return obj.ToJsonString(Options);
	}
}
