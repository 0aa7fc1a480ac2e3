// Stands in for the DevExpress data helpers (DevExpress.Data and DevExpress.Data.Extensions), built on
// plain .NET collections. Only the members the program calls.
using System;
using System.Collections.Generic;

namespace DevExpress.Data.Extensions
{
    /// <summary>
    /// Search helpers for sequences.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Returns the index of the first element that matches a condition, or -1.
        /// </summary>
        public static int FindIndex<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            int index = 0;
            foreach (T item in source)
            {
                if (predicate(item))
                {
                    return index;
                }
                index++;
            }
            return -1;
        }
    }
}
