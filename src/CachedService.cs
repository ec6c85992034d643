/*
 * Base for services that cache one entity type: the type's simple name serves as that type's cache
 * key, and a second key can be stored and read back.
 */
using Weighing;
using Weighing.Comm;

public class CachedService<T0> where T0 : class
{
    protected SysOptions options = OptionsHelper.Options;

    protected string EntityType = typeof(T0).Name;

    protected string all = typeof(T0).Name;

    private string _saveCacheKey;

    protected string GetCacheKey()
    {
        return _saveCacheKey;
    }

    protected void SetCacheKey(string keyValue)
    {
        _saveCacheKey = keyValue;
    }

    /// <summary>
    /// Removes only the entry keyed by the simple type name, for example "Order" when T0 is Order;
    /// namespaces are not part of it.
    /// </summary>
    public virtual void ClearEntity()
    {
        CacheHelper.RemoveCache(EntityType);
    }

    public virtual void ClearEntry(string keyValue)
    {
        CacheHelper.RemoveCache(keyValue);
    }
}
