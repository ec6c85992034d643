using System;

namespace Customize.dalrira
{
    /// <summary>
    /// Query filter for MES orders; inherits every order column so any of them can be filtered on,
    /// plus a time range and expiry filter.
    /// </summary>
    public class MesOrderQueryParam: MesOrderEntity
    {
        public MesOrderQueryParam() { }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime BeginTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 过期状态
        /// </summary>
        public int ExpiredStatus { get; set; }
    }
}
