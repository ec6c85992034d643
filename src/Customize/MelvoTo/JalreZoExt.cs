using System.Collections.Generic;
using Customize.alnefen;
using Weighing.Entity;

namespace Customize.MelvoTo
{
    /// <summary>
    /// JalreZo's mappings between a delivery (提货单), the weighing form and the WMS upload.
    /// A delivery's id is its order number and material code joined by "_"; a weighing keeps them
    /// in order_serial and memo11, from which JalreZo rebuilds the id (UpdateDeliveryUsedStatus).
    /// </summary>
    public static class JalreZoExt
    {
        /// <summary>
        /// The delivery's values for the weighing form's fields.
        /// </summary>
        public static Dictionary<string, object> ToFieldDic(this DeliveryEntity dn)
        {
            var dic = new Dictionary<string, object>();
            if (dn != null)
            {
                dic[nameof(weight_informationEntity.car_number)] = dn.licensePlate;
                dic[nameof(weight_informationEntity.order_serial)] = dn.orderNumber;
                dic[nameof(weight_informationEntity.memo11)] = dn.materialCode;
                dic[nameof(weight_informationEntity.variety)] = dn.materialName;
                dic[nameof(weight_informationEntity.specification)] = dn.specification;
            }
            return dic;
        }

        /// <summary>
        /// Puts the delivery into a weighing record, in the fields ToFieldDic fills.
        /// </summary>
        public static void FillDeliveryInWeight(this DeliveryEntity dn, weight_informationEntity wi)
        {
            wi.car_number = dn.licensePlate;
            wi.order_serial = dn.orderNumber;
            wi.memo11 = dn.materialCode;
            wi.variety = dn.materialName;
            wi.specification = dn.specification;
        }

        /// <summary>
        /// The WMS upload body of a weighing record (the caller sets serialNumber and carImage).
        /// </summary>
        public static YpWeight ToYpWeight(this weight_informationEntity wi)
        {
            return new YpWeight
            {
                carNumber = wi.car_number,
                poundType = wi.pound_type,
                serialNumber = wi.serial_number,
                customerName = wi.driver,
                productName = wi.variety,
                specification = wi.specification,
                totalWeight = wi.gross_weight,
                tareWeight = wi.tare_weight,
                netWeight = wi.net_weight,
                firstTimeWeight = wi.first_weight_value,
                secondTimeWeight = wi.second_weight_value,
                orderNumber = wi.order_serial,
            };
        }
    }
}
