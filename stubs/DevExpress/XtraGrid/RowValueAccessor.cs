// Part of the stand-in for the DevExpress WinForms suite.
using System;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.XtraGrid
{
    /// <summary>Reads and writes a field of a row object by name (a public property, or a path "A.B" through properties).</summary>
    internal static partial class RowValueAccessor
    {
        public static object GetValue(object row, string fieldName)
        {
            object owner;
            var property = FindLast(row, fieldName, out owner);
            return property?.GetValue(owner);
        }

        public static Type GetValueType(object row, string fieldName)
        {
            var property = FindLast(row, fieldName, out _);
            return property?.PropertyType;
        }

        /// <summary>Writes the value (converted to the field's type); false when the field is missing, read-only or the value does not convert.</summary>
        public static bool SetValue(object row, string fieldName, object value)
        {
            object owner;
            var property = FindLast(row, fieldName, out owner);
            if (property == null || property.IsReadOnly)
            {
                return false;
            }
            object converted;
            if (!TryConvert(value, property.PropertyType, out converted))
            {
                return false;
            }
            property.SetValue(owner, converted);
            return true;
        }

        public static bool TryConvert(object value, Type type, out object result)
        {
            result = null;
            var underlying = Nullable.GetUnderlyingType(type);
            var targetType = underlying ?? type;
            if (value == null || value is DBNull || (value is string && ((string)value).Length == 0 && targetType != typeof(string)))
            {
                if (type.IsValueType && underlying == null)
                {
                    result = Activator.CreateInstance(type);
                }
                return true;
            }
            if (targetType.IsInstanceOfType(value))
            {
                result = value;
                return true;
            }
            try
            {
                var text = value as string;
                if (text != null)
                {
                    var converter = TypeDescriptor.GetConverter(targetType);
                    if (converter.CanConvertFrom(typeof(string)))
                    {
                        result = converter.ConvertFromString(null, CultureInfo.CurrentCulture, text);
                        return true;
                    }
                }
                if (targetType == typeof(string))
                {
                    result = Convert.ToString(value, CultureInfo.CurrentCulture);
                    return true;
                }
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(targetType) && !targetType.IsEnum)
                {
                    result = Convert.ChangeType(value, targetType, CultureInfo.CurrentCulture);
                    return true;
                }
                if (targetType.IsEnum)
                {
                    result = Enum.ToObject(targetType, value);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        private static PropertyDescriptor FindLast(object row, string fieldName, out object owner)
        {
            owner = row;
            if (row == null || string.IsNullOrEmpty(fieldName))
            {
                return null;
            }
            var parts = fieldName.Split('.');
            for (var i = 0; i < parts.Length; i++)
            {
                if (owner == null)
                {
                    return null;
                }
                var property = TypeDescriptor.GetProperties(owner).Find(parts[i], false);
                if (property == null || i == parts.Length - 1)
                {
                    return property;
                }
                owner = property.GetValue(owner);
            }
            return null;
        }
    }
}
