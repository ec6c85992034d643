using System;

namespace SydaDor.Common
{
    /// <summary>
    /// 返回结果
    /// </summary>
    public class ResultModel
    {
        /// <summary>
        /// 返回类型
        /// </summary>
        public ResultType Type { get; set; }
        /// <summary>
        /// 消息
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        public object Data { get; set; }
        /// <summary>
        /// 消息时间
        /// </summary>
        public DateTime Time { get; set; } = DateTime.Now;
    }

    /// <summary>
    /// 取证返回
    /// </summary>
    public class RootObject
    {
        /// <summary>
        /// The lowercase names are kept as they are, so serialized names match the field names
        /// exactly.
        /// </summary>
        public string code { get; set; }
        public string data { get; set; }
        public string msg { get; set; }
    }
}
