using System;
using System.Collections.Generic;
using Weighing;
using Weighing.Entity;

namespace Customize.德高
{
    /// <summary>
    /// Weighing fields IxriLix reads: the plate (car_number).
    /// </summary>
    public static class FieldKeys
    {
        public const string Plate = nameof(weight_informationEntity.car_number);
    }

    /// <summary>
    /// Field_1 is the form field that holds the booked order number (memo1: ReUploadAll sends it as
    /// ResNumber and UploadResult matches it to the order's Field3). AppId is the name of the
    /// request header that carries the app id; that text is not shown in the code (hidden string).
    /// </summary>
    public static class FormKeys
    {
        public const string Field_1 = nameof(weight_informationEntity.memo1);
        public static readonly string AppId = az.sf(0);
    }

    /// <summary>
    /// The first and second weighing of a record (weight and time), as ReUploadAll splits them
    /// into gross and tare by the booking's direction.
    /// </summary>
    public class SplitWeight
    {
        public decimal? FirstWeight { get; set; }
        public string FirstTime { get; set; }
        public decimal? SecondWeight { get; set; }
        public string SecondTime { get; set; }
    }

    /// <summary>
    /// Copies between a booked order (DGOrder), its preset record (PresetInfo15: Field1 the plate
    /// GetOrders matches, Field3 the order number it is keyed by, Field8 the booking type that
    /// sets the direction, Field14 the time it was stored, which Validate and Cache_Clear read) and
    /// the weighing fields that ReUploadAll reads back (car_number, memo1, memo7).
    /// </summary>
    public static class DGExtensions
    {
        public static void Copy(this DGOrder order, PresetInfo15Entity ent)
        {
            ent.Field1 = order.TruckNumber;
            ent.Field3 = order.ResNumber;
            ent.Field8 = order.BizType;
            ent.Field14 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public static Dictionary<string, object> Copy(this PresetInfo15Entity order)
        {
            return new Dictionary<string, object>
            {
                [FieldKeys.Plate] = order.Field1,
                [FormKeys.Field_1] = order.Field3,
                [nameof(weight_informationEntity.memo7)] = order.Field8
            };
        }

        public static SplitWeight SplitWeights(this weight_informationEntity wi)
        {
            return new SplitWeight
            {
                FirstWeight = wi.first_weight_value,
                FirstTime = wi.first_weighing_time,
                SecondWeight = wi.second_weight_value,
                SecondTime = wi.second_weighing_time
            };
        }
    }
}
