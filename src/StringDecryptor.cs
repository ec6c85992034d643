/*
 * Looks up system settings by option key through one shared instance. GetSettings serves the list
 * from the cache when caching is on, loading and storing it on a miss, and otherwise fetches it
 * afresh each time. GetSettingValue searches that list.
 */
using System.Collections.Generic;
using System.Linq;
using Weighing;
using Weighing.Comm;
using Weighing.Entity;

/// <summary>
/// 业务逻辑  系统设置
/// </summary>
public sealed class StringDecryptor : CachedService<SystemSettingsEntity>
{ 

    #region 单例模式

    public StringDecryptor() { }
    private static StringDecryptor instance = null;
    private static readonly object objLock = new object();

    /// <summary>
    /// Takes the lock only while no instance exists, and checks again inside it so two threads
    /// cannot both create one.
    /// </summary>
    public static StringDecryptor Instance()
    {
        if (instance == null)
        {
            lock (objLock)
            {
                if (instance == null)
                {
                    instance = new StringDecryptor();
                }
            }
        }
        return instance;
    }
    #endregion

    /// <summary>
    /// Returns an empty string when the key is empty or no entry matches; with duplicate keys the
    /// first entry wins.
    /// </summary>
    public string GetSettingValue(string key)
    {
        var res = string.Empty;
        var list = this.GetSettings();
        if (!key.IsEmpty())
        {
            var val = list.FirstOrDefault(t => t.Options == key);
            if (val != null)
                res = val.@string;
        }
        return res;
    }

    public List<SystemSettingsEntity> GetSettings()
    {
        if (options.EnableCache)
        {
            var list = CacheHelper.GetCache<List<SystemSettingsEntity>>(all);
            if (list == null)
            {
                list = GetSystemSettings();
                CacheHelper.WriteCache(list, all);
            }
            return list;
        }
        else
        {
            return GetSystemSettings();
        }
    }

    /// <summary>
    /// Always fetches from the data layer, bypassing the cache.
    /// </summary>
    public List<SystemSettingsEntity> GetSystemSettings()
    {
        return Weighing.BLL.SystemSettingsBLL.Instance.GetList("");
    }
}
