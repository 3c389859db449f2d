using System;
using System.Collections;
using System.Globalization;
using System.Reflection;

namespace Jalvevan.SharedSuite.Extension
{
    /// <summary>
    /// Turns an object into a JSONObject for the result report: its public fields and readable
    /// properties by name, lists as arrays, enums by name. Objects and arrays deeper than depth
    /// become null; a property that throws is left out.
    /// </summary>
    public static class ObjectExtension
    {
        public static JSONObject AsJSON(this object value, int depth)
        {
            if (value == null) return new JSONObject();
            if (value is bool) return JSONObject.Create((bool)value);
            if (value is float) return JSONObject.Create((float)value);
            // Reflection objects (an exception's TargetSite) go by name, as they would open the
            // whole type system.
            if (value is string || value is char || value is Enum || value is DateTime
                || value is MemberInfo || value is Module || value is Assembly) {
                return JSONObject.CreateStringObject(value.ToString());
            }
            if (value is IConvertible) {
                return new JSONObject(JSONObject.Type.NUMBER) { number = Convert.ToDouble(value, CultureInfo.InvariantCulture) };
            }
            if (depth <= 0) return new JSONObject();

            if (value is IEnumerable) {
                JSONObject array = new JSONObject(JSONObject.Type.ARRAY);
                foreach (object item in (IEnumerable)value) {
                    array.Add(item.AsJSON(depth - 1));
                }
                return array;
            }

            JSONObject obj = new JSONObject(JSONObject.Type.OBJECT);
            foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
                obj.AddField(field.Name, field.GetValue(value).AsJSON(depth - 1));
            }
            foreach (PropertyInfo property in value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
                if (!property.CanRead || property.GetIndexParameters().Length > 0) continue;
                object propertyValue;
                try {
                    propertyValue = property.GetValue(value, null);
                } catch (Exception) {
                    continue;
                }
                obj.AddField(property.Name, propertyValue.AsJSON(depth - 1));
            }
            return obj;
        }
    }
}
