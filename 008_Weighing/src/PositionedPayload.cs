using System.Windows.Forms;

/// <summary>
/// 保存数据、来源与流水行号
/// </summary>
public sealed class PositionedPayload
{
    #region 参数

    /// <summary>
    /// 缓存添加数据结构
    /// </summary>
    public object Payload;
    /// <summary>
    /// 值函数
    /// </summary>
    public SourceInfo2 Source;
    /// <summary>
    ///  确定要修改的流水行号（判断值是否>0即可）
    /// </summary>
    public int Position;

    #endregion
    #region 构造方法
    /// <summary>
    /// 采集数据
    /// </summary>
    /// <param name="dv">新的缓存数据结构实例</param>
    /// <param name="st">值函数</param>
    /// <param name="flowId">确定要修改的流水行号（判断值是否>0即可）</param>
    public PositionedPayload(object dv, SourceInfo2 st, int flowId)
    {
        // Fields are stored as given, with no copy or check.
        Payload = dv;
        Source = st;
        Position = flowId;
    }
    #endregion
}
