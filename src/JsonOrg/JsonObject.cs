/*
 * Wraps a LitJson JsonData that is kept as an object, with typed getters that convert whatever is
 * stored, a chaining Put and ToString for the JSON text. Every getter goes through Get, which
 * throws when the key is absent or its value is null. Put picks the stored JSON kind from the
 * value's runtime type.
 */
using System;
using System.Collections;
using LitJson;

namespace JsonOrg
{
    /// <summary>
    /// A JSON object in the shape the platform SDKs hand over (as in org.json): typed getters that
    /// convert the value, Put to build one, ToString for the text.
    /// </summary>
    public class JsonObject
    {
        private readonly JsonData data;

        public JsonObject()
        {
            data = new JsonData();
            data.SetJsonType(JsonType.Object);
        }

        public JsonObject(string json)
        {
            data = JsonMapper.ToObject(json);
            if (!data.IsObject)
            {
                // Text that parses to an array or a scalar is refused, so the wrapped data is
                // always an object.
                throw new FormatException("A JSON object text must begin with '{'");
            }
        }

        public bool Has(string key)
        {
            return ((IDictionary)data).Contains(key);
        }

        private JsonData Get(string key)
        {
            // A key that is present with a null value counts as missing: for {"a":null},
            // GetString("a") throws.
            if (!Has(key) || data[key] == null)
            {
                throw new ArgumentException("JSONObject[\"" + key + "\"] not found.");
            }
            return data[key];
        }

        public string GetString(string key)
        {
            JsonData value = Get(key);
            // A value that is not a string comes back as its JSON text, e.g. the number 5 gives
            // "5".
            return value.IsString ? (string)value : value.ToJson();
        }

        public bool GetBoolean(string key)
        {
            JsonData value = Get(key);
            if (value.IsBoolean)
            {
                return (bool)value;
            }
            // Other kinds go through bool.Parse, so a string "true" or "False" parses, while
            // anything else throws FormatException.
            return bool.Parse(value.ToString());
        }

        public int GetInt(string key)
        {
            // The long is cast down to int, so a double such as 3.9 gives 3.
            return (int)GetLong(key);
        }

        public long GetLong(string key)
        {
            JsonData value = Get(key);
            if (value.IsInt)
            {
                return (int)value;
            }
            if (value.IsLong)
            {
                return (long)value;
            }
            if (value.IsDouble)
            {
                // A double is cut toward zero, e.g. -2.7 gives -2; any other kind goes to
                // long.Parse below.
                return (long)(double)value;
            }
            return long.Parse(value.ToString());
        }

        public JsonObject Put(string key, object value)
        {
            // A null value removes the key rather than storing a JSON null.
            if (value == null)
            {
                ((IDictionary)data).Remove(key);
            }
            else if (value is string)
            {
                data[key] = (string)value;
            }
            else if (value is bool)
            {
                data[key] = (bool)value;
            }
            else if (value is int)
            {
                data[key] = (int)value;
            }
            else if (value is long)
            {
                data[key] = (long)value;
            }
            else if (value is float || value is double)
            {
                // Floats are stored as doubles.
                data[key] = Convert.ToDouble(value);
            }
            else if (value is JsonObject)
            {
                data[key] = ((JsonObject)value).data;
            }
            else
            {
                // Any other value goes through a JSON round trip and is stored as the tree that
                // JsonMapper makes of it.
                data[key] = JsonMapper.ToObject(JsonMapper.ToJson(value));
            }
            // Returning this lets calls chain, e.g. new JsonObject().Put("a", 1).Put("b", true).
            return this;
        }

        public override string ToString()
        {
            return data.ToJson();
        }
    }
}
