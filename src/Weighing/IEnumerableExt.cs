/*
 * Adds two extension methods: one projects each element into a KeyValuePair with the two
 * selectors, and the other wraps a sequence in a new BindingCollection.
 */
using System.Collections.Generic;
using System.Linq;

namespace Weighing
{
    public static class IEnumerableExt
    {
        public static IEnumerable<KeyValuePair<TKey, TValue>> ToKeyValuePairs<TSource, TKey, TValue>(this IEnumerable<TSource> source, System.Func<TSource, TKey> keySelector, System.Func<TSource, TValue> elementSelector)
        {
            // The projection is deferred, so the selectors run only when the result is enumerated.
            return source.Select((TSource e) => new KeyValuePair<TKey, TValue>(keySelector(e), elementSelector(e)));
        }

        public static BindingCollection<T> ToBindingCollection<T>(this IEnumerable<T> source)
        {
            return new BindingCollection<T>(source);
        }
    }
}
