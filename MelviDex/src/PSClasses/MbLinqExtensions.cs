using System;
using System.Collections.Generic;

namespace MelviDex.PSClasses
{
    /// <summary>Query helpers the screens use that .NET Framework's LINQ lacks.</summary>
    public static class MbLinqExtensions
    {
        /// <summary>
        /// The items whose key has not been seen before, in their order: the first item of each
        /// key is kept.
        /// </summary>
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> pSource, Func<TSource, TKey> pKeySelector)
        {
            if (pSource == null) throw new ArgumentNullException(nameof(pSource));
            if (pKeySelector == null) throw new ArgumentNullException(nameof(pKeySelector));
            return DistinctByIterator(pSource, pKeySelector);
        }

        private static IEnumerable<TSource> DistinctByIterator<TSource, TKey>(IEnumerable<TSource> pSource, Func<TSource, TKey> pKeySelector)
        {
            var seen = new HashSet<TKey>();
            foreach (var item in pSource)
            {
                if (seen.Add(pKeySelector(item)))
                {
                    yield return item;
                }
            }
        }
    }
}
