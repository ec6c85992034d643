using System.Text;
using Weighing;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// Maps to table Device_Led keyed on F_Id. New instances start as a 96 by 48 display using
    /// Common.DefaultFont at size 12 with an empty model string; all other fields keep their type
    /// defaults, so Port, WordPoint, TotalLines and ColorType start at zero and the step texts, IP
    /// and serial settings start null. Baud rate is held as a string, so callers must parse it
    /// before opening a serial port.
    /// </summary>
    [Table("Device_Led")]
    [PrimaryKey("F_Id")]
    public class Device_LedEntity : BaseEntity
    {
        /// <summary>
        /// 表主键
        /// </summary>
        public int F_Id { get; set; }

        /// <summary>
        /// 大屏名称
        /// </summary>
        public string F_ScrrenName { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool F_Enable { get; set; }

        /// <summary>
        /// 型号
        /// </summary>
        public string F_Model { get; set; } = string.Empty;

        /// <summary>
        /// IP地址
        /// </summary>
        public string F_IP { get; set; }

        /// <summary>
        /// 端口
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 串口名称
        /// </summary>
        public string F_ComName { get; set; }

        /// <summary>
        /// 波特率
        /// </summary>
        public string F_BaudRate { get; set; }

        /// <summary>
        /// 显示宽度
        /// </summary>
        public int F_Width { get; set; } = 96;

        /// <summary>
        /// 显示高度
        /// </summary>
        public int F_Height { get; set; } = 48;

        /// <summary>
        /// 显示字体名称
        /// </summary>
        public string F_FontName { get; set; } = Common.DefaultFont;

        /// <summary>
        /// 显示文字大小
        /// </summary>
        public int F_FontSize { get; set; } = 12;

        /// <summary>
        /// 第一行显示字符 (现象)
        /// </summary>
        public string F_Step1Text { get; set; }

        /// <summary>
        /// 第一行字符 (配置)
        /// </summary>
        public string F_Step1Config { get; set; }

        /// <summary>
        /// 第二行字符 (现象)
        /// </summary>
        public string F_Step2Text { get; set; }

        /// <summary>
        /// 第二行字符 (配置)
        /// </summary>
        public string F_Step2Config { get; set; }

        /// <summary>
        /// 第三行字符 (现象)
        /// </summary>
        public string F_Step3Text { get; set; }

        /// <summary>
        /// 第三行字符 (配置)
        /// </summary>
        public string F_Step3Config { get; set; }

        /// <summary>
        /// 存储新自定义设置
        /// </summary>
        public bool IsCustomized { get; set; }

        /// <summary>
        /// 字体颜色
        /// </summary>
        public int ColorType { get; set; }

        /// <summary>
        /// 编码格式
        /// </summary>
        public string Encoding { get; set; }

        /// <summary>
        /// 串口接口类型
        /// </summary>
        public string PortType { get; set; }

        /// <summary>
        /// 对齐方式
        /// </summary>
        public string TextAlign { get; set; }

        /// <summary>
        /// 字符点数(字体大小)
        /// </summary>
        public int WordPoint { get; set; }

        /// <summary>
        /// 是否红绿灯屏
        /// </summary>
        public bool IsTrafficLight { get; set; }

        /// <summary>
        /// 使用区域配置
        /// </summary>
        public string Areas { get; set; }

        /// <summary>
        /// 总行数
        /// </summary>
        public int TotalLines { get; set; }
    }
}
