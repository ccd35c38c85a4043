// Stand-in for UnityEngine.JsonUtility: public fields to JSON and back, handing on to .NET's
// System.Text.Json.
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions { IncludeFields = true };
        static readonly JsonSerializerOptions s_Pretty = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true };
        public static string ToJson(object obj) => ToJson(obj, false);
        public static string ToJson(object obj, bool prettyPrint) => JsonSerializer.Serialize(obj, obj.GetType(), prettyPrint ? s_Pretty : s_Options);
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, s_Options);

        /// <summary>Sets the object's public fields that the JSON names; the others keep their values.</summary>
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            using var doc = JsonDocument.Parse(json);
            foreach (var p in doc.RootElement.EnumerateObject())
            {
                var f = objectToOverwrite.GetType().GetField(p.Name, BindingFlags.Public | BindingFlags.Instance);
                if (f != null) f.SetValue(objectToOverwrite, p.Value.Deserialize(f.FieldType, s_Options));
            }
        }
    }
}
