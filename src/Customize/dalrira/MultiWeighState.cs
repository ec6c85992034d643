using Customize.dalrira;
using System.ServiceModel;
using System.Diagnostics.Contracts;

namespace Customize.dalrira
{
    /// <summary>
    /// Unknown is 0, so an enum field that is never assigned reads as Unknown, not Undone.
    /// </summary>
    public enum MultiWeighState
    {
        /// <summary>
        /// 未标记
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// 未完成
        /// </summary>
        Undone = 1,
        /// <summary>
        /// 已完成
        /// </summary>
        Complete = 2
    }

  

}
