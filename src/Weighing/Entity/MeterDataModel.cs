using System;

namespace Weighing.Entity
{
    /// <summary>
    /// One live reading from a named scale at a given time. Weight is a decimal, so the digits of
    /// the reading are kept exactly.
    /// </summary>
    public class MeterDataModel
    {
        /// <summary>
        /// 称台名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 称台实时重量
        /// </summary>
        public decimal weight { get; set; }
        /// <summary>
        /// 称重时间
        /// </summary>
        public DateTime time { get; set; }
    }
}
