// Stand-in for Unity's UnityEngine.JsonUtility (the engine is not here). As Unity's serializer does, it writes and reads
// the public fields and the [SerializeField] private fields of an object (not its properties), builds objects without
// calling a constructor that takes arguments, and writes an array given as the top-level value as an empty object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Web.Script.Serialization;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static string ToJson(object obj) { return new JavaScriptSerializer().Serialize(obj is Array ? new Dictionary<string, object>() : ToTree(obj)); }
        public static T FromJson<T>(string json) { return (T)FromTree(new JavaScriptSerializer().DeserializeObject(json), typeof(T)); }

        static IEnumerable<FieldInfo> Fields(Type type)
        {
            return type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(f => (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsNotSerialized);
        }

        static object ToTree(object value)
        {
            if (value == null || value is string || value is Enum || value.GetType().IsPrimitive) return value;
            if (value is IEnumerable) return ((IEnumerable)value).Cast<object>().Select(ToTree).ToList();
            // Every nested object has its serialized fields written whatever its type, whereas
            // Unity writes a field of a custom class only when that class is marked
            // [Serializable].
            return Fields(value.GetType()).ToDictionary(f => f.Name, f => ToTree(f.GetValue(value)));
        }

        static object FromTree(object tree, Type type)
        {
            if (tree == null) return null;
            if (type.IsArray || typeof(IList).IsAssignableFrom(type))
            {
                Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                object[] items = tree as object[] ?? new object[0];
                IList list = type.IsArray ? Array.CreateInstance(element, items.Length) : (IList)Activator.CreateInstance(type);
                for (int i = 0; i < items.Length; i++)
                    if (type.IsArray) list[i] = FromTree(items[i], element); else list.Add(FromTree(items[i], element));
                return list;
            }
            if (type.IsEnum) return Enum.ToObject(type, Convert.ToInt64(tree, CultureInfo.InvariantCulture));
            if (type == typeof(string) || type.IsPrimitive) return Convert.ChangeType(tree, type, CultureInfo.InvariantCulture);
            var fields = tree as IDictionary<string, object>;
            object obj = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(type, true) : FormatterServices.GetUninitializedObject(type);
            foreach (FieldInfo f in Fields(type))
                if (fields != null && fields.ContainsKey(f.Name)) f.SetValue(obj, FromTree(fields[f.Name], f.FieldType));
            return obj;
        }
    }
}
