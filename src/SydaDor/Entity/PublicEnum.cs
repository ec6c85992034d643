using System.ComponentModel;

namespace SydaDor.Entity
{
    /// <summary>
    /// Values are fixed numbers, so stored or compared integers stay valid only while these
    /// assignments stay unchanged.
    /// </summary>
    public enum DogVerType
    {
        /// <summary>
        /// Zero, so this is the value an unset DogVerType field reads as.
        /// </summary>
        Standard = 0,
        Auto = 1,
        Overload = 2,
        Card = 3
    }

    /// <summary>
    /// Explicit values keep any persisted numbers stable. Do not reorder them.
    /// </summary>
    public enum DictType
    {
        /// <summary>
        /// Zero, so an unset DictType field reads as Consigner.
        /// </summary>
        Consigner = 0,
        Consignee = 1,
        Variety = 2,
        Specification = 3,
        Remark = 4
    }

    /// <summary>
    /// Values step by ten and none of them is zero, so a default enum value matches no member. The
    /// Description attributes supply the display text. Keep each number unchanged once it has been
    /// stored.
    /// </summary>
    public enum DataStatusEnum
    {
        /// <summary>
        /// 完成计量
        /// </summary>
        [Description("完成二次过磅")]
        completed = 10,
        /// <summary>
        /// 未完成
        /// </summary>
        [Description("未完成")]
        undone = 20,
        /// <summary>
        /// 完成初检
        /// </summary>
        [Description("完成一次过磅")]
        recheck = 30,
        /// <summary>
        /// 待付款
        /// </summary>
        [Description("待付款")]
        paying = 40,
        /// <summary>
        /// 作废
        /// </summary>
        [Description("作废")]
        obsolete = 50,
        // Statuses that other versions' kiosk pages store (data_status holds the name): appended in
        // the tens after the last member, so that no stored value shifts.
        Settlemented = 60,
        PrintNotPayment = 70,
        待审批 = 80,
        等待打印 = 90,
        审批完毕 = 100,
        OffWeighed = 110,
        Transshiped = 120,
        出毛皮重 = 130,
        出皮重 = 140,
        Unloaded = 150,
        已出门 = 160,
        完成缴费 = 170,
    }
}
