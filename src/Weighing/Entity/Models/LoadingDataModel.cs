using System;

namespace Weighing.Entity.Models;

/// <summary>
/// 装车记录称重数据模型
/// </summary>
public class LoadingDataModel
{
    /// <summary>
    /// 毛重(kg)
    /// </summary>
    public decimal? grossWeight { get; set; }
    /// <summary>
    /// 皮重(kg)
    /// </summary>
    public decimal? tareWeight { get; set; }
    /// <summary>
    /// 净重(kg)
    /// </summary>
    public decimal? netWeight { get; set; }
    /// <summary>
    /// 毛重时间
    /// </summary>
    public DateTime? grossWeightTime { get; set; }
    /// <summary>
    /// 皮重时间
    /// </summary>
    public DateTime? tareWeightTime { get; set; }
    /// <summary>
    /// 称重状态
    /// </summary>
    public string status { get; set; }
}
