using System.Collections.Generic;
using Customize.美的泰国;
using Weighing.Entity;

namespace Customize.DalberaThai
{
    /// <summary>
    /// DalberaThai's mappings: a picked delivery onto the weighing form, a weighing record onto
    /// the upload body.
    /// </summary>
    public static class DalberaExt
    {
        /// <summary>
        /// The delivery's values by its own field names, for IMain.SetFieldText.
        /// </summary>
        public static Dictionary<string, object> ToDictionary(this DeliveryModel delivery)
        {
            var values = new Dictionary<string, object>();
            values[nameof(delivery.orgId)] = delivery.orgId;
            values[nameof(delivery.barcodeNumber)] = delivery.barcodeNumber;
            values[nameof(delivery.plateNumber)] = delivery.plateNumber;
            values[nameof(delivery.supplierCode)] = delivery.supplierCode;
            values[nameof(delivery.supplierName)] = delivery.supplierName;
            values[nameof(delivery.itemCode)] = delivery.itemCode;
            values[nameof(delivery.itemName)] = delivery.itemName;
            values[nameof(delivery.deliveryQty)] = delivery.deliveryQty;
            values[nameof(delivery.uom)] = delivery.uom;
            values[nameof(delivery.driverName)] = delivery.driverName;
            values[nameof(delivery.contactPhoneNumber)] = delivery.contactPhoneNumber;
            values[nameof(delivery.driverIdNumber)] = delivery.driverIdNumber;
            return values;
        }

        /// <summary>
        /// The upload body of a weighing record: fbillNumber is the record's serial number (the
        /// upload state is set by it), deliveryBarcode its order number; a missing weight is 0.
        /// </summary>
        public static DalberaWeight ToDalberaWeight(this weight_informationEntity wi)
        {
            return new DalberaWeight
            {
                fbillNumber = wi.serial_number,
                deliveryBarcode = wi.order_serial,
                truckNum = wi.car_number,
                grossWeight = wi.gross_weight ?? 0,
                tare = wi.tare_weight ?? 0,
                netWeight = wi.net_weight ?? 0,
                grossWeightTime = wi.gross_weight_time ?? string.Empty,
                tareTime = wi.tare_weight_time ?? string.Empty,
                weighstatus = wi.data_status,
                forwardingUnit = wi.consigner ?? string.Empty,
                receivingUnit = wi.consignee ?? string.Empty,
                nameOfGoods = wi.variety ?? string.Empty,
            };
        }
    }
}
