// Stand-in for the JSONObject asset: a parsed JSON value, parsing handed on to System.Text.Json.
// Invalid JSON gives a NULL-typed object.
using System.Text.Json;

public class JSONObject
{
	public enum Type
	{
		NULL,
		STRING,
		NUMBER,
		OBJECT,
		ARRAY,
		BOOL,
	}

	public Type type = Type.NULL;
	public string str;
	public long i;

	JsonElement element;

	public JSONObject(string json)
	{
		try
		{
			using (JsonDocument doc = JsonDocument.Parse(json ?? ""))
				Load(doc.RootElement.Clone());
		}
		catch (JsonException)
		{
		}
	}

	JSONObject(JsonElement e)
	{
		Load(e);
	}

	void Load(JsonElement e)
	{
		element = e;
		switch (e.ValueKind)
		{
			case JsonValueKind.Object:
				type = Type.OBJECT;
				break;
			case JsonValueKind.Array:
				type = Type.ARRAY;
				break;
			case JsonValueKind.String:
				type = Type.STRING;
				str = e.GetString();
				break;
			case JsonValueKind.Number:
				type = Type.NUMBER;
				// Only the whole part is kept here, so 2.7 gives 2, while the JSONObject asset
				// also keeps the number as a float.
				i = e.TryGetInt64(out long l) ? l : (long)e.GetDouble();
				break;
			case JsonValueKind.True:
			case JsonValueKind.False:
				type = Type.BOOL;
				break;
		}
	}

	public bool IsNumber { get { return type == Type.NUMBER; } }
	public bool IsString { get { return type == Type.STRING; } }

	public bool HasField(string name)
	{
		return type == Type.OBJECT && element.TryGetProperty(name, out _);
	}

	// Null when there is no such field.
	public JSONObject GetField(string name)
	{
		JsonElement e;
		return type == Type.OBJECT && element.TryGetProperty(name, out e) ? new JSONObject(e) : null;
	}
}
