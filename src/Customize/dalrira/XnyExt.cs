/*
 * Flattens a weighing ticket into the MesWeightDto sent to MES, mapping the ticket's generic memo
 * columns to named order fields.
 */
using Weighing.Entity;

namespace Customize.dalrira
{
    public static class XnyExt
    {
        /// <summary>
        /// 磅单对象转成mes基础数据结构体
        /// </summary>
        /// <param name="wi">磅单对象</param>
        /// <returns></returns>
        public static MesWeightDto ToMesWeight(this weight_informationEntity wi)
        {
            // A null ticket gives null rather than an empty DTO.
            MesWeightDto weightDto = null;
            if (wi != null)
            {
                weightDto = new MesWeightDto();
                // The ticket's serial number travels in memo1.
                weightDto.memo1 = wi.serial_number;
                weightDto.car_number = wi.car_number;
                weightDto.weighing_time = wi.weighing_time;
                // A missing net weight is sent as 0; e.g. a ticket with no net weight yet reports
                // 0.
                weightDto.net_weight = wi.net_weight ?? 0;
                weightDto.first_weighing_time = wi.first_weighing_time;
                weightDto.second_weighing_time = wi.second_weighing_time;
                weightDto.docNumber = wi.memo11;
                weightDto.stationId = wi.memo10;
                weightDto.docLineNumber = wi.memo12;
                weightDto.materialCode = wi.memo13;
                weightDto.barcodeNumber = wi.memo14;
                weightDto.type = wi.memo15;
                weightDto.unit1 = wi.unit1;
                weightDto.update_user = wi.update_user;
                weightDto.update_time = wi.update_time;
                weightDto.remarks = wi.remarks;
            }
            return weightDto;
        }
    }
}
