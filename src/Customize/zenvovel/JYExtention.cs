/*
 * Maps weighing-side data into the field names of the 建友 interface. Each converter returns null
 * when its input is null or, for weighing records, when the status is not CarState.泥头车出场.
 * Exceptions are logged rather than thrown. Two converters drop blank values and the others keep
 * every key.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Weighing;
using Weighing.Entity;

namespace Customize.zenvovel
{
    /// <summary>建友扩展类</summary>
    public static class JYExtention
    {
        /// <summary>地磅方向转文字</summary>
        /// <param name="direction"></param>
        /// <returns></returns>
        public static string ToText(this InOutDirection direction)
        {
            // Any direction other than Entry or Exit returns an empty string.
            string text = string.Empty;
            switch (direction)
            {
                case InOutDirection.Entry: text = "进厂"; break;
                case InOutDirection.Exit: text = "出厂"; break;
            }
            return text;
        }

        /// <summary>转为建友的一次称重上传实体</summary>
        /// <param name="wi"></param>
        /// <returns></returns>
        public static Dictionary<string, object> ToFirstWeighFieldDic(this weight_informationEntity wi)
        {
            Dictionary<string, object> jy = null;
            try
            {
                // The null-conditional makes a null record fail this test, so the result stays
                // null. The status is compared as stored, with no change of case.
                if (wi?.data_status == CarState.泥头车出场)
                {
                    jy = new Dictionary<string, object>();
                    jy["num_bulk"] = wi.capacity?.ToString();
                    jy["rz"] = wi.coefficient?.ToString();
                    jy["arrangeid"] = wi.order_serial;
                    jy["tld"] = wi.gross_weight_time;
                    // Drops entries whose value is null or whitespace once turned into a string.
                    // For example, a null capacity removes num_bulk, so callers must expect some
                    // keys to be missing.
                    jy = jy.Where(p => !string.IsNullOrWhiteSpace(p.Value?.ToString())).ToDictionary(p => p.Key, p => p.Value);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("转为建友的一次称重上传实体: " + ex.Message);
            }
            return jy;
        }

        /// <summary>转为建友的一次称重上传实体</summary>
        /// <param name="vehicle"></param>
        /// <returns></returns>
        public static Dictionary<string, object> ToFieldDic(this VehicleInfo vehicle)
        {
            // Produces the same num_bulk, rz, arrangeid and tld keys as ToFirstWeighFieldDic, but
            // takes them from the vehicle's earlier yield data and adds vehicleid.
            Dictionary<string, object> jy = null;
            try
            {
                if (vehicle != null)
                {
                    jy = new Dictionary<string, object>();
                    jy["vehicleid"] = vehicle.vehicleid;
                    jy["num_bulk"] = vehicle.old_yield_num;
                    jy["rz"] = vehicle.rz;
                    jy["arrangeid"] = vehicle.old_yieldid;
                    jy["tld"] = vehicle.old_yield_time;
                    // The same blank filter applies, so an empty rz string leaves no rz key in the
                    // result.
                    jy = jy.Where(p => !string.IsNullOrWhiteSpace(p.Value?.ToString())).ToDictionary(p => p.Key, p => p.Value);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("转为建友的一次称重上传实体: " + ex.Message);
            }
            return jy;
        }

        /// <summary>转为建友的开单参数</summary>
        /// <param name="y"></param>
        /// <returns></returns>
        public static Dictionary<string, object> ToFieldDic(this YieldInfo y)
        {
            Dictionary<string, object> jy = null;
            try
            {
                if (y != null)
                {
                    // Unlike the two converters above, no blank filter is applied, so all ten keys
                    // are present even when their values are null.
                    jy = new Dictionary<string, object>();
                    jy["num_bulk"] = y.num_bulk;
                    jy["yieldid"] = y.yieldid;
                    jy["arrangeid"] = y.arrangeid;
                    jy["part"] = y.part;
                    jy["num_f_sd"] = y.num_f_sd;
                    jy["weight"] = y.weight;
                    jy["engineering"] = y.engineering;
                    jy["pouring_place"] = y.pouring_place;
                    jy["strength"] = y.strength;
                    jy["tld"] = y.tld;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("转为建友的开单参数: " + ex.Message);
            }
            return jy;
        }

        /// <summary>转为过称推送实体</summary>
        /// <param name="wi"></param>
        /// <returns></returns>
        public static VehicleBang ToVehicleBang(this weight_informationEntity wi)
        {
            VehicleBang jyModel = null;
            try
            {
                // Here the status is lowercased before it is compared with CarState.泥头车出场, unlike
                // the exact comparison in ToFirstWeighFieldDic.
                if (wi?.data_status?.ToLower() == CarState.泥头车出场)
                {
                    jyModel = new VehicleBang()
                    {
                        recordid = wi.serial_number,
                        plate = wi.car_number,
                        vehicleid = wi.vin_number,
                        part = wi.memo7,
                        tare_kg_sd = wi.deduction_weight?.ToString(),
                        tare_kg = wi.tare_weight.ToString(),
                        tare_time = wi.tare_weight_time,
                        gw_kg = wi.gross_weight.ToString(),
                        gw_time = wi.gross_weight_time,
                        num_net = wi.actual_weight.ToString(),
                        num_bulk = wi.coefficient.ToString(),
                        num_f_sd = wi.memo8,
                        weight = wi.memo9,
                        num_f = wi.capacity.ToString(),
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
            catch (Exception ex)
            {
                LogHelper.Error("转为过称推送实体: " + ex.Message);
            }
            return jyModel;
        }
    }
}
