/*
 * Copies the fields of a MesOrderEntity into two shapes: a string-keyed dictionary and an existing
 * weight_informationEntity record. Both extension methods read the same thirteen order fields. A
 * null order yields an empty dictionary, and a null order or null weight leaves the record
 * unchanged.
 */
using System.Collections.Generic;
using Customize.dalrira;
using Weighing.Entity;

internal static class MesOrderEntityExtensions
{
    public static Dictionary<string, object> ToDictionary(this MesOrderEntity order)
    {
        Dictionary<string, object> values = new Dictionary<string, object>();
        // A null order gives an empty dictionary rather than null, so callers can enumerate the
        // result without a null check.
        if (order != null)
        {
            values[ay.va(521871748)] = order.consignee;
            values[ay.va(521921730)] = order.consigner;
            values[ay.va(521872970)] = order.materialName;
            values[ay.va(521883654)] = order.memo1;
            values[ay.va(521883794)] = order.stationid;
            values[ay.va(521883791)] = order.docNumber;
            values[ay.va(521883836)] = order.docLineNumber;
            values[ay.va(521883817)] = order.materialCode;
            values[ay.va(521883814)] = order.barcodeNumber;
            values[ay.va(521883859)] = order.type;
            values[ay.va(521883901)] = order.spctype;
            values[ay.va(521883882)] = order.batchNo;
            values[ay.va(521883126)] = order.uom;
        }
        return values;
    }

    public static void CopyTo(this MesOrderEntity order, weight_informationEntity weight)
    {
        // Both arguments must be non-null; otherwise the call does nothing and no field of weight
        // changes.
        if (order != null && weight != null)
        {
            weight.consignee = order.consignee;
            weight.consigner = order.consigner;
            // materialName goes into variety and the remaining order values go into numbered memo
            // slots; this method never sets memo16.
            weight.variety = order.materialName;
            weight.memo1 = order.memo1;
            weight.memo10 = order.stationid;
            weight.memo11 = order.docNumber;
            weight.memo12 = order.docLineNumber;
            weight.memo13 = order.materialCode;
            weight.memo14 = order.barcodeNumber;
            weight.memo15 = order.type;
            weight.memo17 = order.spctype;
            weight.memo18 = order.batchNo;
            weight.memo19 = order.uom;
            // order_serial combines docNumber and docLineNumber with the + operator and puts no
            // separator between them.
            weight.order_serial = order.docNumber + order.docLineNumber;
        }
    }
}
