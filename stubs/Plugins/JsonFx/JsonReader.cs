// Stand-in for the JsonFx serializer shipped with A* Pathfinding: JsonReader, parsing with System.Text.Json.
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace Pathfinding.Serialization.JsonFx
{
    public static class JsonReader
    {
        public static T Deserialize<T>(string value)
        {
            object result = Deserialize(value, typeof(T));
            return result == null ? default(T) : (T)result;
        }

        /// <summary>Untyped: objects come back as Dictionary&lt;string, object&gt;, arrays as typed arrays
        /// when every item has the same type (Dictionary&lt;string, object&gt;[], int[], string[]...),
        /// otherwise object[]; whole numbers as int or long, others as double.</summary>
        public static object Deserialize(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return null;
            // Malformed text throws System.Text.Json's JsonException here, not the
            // JsonDeserializationException that JsonFx's own reader throws, so a caller catching
            // only the latter would not catch it.
            using (JsonDocument doc = JsonDocument.Parse(value, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
            {
                return ReadElement(doc.RootElement);
            }
        }

        public static object Deserialize(string value, Type type)
        {
            if (string.IsNullOrWhiteSpace(value))
                return null;
            if (type != null && typeof(LitJson.JsonData).IsAssignableFrom(type))
                return LitJson.JsonMapper.ToObject(value);
            return JsonCoercion.Coerce(Deserialize(value), type ?? typeof(object));
        }

        /// <summary>Maps an untyped value (as Deserialize(string) gives it) onto T's public fields and properties.</summary>
        public static T CoerceType<T>(object value)
        {
            object result = JsonCoercion.Coerce(value, typeof(T));
            return result == null ? default(T) : (T)result;
        }

        static object ReadElement(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    Dictionary<string, object> dict = new Dictionary<string, object>();
                    foreach (JsonProperty p in e.EnumerateObject())
                        dict[p.Name] = ReadElement(p.Value);
                    return dict;
                case JsonValueKind.Array:
                    List<object> items = new List<object>();
                    foreach (JsonElement item in e.EnumerateArray())
                        items.Add(ReadElement(item));
                    return ToTypedArray(items);
                case JsonValueKind.String:
                    return e.GetString();
                case JsonValueKind.Number:
                    int i;
                    long l;
                    if (e.TryGetInt32(out i))
                        return i;
                    if (e.TryGetInt64(out l))
                        return l;
                    return e.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }

        static Array ToTypedArray(List<object> items)
        {
            Type itemType = null;
            foreach (object item in items)
            {
                Type t = item == null ? null : item.GetType();
                if (t == null || (itemType != null && itemType != t))
                {
                    itemType = typeof(object);
                    break;
                }
                itemType = t;
            }
            Array array = Array.CreateInstance(itemType ?? typeof(object), items.Count);
            for (int n = 0; n < items.Count; n++)
                array.SetValue(items[n], n);
            return array;
        }
    }
}
