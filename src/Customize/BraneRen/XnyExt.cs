/*
 * Converts a weighing record into a MesWeightDto, copying its times, weights and order memos under
 * the DTO's own names; a null record gives null.
 */
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using Customize.dalrira;

namespace Customize.BraneRen
{
    public static class XnyExt
    {
        public static MesWeightDto ToMesWeight(this weight_informationEntity wi)
        {
            MesWeightDto result = null;
            if (wi != null)
            {
                result = new MesWeightDto();
                // The serial number is carried in memo1 of the DTO.
                result.memo1 = wi.serial_number;
                result.car_number = wi.car_number;
                result.weighing_time = wi.weighing_time;
                // A missing net weight becomes 0.
                result.net_weight = wi.net_weight ?? 0;
                result.first_weighing_time = wi.first_weighing_time;
                result.second_weighing_time = wi.second_weighing_time;
                // The memo fields map as memo11 to docNumber, memo10 to stationId, memo12 to
                // docLineNumber, memo13 to materialCode, memo14 to barcodeNumber and memo15 to
                // type.
                result.docNumber = wi.memo11;
                result.stationId = wi.memo10;
                result.docLineNumber = wi.memo12;
                result.materialCode = wi.memo13;
                result.barcodeNumber = wi.memo14;
                result.type = wi.memo15;
                result.unit1 = wi.unit1;
                result.update_user = wi.update_user;
                result.update_time = wi.update_time;
                result.remarks = wi.remarks;
            }
            return result;
        }
    }
}
