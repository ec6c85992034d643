using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Weighing
{
    public static class DataTableExtensions
    {
        /// <summary>The table's rows as dictionaries of column name to value (DBNull as null).</summary>
        public static List<Dictionary<string, object>> ToDictionaryList(this DataTable table)
        {
            return table.Rows.Cast<DataRow>()
                .Select(r => table.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => r[c] == DBNull.Value ? null : r[c]))
                .ToList();
        }
    }
}
