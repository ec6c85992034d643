/*
 * Hands out one ByteCache per ColorTheme, creating it on the first request and reusing it
 * afterwards. The dictionary is created lazily, and every lookup and insert happens under one
 * lock, so concurrent callers passing equal themes get the same instance.
 */
using System;
using System.Collections.Generic;

namespace Weighing
{
    internal sealed class WrapperCache
    {
        private Dictionary<ColorTheme, ByteCache> _cache;

        private object _syncObject = new object();

        public WrapperCache() { }

        internal ByteCache GetOrCreate(ColorTheme value)
        {
            if (value == null)
                throw new ArgumentNullException();

            object syncObject = _syncObject;

            lock (syncObject)
            {
                if (_cache == null)
                    _cache = new Dictionary<ColorTheme, ByteCache>();

                if (!_cache.TryGetValue(value, out var instanceAnnotation))
                {
                    instanceAnnotation = new ByteCache(value);
                    _cache[value] = instanceAnnotation;
                }

                return instanceAnnotation;
            }
        }
    }
}
