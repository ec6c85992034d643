namespace Weighing.Entity;

/// <summary>
/// Token模型
/// </summary>
public class MilaLinModel : SettingModel
{
    /// <summary>
    /// 用户名
    /// </summary>
    [Option("UserName")]
    public string UserName { get; set; }
    /// <summary>
    /// 密码
    /// </summary>
    [Option("PassWord")]
    public string PassWord { get; set; }
    /// <summary>
    /// 推送token接口
    /// </summary>
    [Option("ApiUrl")]
    public string ApiUrl { get; set; }
    /// <summary>
    /// 推送数据地址
    /// </summary>
    [Option("DataUrl")]
    public string DataUrl { get; set; }
    /// <summary>
    /// 推送图片
    /// </summary>
    [Option("PictureUrl")]
    public string PictureUrl { get; set; }
    /// <summary>
    /// 推送实时数据
    /// </summary>
    [Option("ApiUrl2")]
    public string ApiUrl2 { get; set; }
    /// <summary>
    /// 推送数据地址
    /// </summary>
    [Option("WeightApi")]
    public string WeightApi { get; set; }
    /// <summary>
    /// AccessToken：开发者令牌ID
    /// </summary>
    [Option("AccessToken")]
    public string AccessToken { get; set; }
}
