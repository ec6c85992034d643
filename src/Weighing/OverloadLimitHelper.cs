/*
 * Decides whether a vehicle is overloaded by comparing its net weight with a reference weight
 * looked up by plate in a third-party table. The check allows the configured percentage above that
 * reference.
 */
using Dapper;
using HslCommunication;
using System;
using System.Data;
using System.Data.SqlClient;
namespace Weighing {
    public class OverloadLimitHelper {
        private static readonly SysOptions option;
        static OverloadLimitHelper() {
            option = SysOptions.Instance;
        }
        public OverloadLimitHelper() {
        }
        /// <summary>
        /// 获取是否超载 
        /// </summary>
        /// <param name="carNumber">车牌号</param>
        /// <param name="netWeight">净重</param>
        /// <returns></returns>
        public static bool IsOverload(string carNumber, decimal netWeight) {
            try {
                decimal tare = OverloadTare(carNumber);
                // For example, a reference of 30 with a 10 percent limit gives 33, so 33.5 counts
                // as overloaded and 33 does not. A reference of 0 or less, as from a blank
                // database address or no matching row, never reports an overload.
                if (tare > 0) {
                    decimal maxQuanlity = tare * (1 + option.OverloadLimitPercent.ToDecimal() / 100);
                    return netWeight > maxQuanlity; //true 超载，反之不超载
                }
            } catch (Exception ex) {
                LogHelper.Error("超载检测识别出错：" + ex.ToString());
            }
            return false;
        }
        private static decimal OverloadTare(string carNumber) {
            decimal weight;
            weight = default(decimal);
            if (option.OverloadLimitDbIp.IsEmpty()) {
                LogHelper.Error("超载检测：第三方数据库IP地址为空");
                return weight;
            }
            string sql = "select NetWeight,* from CUST_PZSQL where Plate='{0}'";
            // Single quotes in the plate are doubled before it is passed for '{0}'; a null plate
            // becomes empty.
            DataTable dt = Weighing.BLL.ThirdPartyBLL.Instance.GetDataTable(sql, (carNumber ?? string.Empty).Replace("'", "''"));
            if (dt.Rows.Count > 0) {
                weight = Utils.StrToDecimal(dt.Rows[0]["NetWeight"].ToString(), 0);
            }
            return weight;
        }
    }
}
