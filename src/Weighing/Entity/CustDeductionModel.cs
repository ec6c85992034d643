namespace Weighing.Entity
{
    /// <summary>
    /// Holds both the new and the old customer and amount, so one record carries a deduction change
    /// with its before and after values.
    /// </summary>
    public class CustDeductionModel
    {
        /// <summary>
        /// Empty constructor kept so the model can be built and then filled through its properties.
        /// </summary>
        public CustDeductionModel()
        {

        }

        /// <summary>
        ///  称重流水号
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustName { get; set; }

        /// <summary>
        /// 金额 
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// 旧的客户名称
        /// </summary>
        public string OldCustName { get; set; }

        /// <summary>
        /// 金额 
        /// </summary>
        public decimal OldAmount { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        public string ActionUser { get; set; }

        /// <summary>
        /// 是否人工称重修改 
        /// </summary>
        public bool IsManuWeighing { get; set; }

    }
}
