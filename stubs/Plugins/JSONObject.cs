// Stand-in for the JSONObject helper: a JSON object read and written through System.Text.Json.
using System;
using System.Globalization;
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
		if (value == null) obj[key] = null;
		else if (value is string) obj[key] = JsonValue.Create((string)value);
		else if (value is int) obj[key] = JsonValue.Create((int)value);
		else if (value is long) obj[key] = JsonValue.Create((long)value);
		else if (value is float) obj[key] = JsonValue.Create((float)value);
		else if (value is double) obj[key] = JsonValue.Create((double)value);
		else if (value is bool) obj[key] = JsonValue.Create((bool)value);
		else if (value is JSONObject) obj[key] = ((JSONObject)value).obj.DeepClone();
		else obj[key] = JsonValue.Create(value.ToString());
	}

	// The value under key as T (string or a number type); numbers written as text are parsed. default if absent.
	public T Get<T>(string key)
	{
		JsonNode node = obj[key];
		if (node == null) return default(T);
		JsonValue v = node as JsonValue;
		if (v != null)
		{
			T t;
			if (v.TryGetValue<T>(out t)) return t;
			string raw = (v.GetValueKind() == JsonValueKind.String) ? v.GetValue<string>() : v.ToJsonString();
			return (T)Convert.ChangeType(raw, typeof(T), CultureInfo.InvariantCulture);
		}
		if (typeof(T) == typeof(string)) return (T)(object)node.ToJsonString(Options);
		return default(T);
	}

	public override string ToString()
	{
		return obj.ToJsonString(Options);
	}
}
