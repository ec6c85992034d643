/*
 * Builds the WbData upload payload from a stored weighing record. It copies identifiers, times and
 * memo fields and scales the three weights. For a null record it returns null. If the conversion
 * throws, it logs the error together with the serialized record and also returns null.
 */
using System;
using Weighing;
using Weighing.Entity;

namespace Customize.seltelio
{

    public static class Ext
{
        public static WbData ToWbData(this weight_informationEntity wi)
        {
            WbData data = null;

            try
            {
                if (wi != null)
                {
                    // Only an exact, case-sensitive unit of KG scales by 0.001, so 12500 becomes
                    // 12.5; any other unit leaves the weights as stored.
                    var k = wi.unit1 == @"KG" ? 0.001f : 1f;
                    // to 单位是t，原单位是kg
                    data = new WbData
                    {
                        recordID = wi.serial_number,
                        recordDate = wi.weighing_time,
                        recordTime = wi.weighing_time,
                        vehicleNo = wi.car_number,
                        icNo = wi.card_id,
                        inplantWeight = (float) (wi.first_weight_value ?? wi.gross_weight).Value*k,
                        outplantWeight = (float) (wi.second_weight_value ?? wi.tare_weight).Value*k,
                        garbageNetWeight = (float) wi.net_weight.Value*k,
                        inplantTime = wi.first_weighing_time,
                        outplantTime = wi.second_weighing_time,
                        garbageType = wi.memo9,
                        sourceDistrictCode = wi.memo10,
                        sourceDistrict = wi.memo11,
                        sourceStreetCode = wi.memo12,
                        sourceStreet = wi.memo13,
                        transportCompanyCode = wi.memo14,
                        transportCompany = wi.memo15,
                        plantCode = wi.memo16,
                        plantName = wi.memo17,
                    };
                }
            }
            catch (Exception e)
            {
                // This runs when the first and gross weights, the second and tare weights, or the
                // net weight are both or all null, because .Value on an empty nullable throws.
                LogHelper.Customize(@"seltelio1.0：转换WbData异常，"+ e.Message + @"模型数据："+(wi!=null?JsonExt.SerializeObject(wi, false):null) );
            }

            return data;
        }
}
}
