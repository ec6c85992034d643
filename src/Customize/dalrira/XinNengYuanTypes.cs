using Weighing;
using Weighing.Entity;

namespace Customize.dalrira
{
    /// <summary>
    /// Form fields and texts XinNengYuan uses. The plate, document number and line number are the
    /// weighing fields an order is copied into (car_number, memo11, memo12: MesOrderEntity.CopyTo,
    /// XnyExt.ToMesWeight); the two button texts are not shown in the code (hidden strings).
    /// </summary>
    public static class Wlst
    {
        public const string 车牌号码 = nameof(weight_informationEntity.car_number);
        public const string 排单单号 = nameof(weight_informationEntity.memo11);
        public const string 排单行号 = nameof(weight_informationEntity.memo12);
        public static readonly string 接单 = az.sf(0);
        public static readonly string 多次过磅 = az.sf(0);
    }

    /// <summary>
    /// Weighing fields XinNengYuan saves: the order's task id goes to order_serial (which AfterSaved
    /// reads back as the task id) and the multi-weigh state to memo21 (compared with
    /// MultiWeighState there).
    /// </summary>
    public static class Wmstn
    {
        public const string 任务ID = nameof(weight_informationEntity.order_serial);
        public const string 过磅状态 = nameof(weight_informationEntity.memo21);
    }

    /// <summary>
    /// data_status of a weighing record: a complete (two-weigh) ticket is this build's weighed
    /// record '1', a tare-only ticket one weighed once '0' (DataState).
    /// </summary>
    public static class DataStatus
    {
        public const string 完整磅单 = DataState.weighed;
        public const string 皮重磅单 = DataState.undone;
    }

    /// <summary>
    /// MES order spctype values (the code's comments name them: 混批, 多次过磅, as BeforeSavingInProcess
    /// compares spctype with them).
    /// </summary>
    public static class MesSpcTypeEntity
    {
        public const string MOSPCTYPE_MIX = "混批";
        public const string MOSPCTYPE_MULTI = "多次过磅";
    }

    /// <summary>
    /// MES order type values; the code does not show the text (hidden string), as
    /// MesOrderEntity.TypeText reads its codes from the hidden-string table.
    /// </summary>
    public static class TaskType
    {
        public static readonly string 生产任务单 = az.sf(0);
    }
}
