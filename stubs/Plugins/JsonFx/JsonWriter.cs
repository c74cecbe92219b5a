// Stand-in for the JsonFx serializer shipped with A* Pathfinding: JsonWriter, writing with System.Text.Json's Utf8JsonWriter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace Pathfinding.Serialization.JsonFx
{
    public class JsonWriter
    {
        const int MaxDepth = 64;

        /// <summary>Public fields and public read/write properties of objects; dictionaries as
        /// objects keyed by their keys' text; other collections as arrays; enums by name; values
        /// that convert implicitly to a plain value (the obscured types) as that value.</summary>
        public static string Serialize(object value)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (Utf8JsonWriter writer = new Utf8JsonWriter(stream, new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping, SkipValidation = true }))
                {
                    Write(writer, value, new List<object>());
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        static void Write(Utf8JsonWriter writer, object value, List<object> path)
        {
            if (value == null || value is DBNull)
            {
                writer.WriteNullValue();
                return;
            }
            Type type = value.GetType();
            if (value is string)
                writer.WriteStringValue((string)value);
            else if (value is bool)
                writer.WriteBooleanValue((bool)value);
            else if (type.IsEnum)
                writer.WriteStringValue(value.ToString());
            else if (value is char)
                writer.WriteStringValue(value.ToString());
            else if (value is float || value is double)
            {
                double d = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                if (double.IsNaN(d) || double.IsInfinity(d))
                    writer.WriteNullValue();
                else if (value is float)
                    writer.WriteNumberValue((float)value);
                else
                    writer.WriteNumberValue(d);
            }
            else if (value is decimal)
                writer.WriteNumberValue((decimal)value);
            else if (value is ulong)
                writer.WriteNumberValue((ulong)value);
            else if (type.IsPrimitive)
                writer.WriteNumberValue(Convert.ToInt64(value, CultureInfo.InvariantCulture));
            else if (value is DateTime)
                writer.WriteStringValue(((DateTime)value).ToString("o", CultureInfo.InvariantCulture));
            else if (value is Guid || value is Uri || value is Version || value is TimeSpan)
                writer.WriteStringValue(value.ToString());
            else if (JsonCoercion.ImplicitToPlain(type) != null)
                Write(writer, JsonCoercion.ImplicitToPlain(type).Invoke(null, new object[] { value }), path);
            else if (value is LitJson.JsonData)
                writer.WriteRawValue(((LitJson.JsonData)value).ToJson(), true);
            else
            {
                if (path.Count >= MaxDepth)
                    throw new InvalidOperationException("JsonWriter: maximum depth " + MaxDepth + " exceeded at " + type.FullName);
                foreach (object seen in path)
                    if (!type.IsValueType && ReferenceEquals(seen, value))
                        throw new InvalidOperationException("JsonWriter: circular reference at " + type.FullName);
                path.Add(value);
                if (value is IDictionary)
                {
                    writer.WriteStartObject();
                    foreach (DictionaryEntry entry in (IDictionary)value)
                    {
                        writer.WritePropertyName(Convert.ToString(entry.Key, CultureInfo.InvariantCulture));
                        Write(writer, entry.Value, path);
                    }
                    writer.WriteEndObject();
                }
                else if (value is IEnumerable)
                {
                    writer.WriteStartArray();
                    foreach (object item in (IEnumerable)value)
                        Write(writer, item, path);
                    writer.WriteEndArray();
                }
                else
                    WriteObject(writer, value, type, path);
                path.RemoveAt(path.Count - 1);
            }
        }

        static void WriteObject(Utf8JsonWriter writer, object value, Type type, List<object> path)
        {
            writer.WriteStartObject();
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || !property.CanWrite || property.GetGetMethod() == null || property.GetIndexParameters().Length > 0)
                    continue;
                writer.WritePropertyName(property.Name);
                Write(writer, property.GetValue(value), path);
            }
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.IsInitOnly)
                    continue;
                writer.WritePropertyName(field.Name);
                Write(writer, field.GetValue(value), path);
            }
            writer.WriteEndObject();
        }
    }
}
