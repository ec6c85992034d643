namespace Weighing.Entity
{
    /// <summary>
    /// Upload states of a weighing bill, as the texts its data_status column holds.
    /// </summary>
    public static class WeightBillData_status
    {
        public const string 已上传 = "已上传";
        public const string 上传失败 = "上传失败";
        public const string 待补传 = "待补传";
        public const string 已补单 = "已补单";
    }

    /// <summary>
    /// Descriptions a deduction record (T_ConsigneeDeductionRecord) gets when a bill's upload state
    /// changes, as the texts stored in its Description.
    /// </summary>
    public static class T_ConsigneeDeductionRecordDescription
    {
        public const string 上传数据修改抵扣值 = "上传数据修改抵扣值";
        public const string 转补单删除抵扣值 = "转补单删除抵扣值";
        public const string 上传失败删除抵扣值 = "上传失败删除抵扣值";
        public const string 补单转上传添加抵扣值 = "补单转上传添加抵扣值";
    }
}
