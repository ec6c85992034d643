/*
 * Appends an item only when the list holds no equal item, then returns the same list so calls can
 * be chained.
 */
using System;
using System.Collections.Generic;

namespace Weighing
{
    public static class ListExt
    {
        public static List<T> AddExt<T>(this List<T> lst, T item) where T : class
        {
            if (!lst.Contains(item))
                lst.Add(item);
            return lst;
        }
    }
}
