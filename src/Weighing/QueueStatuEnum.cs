using Weighing.Comm;
using Weighing.Entity;

namespace Weighing
{
    /// <summary>
    /// Member names are Chinese identifiers and values 1 to 6 are not in process order; 0 is not a
    /// defined status.
    /// </summary>
    public enum QueueStatuEnum
    {
        /// <summary>
        /// 过磅等待装车
        /// </summary>
        过磅等待装车 = 1,
        /// <summary>
        /// 排队完成
        /// </summary>
        排队完成 = 2,
        /// <summary>
        /// 作废
        /// </summary>
        作废 = 3,
        /// <summary>
        /// 正在装车
        /// </summary>
        装车中 = 4,
        /// <summary>
        /// 待排队
        /// </summary>
        待排队 = 5,
        /// <summary>
        /// 过磅完成等待装车
        /// </summary>
        过磅完成等待装车 = 6,
    }
}
