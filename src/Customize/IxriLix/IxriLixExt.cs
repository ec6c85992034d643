using Customize.德高;
using Weighing.Entity;

namespace Customize.IxriLix
{
    /// <summary>
    /// IxriLix's mapping of a booking onto its local store (PresetInfo15).
    /// </summary>
    public static class IxriLixExt
    {
        /// <summary>
        /// Puts the booking into the preset row in the slots IxriLix reads back: Field1 the
        /// booking Id (a delete matches it), Field2 its data type (订单类型), Field3 the booking
        /// number (the key), Field8 the business type (the pound type and the weights' order),
        /// Field9 the plate (GetMatchModel), Field10 the supplier (供方名称), Field14 the material
        /// (物料名称).
        /// </summary>
        public static void PutValues(this PresetInfo15Entity ent, DGOrder order)
        {
            ent.Field1 = order.Id;
            ent.Field2 = order.DataType;
            ent.Field3 = order.ResNumber;
            ent.Field8 = order.BizType;
            ent.Field9 = order.TruckNumber;
            ent.Field10 = order.CompanyName;
            ent.Field14 = order.ItemName;
        }
    }
}
