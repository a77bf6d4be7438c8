using System;

namespace CustomItems
{
    /// <summary>
    /// String extensions.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Parses one of the enum's defined names (not a number); on failure value is defaultValue
        /// and the result false.
        /// </summary>
        public static bool TryParse<T>(this string s, bool ignoreCase, out T value, T defaultValue = default(T)) where T : struct
        {
            foreach (string name in Enum.GetNames(typeof(T)))
            {
                if (string.Equals(name, s, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal))
                {
                    value = (T)Enum.Parse(typeof(T), name);
                    return true;
                }
            }
            value = defaultValue;
            return false;
        }

        /// <summary>
        /// True when value occurs in s, compared the given way.
        /// </summary>
        public static bool Contains(this string s, string value, StringComparison comparison)
        {
            return s.IndexOf(value, comparison) >= 0;
        }
    }
}
