using System.Windows.Forms;

/// <summary>
/// 保存数据、来源与流水行号
/// </summary>
public sealed class _WMPOCXEvents_StringCollectionChangeEvent
{
    #region 参数

    /// <summary>
    /// 缓存添加数据结构
    /// </summary>
    public object pdispStringCollection;
    /// <summary>
    /// 值函数
    /// </summary>
    public SourceInfo2 change;
    /// <summary>
    ///  确定要修改的流水行号（判断值是否>0即可）
    /// </summary>
    public int lCollectionIndex;

    #endregion
    #region 构造方法
    /// <summary>
    /// 采集数据
    /// </summary>
    /// <param name="pdispStringCollection">新的缓存数据结构实例</param>
    /// <param name="change">值函数</param>
    /// <param name="lCollectionIndex">确定要修改的流水行号（判断值是否>0即可）</param>
    public _WMPOCXEvents_StringCollectionChangeEvent(object pdispStringCollection, SourceInfo2 change, int lCollectionIndex)
    {
        // Fields are stored as given, with no copy or check.
        this.pdispStringCollection = pdispStringCollection;
        this.change = change;
        this.lCollectionIndex = lCollectionIndex;
    }
    #endregion
}
