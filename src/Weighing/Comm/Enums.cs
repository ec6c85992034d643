using System.ComponentModel;

namespace Weighing.Comm
{
    /// <summary>
    /// Each Description holds the operator text, which callers can read to build a condition.
    /// </summary>
    public enum OperatorEnum
    {
        /// <summary>
        /// 等于（=）
        /// </summary>
        [Description("=")]
        Equal,
        /// <summary>
        /// 不等（&lt;&gt;）
        /// </summary>
        [Description("<>")]
        NotEqual,
        /// <summary>
        /// 大于（&gt;）
        /// </summary>
        [Description(">")]
        GreaterThan,
        /// <summary>
        /// 大于等于（&gt;=）
        /// </summary>
        [Description(">=")]
        GreaterThanOrEqual,
        /// <summary>
        /// 小于（&lt;）
        /// </summary>
        [Description("<")]
        LessThan,
        /// <summary>
        /// 小于等于（&lt;=）
        /// </summary>
        [Description("<=")]
        LessThanOrEqual,
        /// <summary>
        /// between
        /// </summary>
        [Description("between")]
        Between,
        /// <summary>
        /// like
        /// </summary>
        [Description("like")]
        Like,
        /// <summary>
        /// not like
        /// </summary>
        [Description("not like")]
        NotLike,
        /// <summary>
        /// 包含
        /// </summary>
        [Description("in")]
        In,
        /// <summary>
        /// 不包含
        /// </summary>
        [Description("not in")]
        NotIn,
        /// <summary>
        /// 为空
        /// </summary>
        [Description("is")]
        IsNull,
        /// <summary>
        /// 不为空
        /// </summary>
        [Description("is not")]
        IsNotNull,
        /// <summary>
        /// 左匹配
        /// </summary>
        [Description("like")]
        LeftLike,
        /// <summary>
        /// 右匹配
        /// </summary>
        [Description("like")]
        RightLike,
        /// <summary>
        /// 拼接表达式（值原样拼入条件）
        /// </summary>
        拼接表达式
    }

    /// <summary>
    /// 排序类型 asc asending升序  desc descending降序
    /// </summary>
    public enum OrderEnum
    {
        /// <summary>
        /// 升序
        /// </summary>
        Asc,
        /// <summary>
        /// 降序
        /// </summary>
        Desc
    }

    /// <summary>
    /// 逻辑运算符 and or
    /// </summary>
    public enum LogicEnum
    {
        /// <summary>
        /// 联合
        /// </summary>
        And,
        /// <summary>
        /// 或者
        /// </summary>
        Or
    }

    /// <summary>
    /// Values are fixed explicitly, so stored or transmitted numbers keep their meaning if members
    /// are reordered.
    /// </summary>
    public enum PhysicalPortType
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// 串口
        /// </summary>
        SerialPort = 1,

        /// <summary>
        /// 以太网
        /// </summary>
        NetPort = 2,

        /// <summary>
        /// 透传口
        /// </summary>
        TransPort = 3
    }

    public enum PortTypeEnum
    {
        /// <summary>
        /// TCP is 0 and UDP follows as 1.
        /// </summary>
        TCP = 0, UDP
    }

    /// <summary>
    /// Info is 0, so a default-initialised value reads as Info.
    /// </summary>
    public enum ResultType
    {
        /// <summary>
        /// 提示
        /// </summary>
        Info = 0,

        /// <summary>
        /// 成功
        /// </summary>
        Success,

        /// <summary>
        /// 警告
        /// </summary>
        Warning,

        /// <summary>
        /// 错误
        /// </summary>
        Error
    }

    /// <summary>
    /// 左右布局 文字对齐
    /// </summary>
    public enum HorizontalAlign
    {
        /// <summary>
        /// 左对齐
        /// </summary>
        Left,
        /// <summary>
        /// 居中
        /// </summary>
        Center,
        /// <summary>
        /// 右对齐
        /// </summary>
        Right
    }
}
