/*
 * Serves preset entries of type HpType through a single, lazily created instance. GetAll reads
 * from the business layer, and when options.EnableCache is on it stores the list under the key
 * `all`. The other queries filter or group the result of GetAll; only GetCachedDistinctList keeps
 * its own cached copy, under DistinctKey.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.Comm;
using Weighing.Entity;
using Weighing.BLL;

public sealed class PresetInfoCache2 : CachedService<PresetInfoEntity>
{
    private PresetInfoBLL presetInfoBLL = new PresetInfoBLL(PresetType.HpType);


    #region ---Fixed---

    static PresetInfoCache2 blockInstance = null;
    static readonly object lockBlock = new object();

    /// <summary>
    /// 获取该类的唯一实例
    /// </summary>
    public static PresetInfoCache2 GetInstance()
    {
        // Double-checked locking: the inner check stops a second thread that waited on the lock
        // from creating another instance.
        if (blockInstance == null)
        {
            lock (lockBlock)
            {
                if (blockInstance == null)
                {
                    blockInstance = new PresetInfoCache2();
                }
            }
        }
        return blockInstance;
    }

    #endregion

    public List<PresetInfoEntity> GetAll()
    {
        if (options.EnableCache)
        {
            List<PresetInfoEntity> GetPresetsCache = CacheHelper.GetCache<List<PresetInfoEntity>>(all);
            // Only a null result counts as a cache miss; a non-null list, even an empty one, is
            // returned without reloading.
            if (GetPresetsCache == null)
            {
                GetPresetsCache = presetInfoBLL.GetList();
                CacheHelper.WriteCache(GetPresetsCache, all);
            }
            return GetPresetsCache;
        }
        else
        {
            return presetInfoBLL.GetList();
        }
    }

    private readonly string DistinctKey = LocalVariable.ApplicationData + "FreightType";
    public List<PresetInfoEntity> GetCachedDistinctList()
    {

        if (options.EnableCache)
        {
            List<PresetInfoEntity> GetPresetsCache = CacheHelper.GetCache<List<PresetInfoEntity>>(DistinctKey);
            if (GetPresetsCache == null)
            {
                // Keeps the first entry for each PresetCode in GetAll order; PresetCodes A, A, B
                // give the first A entry and B.
                GetPresetsCache = GetAll().GroupBy(p => p.PresetCode).Select(p => p.FirstOrDefault()).ToList();
                CacheHelper.WriteCache(GetPresetsCache, DistinctKey);
            }
            return GetPresetsCache;
        }
        else
        {
            return GetAll().GroupBy(p => p.PresetCode).Select(p => p.FirstOrDefault()).ToList();
        }
    }

    public List<PresetInfoEntity> GetAllByFilter(string hpzl)
    {
        // PresetCode must match exactly (ordinal, case-sensitive), so an unknown code returns an
        // empty list.
        return GetAll().Where(p => p.PresetCode == hpzl).ToList();
    }

    public PresetInfoEntity FindByKeys(string hpzl, string code)
    {
        // Returns the first entry matching both keys, or null when there is none.
        return GetAll().FirstOrDefault(p => p.PresetCode == hpzl && p.Code == code);
    }

    public List<PresetInfoEntity> GetDistinctList()
    {
        // Same grouping as GetCachedDistinctList, but it is recomputed on every call and never
        // stored under DistinctKey.
        return GetAll().GroupBy(p => p.PresetCode).Select(p => p.FirstOrDefault()).ToList();
    }
}
