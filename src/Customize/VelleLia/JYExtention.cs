/*
 * Extension methods that turn weighing records and vehicle or yield info into the shapes used
 * elsewhere: direction text, dictionaries keyed by column names such as Field1 and PreSetN, and a
 * VehicleBang record. Each conversion catches exceptions, logs them, and returns null rather than
 * throwing. The first-weigh and VehicleBang conversions only produce a result when data_status is
 * "毛重", so any other status yields null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weighing;
using Weighing.Entity;
using Customize.zenvovel;
using VehicleInfo = Customize.zenvovel.VehicleInfo;

namespace Customize.VelleLia
{


    public static class JYExtention
    {
        /// <summary>
        /// Any direction other than Entry or Exit yields an empty string.
        /// </summary>
        public static string ToText(this InOutDirection direction)
        {
            string r = string.Empty;
            switch (direction)
            {
                case InOutDirection.Entry:
                    r = "in";
                    break;
                case InOutDirection.Exit:
                    r = "out";
                    break;
            }
            return r;
        }



        /// <summary>
        /// 首次称重数据
        /// </summary>
        /// <param name="wi"></param>
        /// <returns></returns>
        public static Dictionary<string, object> ToFirstWeighFieldDic(this weight_informationEntity wi)
        {
            // Stays null for a null record, a status other than "毛重", or an exception, so callers
            // must null-check the result.
            Dictionary<string, object> dic = null;
            try
            {
                if (wi?.data_status == "毛重")
                {
                    dic = new Dictionary<string, object>();
                    // The ?.ToString() calls give null for unset values, and the filter below then
                    // drops those keys, so callers only overwrite fields that carry data.
                    dic["PreSet11"] = wi.capacity?.ToString();
                    dic["PreSet10"] = wi.coefficient?.ToString();
                    dic["Field1"] = wi.order_serial;
                    dic["PreSet9"] = wi.gross_weight_time;

                    //过滤空值
                    dic = dic.Where(kv => !string.IsNullOrEmpty(kv.Value?.ToString())).ToDictionary(kv => kv.Key, kv => kv.Value);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("=》ToFirstWeighFieldDic异常：" + ex.Message);
            }
            return dic;
        }

        public static Dictionary<string, object> ToFieldDic(this VehicleInfo vehicle)
        {
            Dictionary<string, object> dic = null;
            try
            {
                if (vehicle != null)
                {
                    // Keys whose value is null or empty are filtered out below; for example, a
                    // vehicle with rz "" and old_yield_time null yields a dictionary without
                    // PreSet10 and PreSet9.
                    dic = new Dictionary<string, object>();
                    dic["Field1"] = vehicle.vehicleid;
                    dic["PreSet11"] = vehicle.old_yield_num;
                    dic["PreSet10"] = vehicle.rz;
                    dic["Field1"] = vehicle.old_yieldid;
                    dic["PreSet9"] = vehicle.old_yield_time;

                    //过滤空值
                    dic = dic.Where(kv => !string.IsNullOrEmpty(kv.Value?.ToString())).ToDictionary(kv => kv.Key, kv => kv.Value);
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("=》ToFieldDic异常：" + e.Message);
            }
            return dic;
        }



        public static Dictionary<string, object> ToFieldDic(this YieldInfo y)
        {
            Dictionary<string, object> dic = null;
            try
            {
                if (y != null)
                {
                    // Unlike the other two dictionary conversions, there is no empty-value filter
                    // here, so null members are kept as keys with null values.
                    dic = new Dictionary<string, object>();
                    dic["PreSet7"] = y.num_bulk;
                    dic["Field1"] = y.yieldid;
                    dic["PreSet9"] = y.arrangeid;
                    dic["PreSet4"] = y.part;
                    dic["PreSet5"] = y.num_f_sd;
                    dic["PreSet3"] = y.weight;
                    dic["PreSet3"] = y.engineering;
                    dic["PreSet3"] = y.pouring_place;
                    dic["PreSet11"] = y.strength;
                    dic["PreSet11"] = y.tld;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("YieldInfo=》ToFieldDic异常：" + e.Message);
            }
            return dic;
        }

        public static VehicleBang ToVehicleBang(this weight_informationEntity wi)
        {
            VehicleBang vb = null;
            try
            {
                // A null record or null status makes the comparison false and the method returns
                // null.
                if (wi?.data_status?.ToLower() == "毛重")
                {
                    // Interpolated fields turn a null number into "" while ?.ToString() keeps
                    // null; with tare_weight and deduction_weight both null, tare_kg is "" but
                    // tare_kg_sd is null.
                    vb = new VehicleBang()
                    {
                        recordid = wi.serial_number,
                        plate = wi.car_number,
                        vehicleid = wi.vin_number,
                        part = wi.memo7,

                        tare_kg_sd = wi.deduction_weight?.ToString(),
                        tare_kg = $"{wi.tare_weight}",
                        tare_time = wi.tare_weight_time,
                        gw_kg = $"{wi.gross_weight}",
                        gw_time = wi.gross_weight_time,
                        num_net = $"{wi.actual_weight}",
                        num_bulk = $"{wi.coefficient}",
                        num_f_sd = wi.memo8,
                        weight = wi.memo9,
                        num_f = $"{wi.capacity}",

                        deviation_tare = wi.memo15,
                        deviation_weight = wi.memo16,
                        deviation_num_f = wi.memo17,

                        wcl_tare = wi.memo18,
                        wcl_weight = wi.memo19,
                        wcl_f = wi.memo20,

                        bz = wi.remarks,
                        inputman = wi.gross_weighman,

                        yieldid = wi.order_serial,
                        arrangeid = wi.memo6,
                        old_yieldid = wi.memo4,
                        old_yield_num = wi.memo2,
                        old_yield_time = wi.memo5,
                        rz = wi.memo3,
                    };
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("=》ToVehicleBang异常：" + e.Message);
            }
            return vb;
        }
    }
}
