/// <summary>
/// Carries the selected row to an add or edit window.
/// </summary>
public sealed class ValueHolder3
{

    #region 参数
    /// <summary>
    ///新增/编辑窗口时，被选中行
    /// </summary>
    public object Value;
    #endregion
    #region 构造方法
    public ValueHolder3(object model)
    {
        Value = model;
    }
    #endregion
}
