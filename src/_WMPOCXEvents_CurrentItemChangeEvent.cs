/// <summary>
/// Carries the media item that became current.
/// </summary>
public sealed class _WMPOCXEvents_CurrentItemChangeEvent
{

    #region 参数
    /// <summary>
    ///新增/编辑窗口时，被选中行
    /// </summary>
    public object pdispMedia;
    #endregion
    #region 构造方法
    public _WMPOCXEvents_CurrentItemChangeEvent(object pdispMedia)
    {
        this.pdispMedia = pdispMedia;
    }
    #endregion
}
