using System;
using Weighing.Comm;

namespace Weighing.Entity;

/// <summary>
/// 订单车辆子表数据表实体类
/// </summary>
[Table("OrderCarDetail")]
[PrimaryKey("Id")]
[ExplicitColumns]
public class OrderCarDetailEntity : BaseEntity
{
    #region 属性成员

    /// <summary>
    /// Id
    /// </summary>
    [Column("Id")]
    public int? Id { get; set; }

    /// <summary>
    /// OCId
    /// </summary>
    [Column("Ocid")]
    public int? Ocid { get; set; }

    /// <summary>
    /// 杆秤序列号
    /// </summary>
    [Column("SerialNumber")]
    public string SerialNumber { get; set; }

    /// <summary>
    /// 车牌号
    /// </summary>
    [Column("CarNumber")]
    public string CarNumber { get; set; }

    /// <summary>
    /// 运输单位
    /// </summary>
    [Column("TransportUnit")]
    public string TransportUnit { get; set; }

    /// <summary>
    /// Active
    /// </summary>
    [Column("Active")]
    public bool? Active { get; set; }

    /// <summary>
    /// 数据版本号
    /// </summary>
    [Column("Version")]
    public string Version { get; set; }

    /// <summary>
    /// 创建时间
    /// </summary>
    [Column("CreateTime")]
    public string CreateTime { get; set; }

    /// <summary>
    /// 更新时间
    /// </summary>
    [Column("UpdateTime")]
    public string UpdateTime { get; set; }

    /// <summary>
    /// 创建人

    /// </summary>
    [Column("CreateUser")]
    public string CreateUser { get; set; }

    /// <summary>
    /// 修改人

    /// </summary>
    [Column("UpdateUser")]
    public string UpdateUser { get; set; }

    #endregion

    #region 扩展操作

    /// <summary>
    /// 赋空值
    /// </summary>
    public override void Create()
    {
    }

    /// <summary>
    /// 根据主键赋值
    /// </summary>
    public override void Modify(dynamic keyValue)
    {
        // Id is int?, so keyValue must be an int, a nullable int or null at runtime; a string key
        // such as "12" throws a binder exception here because dynamic assignment performs no
        // parsing. Create leaves Id unset, unlike NetworkSettingEntity, so the key comes from the
        // database or the caller.
        this.Id = keyValue;
    }

    #endregion
}
