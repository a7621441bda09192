// Stand-in for the JSONObject library (JSON parsing): hands the text on to System.Text.Json and
// keeps the parts the game reads: an object's fields, an array's items, numbers and strings.
using System.Collections.Generic;
using System.Text.Json;

public class JSONObject
{
    /// An array's items, or an object's values in the file's order.
    public List<JSONObject> list = new List<JSONObject>();
    public long i;
    public string str;
    private readonly List<string> keys = new List<string>();

    public JSONObject(string str, int maxDepth = -2, bool storeExcessLevels = false, bool strict = false)
    {
        using (JsonDocument doc = JsonDocument.Parse(str)) Read(doc.RootElement);
    }

    private JSONObject(JsonElement e) { Read(e); }

    private void Read(JsonElement e)
    {
        switch (e.ValueKind)
        {
            case JsonValueKind.Object:
                foreach (JsonProperty p in e.EnumerateObject()) { keys.Add(p.Name); list.Add(new JSONObject(p.Value)); }
                break;
            case JsonValueKind.Array:
                foreach (JsonElement x in e.EnumerateArray()) list.Add(new JSONObject(x));
                break;
            case JsonValueKind.String: str = e.GetString(); break;
            case JsonValueKind.Number: i = e.TryGetInt64(out long l) ? l : (long)e.GetDouble(); break;
        }
    }

    /// The field's value, or null when the object has no such field.
    public JSONObject GetField(string name)
    {
        int k = keys.IndexOf(name);
        return k < 0 ? null : list[k];
    }
}
