/*
 * Keeps the station-parameter presets as one cached list, keyed by the PresetType.站场参数 name and
 * loaded from PresetInfoBLL on a miss; callers share the instance from Instance() and look up
 * presets by name.
 */
using System.Collections.Generic;
using System.Linq;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

/// <summary>
/// 称重系统参数缓存
/// </summary>
public sealed class PresetInfoCache : CachedService<PresetInfoEntity>
{
	private PresetInfoBLL presetInfoBll = new PresetInfoBLL(PresetType.站场参数);

	private static PresetInfoCache instance = null;

	private static readonly object syncRoot = new object();

	public PresetInfoCache() : base()
	{
		// all is the cache key that GetAllPresets reads and writes.
		all = PresetType.站场参数.ToString();
	}

	public static PresetInfoCache Instance()
	{
		if (instance == null)
		{
			object clock = syncRoot;
			lock (clock)
			{
				// The second check under the lock stops two threads that both saw null from each
				// building an instance.
				if (instance == null)
				{
					instance = new PresetInfoCache();
				}
			}
		}
		return instance;
	}

	public List<PresetInfoEntity> GetAllPresets()
	{
		List<PresetInfoEntity> list = CacheHelper.GetCache<List<PresetInfoEntity>>(all);
		// On a miss the list is loaded and stored, so later calls get the cached list.
		if (list == null)
		{
			list = presetInfoBll.GetList();
			CacheHelper.WriteCache<List<PresetInfoEntity>>(list, all);
		}
		return list;
	}

	public PresetInfoEntity FindPreset(string name, bool bUseCache)
	{
		List<PresetInfoEntity> list = new List<PresetInfoEntity>();
		list = (bUseCache ? GetAllPresets() : presetInfoBll.GetList());
		// The list is loaded before this check, so an empty name still costs a load.
		if (!name.IsEmpty())
		{
			return list.FirstOrDefault((PresetInfoEntity p) => p.PresetName == name);
		}
		return null;
	}

	public bool Exists(string name, bool bUseCache)
	{
		try
		{
			if (FindPreset(name, bUseCache: false) != null)
			{
				return true;
			}
		}
		catch (System.Exception exception)
		{
			// Any lookup failure is logged and reported as false.
			LogHelper.Error("检验预设参数的值存在与否错误", exception);
		}
		return false;
	}
}
