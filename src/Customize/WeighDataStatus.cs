using System.ComponentModel;

namespace Customize
{
    /// <summary>
    /// weight_information.data_status as the customizations of other versions parse it
    /// (data_status.ToEnum&lt;WeighDataStatus&gt;()). The stored values of this build are
    /// DataState's: '1' a completed weighing, '2' a removed record; the completed and removed
    /// names of those versions carry these numbers. The other names are appended after them.
    /// </summary>
    public enum WeighDataStatus
    {
        /// <summary>
        /// 称重完成 (DataState.weighed, '1').
        /// </summary>
        WeightedCompleted = 1,
        完成 = 1,
        称量结束 = 1,
        已完成2次称重 = 1,
        /// <summary>
        /// 已删除 (the '2' that ObsoleteUndone writes).
        /// </summary>
        Deleted = 2,
        相同车辆重复称重 = 3,
        非预约或计划内车辆不允许称重 = 4,
        /// <summary>
        /// Stored as its description (IxriLix compares data_status with it and keeps it in
        /// the booking's Field16).
        /// </summary>
        [Description("已完成1或2次称重")]
        已完成1或2次称重 = 5,
        /// <summary>
        /// 已确认 (DalnoTia sends only records in this state, compared by name).
        /// </summary>
        ConfirmReceive = 6,
    }
}
