using ALVIMEX.Device;
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using Weighing;

namespace ALVIMEX.Devices
{
    /// <summary>
    /// LED显示类型
    /// </summary>
    public enum LEDColorType
    {
        /// <summary>
        /// Description is metadata only; ToString still yields the member name, such as Unknown.
        /// </summary>
        [Description("未知")]
        Unknown = 0,

        [Description("单色")]
        SingleColor = 1,

        [Description("双色")]
        DoubleColor = 2,

        [Description("三色")]
        TripleColor = 3,

        /// <summary>
        /// The values are not consecutive. Casting an undefined int such as 4 still succeeds, so
        /// use Enum.IsDefined to reject such values.
        /// </summary>
        [Description("七彩")]
        SevenColor = 7,

        [Description("全彩")]
        FullColor = 256
    }

    /// <summary>
    /// LED显示控制器接口
    /// </summary>
    public interface ILED
    {
        /// <summary>
        /// LED颜色类型
        /// </summary>
        LEDColorType ColorType { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        int Width { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        int Height { get; set; }

        /// <summary>
        /// 行数
        /// </summary>
        int TotalLines { get; set; }

        /// <summary>
        /// 字体大小
        /// </summary>
        int FontSize { get; set; }

        /// <summary>
        /// 字符编码
        /// </summary>
        Encoding Encoding { get; set; }

        /// <summary>
        /// 显示文本
        /// </summary>
        /// <param name="lines"></param>
        /// <returns></returns>
        BoolResult DisplayLines(System.Collections.Generic.IEnumerable<string> lines);
    }

    /// <summary>
    /// 网络设备接口
    /// </summary>
    public interface INetPort : IDevice
    {
        /// <summary>
        /// 字符编码
        /// </summary>
        Encoding Encoding { get; set; }

        /// <summary>
        /// IP地址
        /// </summary>
        string IP { get; set; }

        /// <summary>
        /// 端口
        /// </summary>
        int Port { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        string UserName { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        string Password { get; set; }
    }

    /// <summary>
    /// 摄像机通用模块
    /// </summary>
    public interface ICamera : INetPort, IDevice
    {
        /// <summary>
        /// 截取图片,主要用于电子监控;
        /// </summary>
        /// <returns></returns>
        byte[] Capture();

        /// <summary>
        /// 切换视频流
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="isSubStream">true-辅码流,false-主码流</param>
        /// <returns></returns>
        BoolResult Preview(IntPtr hWnd, bool isSubStream);
    }

    /// <summary>
    /// 人脸抓拍摄像机接口
    /// </summary>
    public interface IFaceCamera : ICamera, INetPort, IDevice
    {
        /// <summary>
        /// The camera keeps a reference to each subscribed handler's target until that handler is
        /// removed.
        /// </summary>
        event EventHandler<FaceEventArgs> FaceReceived;
    }

    /// <summary>
    /// 车牌抓拍摄像机接口
    /// </summary>
    public interface IPlateCamera : ICamera, INetPort, IDevice
    {
        /// <summary>
        /// PlateInfo is passed directly as the event data; EventHandler&lt;T&gt; places no
        /// constraint on T.
        /// </summary>
        event EventHandler<PlateInfo> PlateReceived;

        bool IsDrawRecArea { get; set; }

        /// <summary>
        /// 是否停用车牌识别功能
        /// </summary>
        bool DisablePlate { get; set; }

        /// <summary>
        /// Returns only a bool, so no failure detail is carried, unlike Preview's BoolResult.
        /// </summary>
        bool ManualTrigger();
    }
 

}
