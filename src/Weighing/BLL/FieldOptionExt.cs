/*
 * Turns a field option's DropDownList text into choices. A '|'-separated list is split as it
 * stands, while a "column/table" pair is answered by a database query for that column's distinct
 * non-empty values. Any failure is logged and yields an empty array, as does a null entity or
 * blank text.
 */
using System;
using System.Linq;
using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// 字段选项扩展类
    /// </summary>
    public static class FieldOptionExt
    {
        public static string[] GetDropDownList(this FieldOptionEntity entity)
        {
            string[] items = new string[] { };
            var list = entity?.DropDownList ?? string.Empty;
            if (!string.IsNullOrWhiteSpace(list))
            {
                try
                {
                    // '|' is tested first, so text holding both separators is split, and empty
                    // items are kept: "a||b" gives three items.
                    if (list.Contains('|'))
                    {
                        items = list.Split('|');
                    }
                    else if (list.Contains('/'))
                    {
                        // Blank parts and "None" are dropped, so "None/code/goods" leaves code and
                        // goods; a query runs only when exactly two parts remain.
                        var query = list.Split('/').Where(x => !string.IsNullOrWhiteSpace(x) && !"None".Equals(x, StringComparison.OrdinalIgnoreCase));
                        if (query != null && query.Count() == 2)
                        {
                            var column = QuoteIdentifier(query.FirstOrDefault());
                            var table = QuoteIdentifier(query.LastOrDefault()); // table
                            string sql = $"select distinct ifnull({column},'') as {column} from {table} where {column} <> ''";
                            items = weight_informationBLL.Instance.Dapper.Query<string>(sql).ToArray();
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("获取下拉选项" + list + "发生异常:" + ex.Message);
                }
            }
            return items.ToArray();
        }

        private static string QuoteIdentifier(string name)
        {
            // Wraps each dot-separated part in backquotes and doubles any backquote inside it, so
            // db.goods becomes a quoted database part joined by a dot to a quoted table part.
            return string.Join(".", name.Split('.').Select(p => "`" + p.Trim().Trim('`').Replace("`", "``") + "`"));
        }
    }
}
