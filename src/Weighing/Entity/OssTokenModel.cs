using System;

namespace Weighing.Entity;

/// <summary>
/// 阿里云临时AK模型
/// </summary>
public class OssTokenModel
{
    /// <summary>
    /// 阿里云AK
    /// </summary>
    public string accessKeyId { get; set; }
    /// <summary>
    /// 阿里云SK
    /// </summary>
    public string accessKeySecret { get; set; }
    /// <summary>
    /// token
    /// </summary>
    public string securityToken { get; set; }
    /// <summary>
    /// 失效时间
    /// </summary>
    public DateTime expiration { get; set; }
}
