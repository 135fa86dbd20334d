using System;
using System.Collections.Generic;
using System.Linq;

namespace WebMon.Common.Utils
{
    public static class Extensions
    {
        /// <summary>
        /// Runs the action on each item once and returns the items, so that later enumerations
        /// do not run it again.
        /// </summary>
        public static IEnumerable<T> ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            var list = items.ToList();
            list.ForEach(action);
            return list;
        }

        public static bool IsNullOrEmpty<T>(this IEnumerable<T> items)
        {
            return items == null || !items.Any();
        }

        /// <summary>
        /// Splits the string; a null string gives no parts.
        /// </summary>
        public static IEnumerable<string> SplitSafe(this string value, char separator)
        {
            return value == null ? new string[0] : value.Split(separator);
        }
    }
}
