/*
 * Wraps the process-wide MemoryCache.Default in static helpers for typed reads, writes with an
 * absolute expiry, removal and file-backed entries. For file-backed entries a key names a file
 * under the application base directory: GetOrAdd loads its text on a miss through
 * WriteCache(string), whose file monitor drops the entry when the file changes and then calls
 * ChangeMonitor_Changed.
 */
using System;
using System.IO;
using System.Runtime.Caching;

namespace Weighing.Comm
{
    public class CacheHelper
    {
        private static ObjectCache cache = MemoryCache.Default;

        public static T GetCache<T>(string cacheKey) where T : class
        {
            if (cache[cacheKey] != null)
            {
                // Throws InvalidCastException if the stored object is not a T; a missing or
                // expired key yields null instead.
                return (T)cache[cacheKey];
            }
            return null;
        }

        /// <summary>
        /// 缓存数据，2小时之后缓存自动清除
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <param name="cacheKey"></param>
        public static void WriteCache<T>(T value, string cacheKey) where T : class
        {
            CacheItemPolicy policy = new CacheItemPolicy();
            // The expiry is absolute, not sliding, so reads do not extend the two hours.
            policy.AbsoluteExpiration = DateTime.Now.AddHours(2);
            cache.Set(cacheKey, value, policy);
        }

        /// <summary>
        /// 缓存数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <param name="cacheKey"></param>
        /// <param name="expireTime">到期时间</param>
        public static void WriteCache<T>(T value, string cacheKey, DateTime expireTime) where T : class
        {
            CacheItemPolicy policy = new CacheItemPolicy();
            policy.AbsoluteExpiration = expireTime;
            cache.Set(cacheKey, value, policy);
        }

        /// <summary>
        /// 删除缓存
        /// </summary>
        /// <param name="cacheKey"></param>
        public static void RemoveCache(string cacheKey)
        {
            cache.Remove(cacheKey);
        }

        public static string GetOrAdd(string cacheKey)
        {
            if (cache[cacheKey] == null)
            {
                // On a miss, tries to load the file named by the key; if that fails the entry
                // stays absent and an empty string is returned.
                WriteCache(cacheKey);
            }
            if (cache[cacheKey] != null)
            {
                return cache[cacheKey].ToString();
            }
            return string.Empty;
        }

        public static void WriteCache(string cacheKey)
        {
            try
            {
                // Plain concatenation: key "cfg.json" resolves to BaseDirectory followed by
                // cfg.json, so the key must be a path relative to that directory.
                string cachePath = AppDomain.CurrentDomain.BaseDirectory + cacheKey;
                if (!File.Exists(cachePath))
                {
                    LogHelper.Error("WriteCache(key) 读取文件失败 {@cacheKey}", cacheKey);
                    return;
                }
                CacheItemPolicy policy = new CacheItemPolicy();
                policy.ChangeMonitors.Add(new HostFileChangeMonitor(new string[] { cachePath }));
                policy.RemovedCallback = ChangeMonitor_Changed;
                string val = File.ReadAllText(cachePath);
                cache.Set(cacheKey, val, policy);
            }
            catch (Exception ex)
            {
                // Exceptions from reading or monitoring are logged and swallowed, so the caller
                // sees no failure.
                LogHelper.Error("WriteCache cacheKey fail [{@cacheKey}]", cacheKey, ex);
            }
        }
        /// <summary>
        /// Registered as the removal callback, so it runs on every removal of a file-backed entry,
        /// including RemoveCache.
        /// </summary>
        private static void ChangeMonitor_Changed(CacheEntryRemovedArguments arguments)
        {
            LogHelper.Debug("WriteCacheFromKey 缓存移除,[{@key}]", arguments.CacheItem.Key);
            string cachePath = AppDomain.CurrentDomain.BaseDirectory + arguments.CacheItem.Key;

            //在监控文件的时候，文件发生了改变，再将缓存写入，实现安全缓存
            WriteCache(arguments.CacheItem.Key, cachePath);
        }
    }
}
