using System;
using Weighing.Comm;

namespace Weighing.Entity;

/// <summary>
/// 网络连接数据表实体类
/// </summary>
[Table("NetworkSetting")]
[PrimaryKey("ID", AutoIncrement = false)]
[ExplicitColumns]
public class NetworkSettingEntity : BaseEntity
{
    #region 属性成员

    /// <summary>
    /// ID
    /// </summary>
    [Column("ID")]
    public string ID { get; set; }

    /// <summary>
    /// 设备名称
    /// </summary>
    [Column("Model")]
    public string Model { get; set; }

    /// <summary>
    /// IP
    /// </summary>
    [Column("IP")]

    public string IP { get; set; }

    /// <summary>
    /// 端口
    /// </summary>
    [Column("Port")]
    public string Port { get; set; }

    /// <summary>
    /// 用户名
    /// </summary>
    [Column("UserName")]
    public string UserName { get; set; }

    /// <summary>
    /// 密码
    /// </summary>
    [Column("PassWords")]
    public string PassWords { get; set; }

    /// <summary>
    /// 数据库名称
    /// </summary>
    [Column("DatabaseName")]
    public string DatabaseName { get; set; }

    /// <summary>
    /// 数据传输方式
    /// </summary>
    [Column("SignMethod")]
    public string SignMethod { get; set; }

    /// <summary>
    /// FTP上传路径
    /// </summary>
    [Column("LocalPath")]
    public string LocalPath { get; set; }

    #endregion

    #region 扩展操作

    /// <summary>
    /// 赋空值
    /// </summary>
    public override void Create()
    {
        // The key is not auto-incremented (AutoIncrement = false), so Create must supply it; a
        // fresh GUID string gives each new row a unique ID before insert. Skipping this would
        // insert a null primary key.
        this.ID = System.Guid.NewGuid().ToString();
    }

    /// <summary>
    /// 根据主键赋值
    /// </summary>
    public override void Modify(dynamic keyValue)
    {
        // keyValue is dynamic, so its runtime type must convert to string; passing an int or other
        // non-string value fails with a binder exception at runtime rather than at compile time.
        this.ID = keyValue;
    }

    #endregion
}
