using System;
using System.Collections.Generic;

namespace Tcc_UserLibriary.CommFun
{
    public static class EnumerableHelper
    {
        /// <summary>The first element of each key, in the order the source gives them.</summary>
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            HashSet<TKey> seen = new HashSet<TKey>();
            foreach (TSource item in source)
            {
                if (seen.Add(keySelector(item)))
                {
                    yield return item;
                }
            }
        }
    }
}
