/*
 * Null-tolerant helpers for sequences, plus a typed lookup on string-keyed dictionaries. The
 * mappers use Safe to treat a null list as empty.
 */
using System.Collections.Generic;
using System.Linq;

namespace AppShopingCart.Core.Extensions
{
    public static class EnumerableExtensions
    {
        public static IEnumerable<T> Safe<T>(this IEnumerable<T> collection)
        {
            return collection ?? Enumerable.Empty<T>();
        }

        public static IEnumerable<T> Trim<T>(this IEnumerable<T> enumerable)
        {
            return enumerable.Safe().Where(a => a != null);
        }

        public static bool IsNullOrEmpty<T>(this IEnumerable<T> collection)
        {
            return collection == null || collection.Count() == 0;
        }

        public static T GetValueOrDefault<T>(this IDictionary<string,object> parameters, string key, T defaultValue = default(T))
        {
            object result;
            if (!parameters.TryGetValue(key, out result))
                return defaultValue;

            // A stored value of another type returns defaultValue, as does a stored null. For
            // example, a boxed int 5 read with T = long returns 0L, because a boxed int is not a
            // long.
            return result is T ? (T)result : defaultValue;
        }
    }
}
