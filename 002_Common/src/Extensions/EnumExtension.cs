using Common.Enums;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Common.Extensions
{
    public static class EnumExtension
    {
        /// <summary>
        /// Null or undefined text yields defaultValue instead of throwing. Numeric strings are
        /// accepted only if they match a defined value.
        /// </summary>
        public static TEnum ToEnum<TEnum>(this string strEnumValue, TEnum defaultValue) where TEnum : struct, IConvertible
        {
            if (strEnumValue == null || !Enum.IsDefined(typeof(TEnum), strEnumValue))
            {
                return defaultValue;
            }

            return (TEnum)Enum.Parse(typeof(TEnum), strEnumValue);
        }

        /// <summary>
        /// Gets the description attribute text from an enum value.
        /// </summary>
        /// <param name="value">The enum value to check.</param>
        /// <returns>The description string, or the form of the string as written in code if no description found.</returns>
        public static string GetDescription(this Enum value)
        {
            // A value that is not a declared member, such as a flags combination, has no field, so
            // fi is null and the value's own text is returned.
            var fi = value.GetType().GetField(value.ToString());

            var attributes = (DescriptionAttribute[])fi?.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attributes != null && attributes.Length > 0)
                return attributes[0].Description;
            else
                return value.ToString();
        }

        /// <summary>
        /// Parses an enum description from a string.
        /// </summary>
        /// <typeparam name="T">The type of the enum to be matched from the description string, inferred from calling type unless specified.</typeparam>
        /// <param name="description">The description of the enum to be matched.</param>
        /// <returns>An enum of the specified type, else the default value if no match found.</returns>
        public static T GetValueFromDescription<T>(this string description)
        {
            var type = typeof(T);
            if (!type.IsEnum) throw new InvalidOperationException();
            foreach (var field in type.GetFields())
            {
                if (Attribute.GetCustomAttribute(field,
                    typeof(DescriptionAttribute)) is DescriptionAttribute attribute)
                {
                    if (attribute.Description == description)
                        return (T)field.GetValue(null);
                }
                else
                {
                    if (field.Name == description)
                        return (T)field.GetValue(null);
                }
            }

            return default(T);
        }
    }
}
