/*
 * Lazily creates one dy per i key and caches it, under a lock so concurrent bcl calls for an equal
 * key get the same instance.
 */
using System;
using System.Collections.Generic;
using System.Threading;

internal sealed class hr
{
    private Dictionary<i, dy> cache;

    private object syncRoot = new object();

    /// <summary>
    /// A null key throws before the lock is taken; the dictionary itself is created on the first
    /// call.
    /// </summary>
    internal dy bcl(i b)
    {
        if (b == null)
        {
            throw new ArgumentNullException();
        }

        object obj = syncRoot;
        Monitor.Enter(obj);
        try
        {
            if (cache == null)
            {
                cache = new Dictionary<i, dy>();
            }

            dy value;
            if (!cache.TryGetValue(b, out value))
            {
                value = new dy(b);
                cache[b] = value;
            }

            return value;
        }
        finally
        {
            Monitor.Exit(obj);
        }
    }
}
