using FreeSql;
using System;
using System.Data;

namespace SydaDor.BLL
{
    /// <summary>
    /// 计重记录专用
    /// </summary>
    public class Bus_WeightBLL : DataDB<SydaDor.Entity.Bus_Weight>
    {
        /// <summary>
        /// 流水号前缀
        /// </summary>
        readonly string car = "B";
        /// <summary>
        /// 单例构造函数
        /// </summary>
        public static Bus_WeightBLL Instance => Instance<Bus_WeightBLL>.Create();

        /// <summary>
        /// 取当天已经过过地磅的最大编号
        /// </summary>
        public string GetNewNumber()
        {
            // The ticket number is the current date as yy-MM-dd followed by a running counter for
            // that day.
            string number = string.Empty;
            string sql =
                $@"SELECT Max(Serial) as Serial,tGuid FROM Bus_Weight  Where  Printed=1 and Serial like '{car}{DateTime.Now.ToString("yy-MM-dd")}%'";

            // SQL Server takes the TOP form of the query instead of the Max() form.
            if (GetConnString().DbType == Common.DatabaseType.SqlServer)
            {
                sql =
                $@"select top 1  Serial,tGuid from Bus_Weight   Where  Printed=1 and Serial like '{car}{ DateTime.Now.ToString("yy-MM-dd")}%' order by Serial desc";
            }
            // The loop relies on the first cell of the first row holding a serial, or holding
            // DBNull when no ticket has been printed today.
            DataTable dt = Select.WithSql(sql).ToDataTable("Serial");
            if (dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value)
            {
                // The five characters after the prefix and date are read as the counter. For example, a
                // counter of 00041 yields yy-MM-dd00042, padded back to five digits.
                number = DateTime.Now.ToString("yy-MM-dd") +
                (Convert.ToInt32(dt.Rows[0][0].ToString().Substring(car.Length + 8, 5)) + 1).ToString("D5");
            }
            else
            {
                // If no printed ticket exists for today, the counter starts at 1.
                number = DateTime.Now.ToString("yy-MM-dd") + 1.ToString("D5");
            }
            return number;
        }

    }
}
