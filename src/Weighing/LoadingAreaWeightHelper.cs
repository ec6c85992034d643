/*
 * Flags an overload by comparing a vehicle's weight from this software with a reading fetched from
 * a third-party SQL Server scale table. IsOverload calls GetCheckWeight, which queries that table
 * by plate number, reads the first row and returns either its maozhong or its pizhong figure
 * depending on whether two timestamps match. Any exception, a missing database address or a zero
 * reading yields false, so a failed lookup never reports an overload.
 */
using System;
using System.Data;
using Weighing.BLL;

namespace Weighing
{
    public class LoadingAreaWeightHelper
    {
        private static readonly SysOptions _options;
        static LoadingAreaWeightHelper()
        {
            _options = SysOptions.Instance;
        }

        /// <summary>
        /// 车辆超载（以称重软件的计重为基准）
        /// </summary>
        /// <param name="carNumber"></param>
        /// <param name="weight">计重过车重量</param>
        /// <param name="outCheckWeight">从第三方数据库查询的计重结果</param>
        /// <returns></returns>
        public static bool IsOverload(string carNumber, decimal weight, out decimal outCheckWeight)
        {
            outCheckWeight = default(decimal);
            try
            {
                var value = GetCheckWeight(carNumber);
                outCheckWeight = value;
                // A zero reading stands for no row, no database address or an unparsable value,
                // and is treated as having nothing to compare against.
                if (value == default(decimal))
                    return false;
                // The difference is absolute, so a lighter reading counts as well. For example,
                // weight 30.5 against a reading of 30.0 with a range of 0.3 gives 0.5, which
                // exceeds the range and returns true.
                return Math.Abs(weight - value) > _options.LoadingAreaWeightRange;
            }
            catch (Exception ex)
            {
                LogHelper.Error("读取装车区域计重失败", ex);
            }
            return false;
        }
        /// <summary>
        /// 获取计重值。通过第三方SQLSERVER数据库连接
        /// </summary>
        /// <param name="CarNumber"></param>
        /// <returns></returns>
        private static decimal GetCheckWeight(string CarNumber)
        {
            // With no database address configured, the method logs and returns 0, which IsOverload
            // reads as not overloaded.
            if (_options.OverloadLimitDbIp.IsEmpty())
            {
                LogHelper.Error("第三方数据库连接地址无效");
                // With no database address the result is 0, which counts as not overloaded.
                return default(decimal);
            }
            decimal ret = default(decimal);
            // Single quotes are doubled because the plate number is concatenated straight into the
            // SQL text below.
            var carNumber = CarNumber?.Replace("'", "''");
            // The outer select only needs one finished record for the plate, and each of its four
            // columns is an uncorrelated subquery, so every row it returns is identical. maozhong
            // and pizhong are the ScaleWeight of the newest record still open on each of the two
            // weighing stages, minstarttime is the newest start among records open on both stages,
            // and mintime is the newest finished time.
            string sqlStr = @"select top 1 (select top 1 ScaleWeight from tbScaleData where 车号='" + carNumber + "' and 毛重开始时间 is not null and 毛重时间 is null order by 毛重开始时间 desc) as  maozhong,(select top 1 ScaleWeight from tbScaleData where 车号='" + carNumber + "' and 皮重开始时间 is not null and 皮重时间 is null order by 皮重开始时间 desc) as pizhong,(select top 1 minstarttime from(select 毛重开始时间 as minstarttime from tbScaleData where 车号='" + carNumber + "' and  毛重开始时间 is not null and 毛重时间 is null and 皮重开始时间 is not null and 皮重时间 is null union all select 皮重开始时间 as minstarttime from tbScaleData where 车号='" + carNumber + "' and  毛重开始时间 is not null and 毛重时间 is null and 皮重开始时间 is not null and 皮重时间 is null) n order by minstarttime desc) as minstarttime,(select top 1 mintime from (select 毛重时间 as mintime from tbScaleData where 车号='" + carNumber + "' and 毛重时间 is not null union all select 皮重时间 as mintime from tbScaleData where 车号='" + carNumber + "' and 毛重时间 is not null and 皮重时间 is not null) n order by mintime desc) as mintime from tbScaleData where 车号='" + carNumber + "'  and 毛重时间  is not null";
            DataTable dt = ThirdPartyBLL.Instance.GetDataTable(sqlStr);
            if (dt.Rows.Count > 0)
            {
                // DBNull converts to an empty string, so a missing column fails to parse and
                // leaves 0 or DateTime.MinValue.
                decimal.TryParse(dt.Rows[0]["maozhong"].ToString(), out decimal maozhong);
                decimal.TryParse(dt.Rows[0]["pizhong"].ToString(), out decimal pizhong);
                DateTime.TryParse(dt.Rows[0]["minstarttime"].ToString(), out DateTime minstarttime);
                DateTime.TryParse(dt.Rows[0]["mintime"].ToString(), out DateTime mintime);
                // Matching timestamps select maozhong, and any mismatch selects pizhong. For
                // example, when both time columns are null they both parse to DateTime.MinValue,
                // compare equal, and maozhong is returned.
                if (minstarttime == mintime)
                {
                    ret = maozhong;
                    LogHelper.Trace($"minstarttime:{minstarttime}-mintime:{mintime}相等");
                }
                else
                {
                    ret = pizhong;
                    LogHelper.Trace($"minstarttime:{minstarttime}-mintime:{mintime}不相等");
                }
            }
            return ret;
        }
    }
}
