/*
 * Thin static wrapper over the process-wide default MemoryCache for storing, reading and removing
 * class-typed values by string key.
 */
using System.Runtime.Caching;
using System;

namespace SydaDor.Common
{
    public class CacheHelper
    {
        public CacheHelper()
        {
        }

        private static ObjectCache _cache = MemoryCache.Default;

        public static T GetCache<T>(string cacheKey) where T : class
        {
            // Returns null for a missing or expired key; a stored value of another type makes the
            // cast throw InvalidCastException.
            return (_cache[cacheKey]) != null ? (T)(_cache[cacheKey]) : null;
        }

        public static void WriteCache<T>(T value, string cacheKey) where T : class
        {
            CacheItemPolicy cip = new CacheItemPolicy()
            {
                AbsoluteExpiration = DateTime.Now.AddHours(2)
            };//指定两小时过期
            // Set replaces any existing entry under the same key and restarts its expiry.
            _cache.Set(cacheKey, value, cip);
        }

        public static void WriteCache<T>(T value, string cacheKey, DateTime expireTime) where T : class
        {
            CacheItemPolicy cip = new CacheItemPolicy()
            {
                AbsoluteExpiration = expireTime
            };
            _cache.Set(cacheKey, value, cip);
        }

        public static void RemoveCache(string cacheKey)
        {
            _cache.Remove(cacheKey);
        }
    }
}
