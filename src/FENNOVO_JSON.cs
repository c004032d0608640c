/// <summary>
/// Typed reads of a server reply's fields.
/// </summary>
public static class FENNOVO_JSON
{
	/// <summary>
	/// A number, or a string holding one; 0 when the field is missing or not numeric.
	/// </summary>
	public static int GetInt(JSONObject json, string name)
	{
		JSONObject field = json.GetField(name);
		if (field == null)
			return 0;
		if (field.IsNumber)
			return (int)field.i;
		int val = 0;
		if (field.IsString)
			int.TryParse(field.str, out val);
		return val;
	}

	/// <summary>
	/// A string, or a number as text; empty when the field is missing.
	/// </summary>
	public static string GetString(JSONObject json, string name)
	{
		JSONObject field = json.GetField(name);
		if (field == null)
			return string.Empty;
		if (field.IsString)
			return field.str;
		if (field.IsNumber)
			return field.i.ToString();
		return string.Empty;
	}
}
