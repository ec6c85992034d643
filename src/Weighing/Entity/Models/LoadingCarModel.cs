namespace Weighing.Entity.Models;

/// <summary>
/// 装车记录数据模型
/// </summary>
public class LoadingCarModel
{
    /// <summary>
    /// 收货单位名称
    /// </summary>
    public string consignee { get; set; }
    /// <summary>
    /// 车牌号
    /// </summary>
    public string carNumber { get; set; }
    /// <summary>
    /// 罐号
    /// </summary>
    public string tankNumber { get; set; }
    /// <summary>
    /// 物料名称
    /// </summary>
    public string materialName { get; set; }
    /// <summary>
    /// 装载量
    /// </summary>
    public decimal setLoadsNumber { get; set; }
    /// <summary>
    /// 作业计划ID
    /// </summary>
    public string jobPlanNumber { get; set; }
    /// <summary>
    /// 驾驶员姓名
    /// </summary>
    public string driverName { get; set; }
    /// <summary>
    /// 驾驶员身份证号
    /// </summary>
    public string driverNumber { get; set; }
    /// <summary>
    /// 装车是否成功/失败
    /// </summary>
    public string status { get; set; }
    /// <summary>
    /// 备注说明
    /// </summary>
    public string remarks { get; set; }
}
