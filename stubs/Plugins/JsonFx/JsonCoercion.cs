// Stand-in for the JsonFx serializer shipped with A* Pathfinding: mapping untyped JSON values onto typed objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace Pathfinding.Serialization.JsonFx
{
    internal static class JsonCoercion
    {
        internal static object Coerce(object value, Type type)
        {
            if (type == typeof(object) || (value != null && type.IsInstanceOfType(value)))
                return value;

            Type underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
                return value == null ? null : Coerce(value, underlying);

            if (value == null)
                return type.IsValueType ? Activator.CreateInstance(type) : null;

            if (typeof(LitJson.JsonData).IsAssignableFrom(type))
                return LitJson.JsonMapper.ToObject(JsonWriter.Serialize(value));

            if (type == typeof(string))
                return Convert.ToString(value, CultureInfo.InvariantCulture);

            if (type.IsEnum)
            {
                string s = value as string;
                if (s != null)
                    return Enum.Parse(type, s, true);
                return Enum.ToObject(type, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            }

            if (type.IsPrimitive || type == typeof(decimal))
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);

            if (type == typeof(DateTime))
                return DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);

            MethodInfo implicitFrom = ImplicitFromPlain(type);
            if (implicitFrom != null)
                return implicitFrom.Invoke(null, new object[] { Coerce(value, implicitFrom.GetParameters()[0].ParameterType) });

            IDictionary<string, object> dict = value as IDictionary<string, object>;

            if (type.IsArray)
            {
                Type itemType = type.GetElementType();
                List<object> items = Items(value);
                Array array = Array.CreateInstance(itemType, items.Count);
                for (int i = 0; i < items.Count; i++)
                    array.SetValue(Coerce(items[i], itemType), i);
                return array;
            }

            Type dictType = GenericOf(type, typeof(IDictionary<,>));
            if (dictType != null && dict != null)
            {
                Type[] args = dictType.GetGenericArguments();
                IDictionary result = (IDictionary)Activator.CreateInstance(type.IsInterface ? typeof(Dictionary<,>).MakeGenericType(args) : type);
                foreach (KeyValuePair<string, object> pair in dict)
                    result[Coerce(pair.Key, args[0])] = Coerce(pair.Value, args[1]);
                return result;
            }

            Type listType = GenericOf(type, typeof(ICollection<>)) ?? GenericOf(type, typeof(IEnumerable<>));
            if (listType != null && dict == null)
            {
                Type itemType = listType.GetGenericArguments()[0];
                object result = Activator.CreateInstance(type.IsInterface ? typeof(List<>).MakeGenericType(itemType) : type);
                MethodInfo add = result.GetType().GetMethod("Add", new Type[] { itemType });
                foreach (object item in Items(value))
                    add.Invoke(result, new object[] { Coerce(item, itemType) });
                return result;
            }

            if (dict != null)
                return CoerceObject(dict, type);

            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        static object CoerceObject(IDictionary<string, object> dict, Type type)
        {
            object result = Activator.CreateInstance(type, true);
            foreach (KeyValuePair<string, object> pair in dict)
            {
                MemberInfo member = FindMember(type, pair.Key);
                FieldInfo field = member as FieldInfo;
                if (field != null)
                {
                    field.SetValue(result, Coerce(pair.Value, field.FieldType));
                    continue;
                }
                PropertyInfo property = member as PropertyInfo;
                if (property != null)
                    property.SetValue(result, Coerce(pair.Value, property.PropertyType));
            }
            return result;
        }

        static MemberInfo FindMember(Type type, string name)
        {
            foreach (StringComparison comparison in new[] { StringComparison.Ordinal, StringComparison.OrdinalIgnoreCase })
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                    if (!field.IsInitOnly && string.Equals(field.Name, name, comparison))
                        return field;
                foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    if (property.CanWrite && property.GetIndexParameters().Length == 0 && string.Equals(property.Name, name, comparison))
                        return property;
            }
            return null;
        }

        static List<object> Items(object value)
        {
            List<object> items = new List<object>();
            IEnumerable e = value as IEnumerable;
            if (e == null || value is string || value is IDictionary<string, object>)
                items.Add(value);
            else
                foreach (object item in e)
                    items.Add(item);
            return items;
        }

        static Type GenericOf(Type type, Type definition)
        {
            if (type.IsGenericType && type.GetGenericTypeDefinition() == definition)
                return type;
            foreach (Type i in type.GetInterfaces())
                if (i.IsGenericType && i.GetGenericTypeDefinition() == definition)
                    return i;
            return null;
        }

        static bool IsPlain(Type type)
        {
            return type.IsPrimitive || type == typeof(string) || type == typeof(decimal);
        }

        /// <summary>A value type that converts implicitly from a plain value (the obscured types) is read from that value.</summary>
        internal static MethodInfo ImplicitFromPlain(Type type)
        {
            if (!type.IsValueType)
                return null;
            foreach (MethodInfo m in type.GetMethods(BindingFlags.Public | BindingFlags.Static))
                if (m.Name == "op_Implicit" && m.ReturnType == type && IsPlain(m.GetParameters()[0].ParameterType))
                    return m;
            return null;
        }

        /// <summary>...and written as that value.</summary>
        internal static MethodInfo ImplicitToPlain(Type type)
        {
            if (!type.IsValueType || type.IsPrimitive || type.IsEnum)
                return null;
            foreach (MethodInfo m in type.GetMethods(BindingFlags.Public | BindingFlags.Static))
                if (m.Name == "op_Implicit" && IsPlain(m.ReturnType) && m.GetParameters()[0].ParameterType == type)
                    return m;
            return null;
        }
    }
}
