/*
 * Static conversion helpers with no shared state. They turn an amount string into Chinese
 * uppercase currency text, map DataTable and DataRow data onto objects by matching property and
 * column names through reflection, copy same-named properties, and pivot and unpivot tables. The
 * Get helpers and the ConvertType overloads turn unparsable input into zero, a default or null
 * instead of throwing. ToEntity and ConvertType<T> both rely on ConvertType(TypeCode, object),
 * which parses the string form of a value; ToEntity calls it only after a direct assignment
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Newtonsoft.Json;
using System.Linq;

namespace SydaDor.Common
{
    public class ConvertHelper
    {
        /// <summary>
        /// Reads the digits right to left and gives each one a digit character and a unit picked by
        /// its position from the right. Positions are 1 for 分, 2 for 角, 3 for the decimal point as
        /// 元, 4 for the ones digit with no unit, then 拾 佰 仟 万 and so on up to 16. A chain of
        /// replacements then collapses the zero runs. Input must be non-empty and parse as a
        /// double, or Substring or double.Parse throws.
        /// </summary>
        public static string MoneyToUpper(string LowerMoney)
        {
            bool IsNagetive = false;
            // A leading minus is removed and remembered, so only the magnitude is converted and 负
            // is added at the end.
            if (LowerMoney.Trim().Substring(0, 1) == "-")
            {
                LowerMoney = LowerMoney.Trim().Remove(0, 1);
                IsNagetive = true;  //Is negative
            }
            string strReturn = null;
            string strLower = null;
            string strUpart = null;
            string strUpper = null;
            int iUpart = 0;
            // Rounds to two places; the text can lose trailing zeros, e.g. 12.50 becomes "12.5",
            // which the padding below restores.
            LowerMoney = Math.Round(double.Parse(LowerMoney), 2).ToString();

            // Pads to two digits after the point: "12.5" gets "0" to become "12.50", and "12" gets
            // ".00". This keeps positions 1 and 2 on 分 and 角 and position 3 on the point.
            if (LowerMoney.IndexOf(".") > 0)
            {
                if (LowerMoney.IndexOf(".") == LowerMoney.Length - 2)
                {
                    LowerMoney += "0";
                }
            }
            else
            {
                LowerMoney += ".00";
            }
            strLower = LowerMoney;
            iUpart = 1;
            strUpper = string.Empty;
            // iUpart is the 1-based position counted from the right and picks the unit in the
            // second switch.
            for (; iUpart <= strLower.Length; iUpart++)
            {
                string strTemp = strLower.Substring(strLower.Length - iUpart, 1);
                switch (strTemp)
                {
                    case ".":
                        strUpart = "元";
                        break;
                    case "0":
                        strUpart = "零";
                        break;
                    case "1":
                        strUpart = "壹";
                        break;
                    case "2":
                        strUpart = "贰";
                        break;
                    case "3":
                        strUpart = "叁";
                        break;
                    case "4":
                        strUpart = "肆";
                        break;
                    case "5":
                        strUpart = "伍";
                        break;
                    case "6":
                        strUpart = "陆";
                        break;
                    case "7":
                        strUpart = "柒";
                        break;
                    case "8":
                        strUpart = "捌";
                        break;
                    case "9":
                        strUpart = "玖";
                        break;
                }
                // Positions 3 and 4 add no unit: 3 is the point, already mapped to 元, and 4 is the
                // ones digit. Positions above 16 add none either.
                switch (iUpart)
                {
                    case 1:
                        strUpart += "分";
                        break;
                    case 2:
                        strUpart += "角";
                        break;
                    case 3:
                        strUpart += "";
                        break;
                    case 4:
                        strUpart += "";
                        break;
                    case 5:
                        strUpart += "拾";
                        break;
                    case 6:
                        strUpart += "佰";
                        break;
                    case 7:
                        strUpart += "仟";
                        break;
                    case 8:
                        strUpart += "万";
                        break;
                    case 9:
                        strUpart += "拾";
                        break;
                    case 10:
                        strUpart += "佰";
                        break;
                    case 11:
                        strUpart += "仟";
                        break;
                    case 12:
                        strUpart += "亿";
                        break;
                    case 13:
                        strUpart += "拾";
                        break;
                    case 14:
                        strUpart += "佰";
                        break;
                    case 15:
                        strUpart += "仟";
                        break;
                    case 16:
                        strUpart += "万";
                        break;
                    default:
                        strUpart += "";
                        break;
                }
                strUpper = strUpart + strUpper;
            }
            // Worked example for "1005.20": the loop builds 壹仟零佰零拾伍元贰角零分. 零拾 and 零佰 become 零, 零零
            // collapses to 零, and 零分 becomes 整, giving 壹仟零伍元贰角整. The replacements depend on
            // running in this order, so moving one changes which zeros survive.
            string strTmp = strUpper;
            strTmp = strTmp.Replace("零拾", "零");
            strTmp = strTmp.Replace("零佰", "零");
            strTmp = strTmp.Replace("零仟", "零");
            strTmp = strTmp.Replace("零零零", "零");
            strTmp = strTmp.Replace("零零", "零");
            // A zero fraction ends the text with 整, while a zero 角 before a nonzero 分 keeps a
            // single 零.
            strTmp = strTmp.Replace("零角零分", "整");
            strTmp = strTmp.Replace("零分", "整");
            strTmp = strTmp.Replace("零角", "零");
            strTmp = strTmp.Replace("零亿零万零元", "亿元");
            strTmp = strTmp.Replace("亿零万零元", "亿元");
            strTmp = strTmp.Replace("零亿零万", "亿");
            strTmp = strTmp.Replace("零万零元", "万元");
            strTmp = strTmp.Replace("零亿", "亿");
            strTmp = strTmp.Replace("零万", "万");
            strTmp = strTmp.Replace("零元", "元");
            strTmp = strTmp.Replace("零零", "零");
            // Removes a leading unit or zero left by amounts under one yuan: "0.05" gives 零元零角伍分,
            // which the replacements turn into 元零伍分, and stripping 元 and then 零 leaves 伍分.
            if (strTmp.Substring(0, 1) == "元")
            {
                strTmp = strTmp.Substring(1, strTmp.Length - 1);
            }
            if (strTmp.Substring(0, 1) == "零")
            {
                strTmp = strTmp.Substring(1, strTmp.Length - 1);
            }
            if (strTmp.Substring(0, 1) == "角")
            {
                strTmp = strTmp.Substring(1, strTmp.Length - 1);
            }
            if (strTmp.Substring(0, 1) == "分")
            {
                strTmp = strTmp.Substring(1, strTmp.Length - 1);
            }
            // A zero amount gets here as a bare 整: "0" builds 零元零角零分, which becomes 元整 and then 整
            // once 元 is stripped, and is rewritten as 零元整.
            if (strTmp.Substring(0, 1) == "整")
            {
                strTmp = "零元整";
            }

            strReturn = strTmp;
            // Adds 负 for negative input, so "-3" gives 负叁元整.
            if (IsNagetive)
            {
                return "负" + strReturn;//Adding negative sign
            }
            return strReturn;
        }

        /// <summary>
        /// 复制相同属性
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="L"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public static L CopyProperties<T,L>(T t) where L : new()
        {
            // Creates a new L and sets each of its publicly writable properties from the readable
            // T property with the same case-sensitive name, through reflection. A null source, or
            // an L with no public instance properties, gives default(L), which is null for
            // reference types. A copied value must be assignable to the target property, or
            // SetValue throws.
            if (t == null)
            {
                return default(L);
            }

            PropertyInfo[] Tpropertys = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            PropertyInfo[] Lpropertys = typeof(L).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            if (Lpropertys.Length == 0)
            {
                return default(L);
            }
            L l = new L();
            foreach (var t1 in Lpropertys)
            {
                // GetSetMethod() with no arguments returns only a public setter, so properties
                // with a private setter or none are skipped; GetGetMethod() below does the same
                // for the source.
                if (t1.GetSetMethod() == null)
                { 
                    continue; 
                }

                foreach (var t2 in Tpropertys)
                {
                    if (t2.GetGetMethod() == null)
                    { 
                        continue; 
                    }

                    //属性名要相同
                    if (t1.Name == t2.Name)
                    {
                        object val = t2.GetValue(t,null);
                        t1.SetValue(l, val, null);
                    }
                }
            }
            return l;
        }
        
        /// <summary>
        /// 将一个DataRow转化为实体对象
        /// </summary>
        /// <typeparam name="T">实体类型</typeparam>
        /// <param name="drs">DataRow</param>
        /// <returns>实体集合</returns>
        public static List<T> ToList<T>(DataRow[] drs) where T : new()
        {
            // Maps each row to a new T by matching public instance property names to column names,
            // case-sensitively. A null array, or a T with no public instance properties, gives
            // null; an empty array gives an empty list. A cell that is null or DBNull leaves the
            // property at its default.
            if (drs == null)
            {
                return null;
            }
            PropertyInfo[] propertyInfos = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            if (propertyInfos.Length == 0)
            {
                return null;
            }

            List<T> list = new List<T>();
            foreach (DataRow row in drs) //循环集合
            {
                T t = new T();
                foreach (PropertyInfo pr in propertyInfos)//遍历相同属性，赋值给实体集合
                {
                    // Reads the columns from each row's own Table, so the array may mix rows from
                    // different tables.
                    foreach (DataColumn dc in row.Table.Columns)//遍历相同属性，赋值给实体集合
                    {
                        if (pr.Name == dc.ColumnName)
                        {
                            object value = row[dc.ColumnName];
                            if (value != null && value != DBNull.Value)
                            {
                                // A bool is set to true only when the cell boxes the int 1 or a
                                // bool true. A long 1 or the string "1" leaves the property false.
                                if (pr.PropertyType == typeof(bool))
                                {
                                    if (value.Equals(1) || value.Equals(true))
                                    {
                                        pr.SetValue(t, true, null);
                                    }
                                }
                                else
                                {
                                    // The cell is assigned as stored, so its type must fit the
                                    // property or SetValue throws.
                                    pr.SetValue(t, value, null);
                                }
                            }
                        }
                    }
                }
                list.Add(t);
            }
            return list;
        }


        /// <summary>
        /// 将一个DataTable转化为实体对象
        /// </summary>
        /// <typeparam name="T">实体类型</typeparam>
        /// <param name="dt">表数据</param>
        /// <returns>实体集合</returns>
        public static List<T> ToList<T>(DataTable dt) where T : new()
        {
            // Works like the DataRow[] overload over every row of dt, with an extra decimal rule.
            // A null dt, or a T with no public instance properties, gives null; a table with no
            // rows gives an empty list.
            if (dt == null)
            {
                return null;
            }
            PropertyInfo[] propertyInfos = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            if (propertyInfos.Length == 0)
            {
                return null;
            }

            List<T> list = new List<T>();
            foreach (DataRow row in dt.Rows) //循环集合
            {
                T t = new T();
                foreach (PropertyInfo pr in propertyInfos)//遍历相同属性，赋值给实体集合
                {
                    foreach (DataColumn dc in dt.Columns)//遍历相同属性，赋值给实体集合
                    {
                        if (pr.Name == dc.ColumnName)
                        {
                            object value = row[dc.ColumnName];
                            if (value != null && value != DBNull.Value)
                            {
                                if (pr.PropertyType == typeof(decimal))//解决：Computed字段、sql查询的计算字段，创建时数据类型不确定，默认返回类型为String
                                {
                                    decimal tryDecimal;
                                    // The TryParse result is not checked: an unparsable text
                                    // leaves tryDecimal at 0, so "abc" sets 0 while "12.50" sets
                                    // 12.50.
                                    decimal.TryParse(value.ToString(), out tryDecimal);
                                    pr.SetValue(t, tryDecimal, null);
                                }
                                else if (pr.PropertyType == typeof(bool))
                                {
                                    if (value.Equals(1) || value.Equals(true))
                                    {
                                        pr.SetValue(t, true, null);
                                    }
                                }
                                else
                                {
                                    pr.SetValue(t, value, null);
                                }
                            }
                        }
                    }
                }
                list.Add(t);
            }
            return list;
        }


        /// <summary>
        ///  将一个DataRow转化为实体对象
        /// </summary>
        /// <typeparam name="T">实体类型</typeparam>
        /// <param name="dr">表数据DataRow</param>
        /// <returns>实体对象</returns>
        public static T ToEntity<T>(DataRow dr) where T : new()
        {
            // Fills one T from dr, comparing property and column names in lower case so case is
            // ignored. A T with no public instance properties gives default(T). dr itself must not
            // be null, because its Table is read directly.
            PropertyInfo[] propertys = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            if (propertys.Length == 0)
            {
                return default(T);
            }
            T t = new T();
            foreach (PropertyInfo pr in propertys)
            {
                foreach (DataColumn dc in dr.Table.Columns)
                {
                    if (pr.Name.ToLower() == dc.ColumnName.ToLower())
                    {
                        object value = dr[dc.ColumnName];
                        if (value != null && value != DBNull.Value)
                        {
                            // Tries the cell as stored first; if SetValue throws, the catch parses
                            // the cell's string form into the property's type, so an int property
                            // can take a string cell "42". A cell ConvertType cannot parse comes
                            // back as null, and that null is what the catch passes to SetValue.
                            try
                            {
                                pr.SetValue(t, value, null);
                            }
                            catch 
                            {
                                object newValue = ConvertType(Type.GetTypeCode(pr.PropertyType),value);
                                pr.SetValue(t, newValue, null);
                            }
                        }
                    }
                }
            }
            return t;
        }


        /// <summary>
        ///  属性行转列
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dt">标准表格（每行可以有不同的列）</param>
        /// <param name="FixedColumn">固定列</param>
        /// <param name="displayMember">要转成行的列名</param>
        /// <param name="valueMember">要转成行列名对应的值</param>
        /// <returns></returns>
        public static List<T> ColumnToRow<T>(DataTable dt, List<string> FixedColumn, string displayMember, string valueMember) where T : class,new()
        {
            // Unpivots dt into objects: each source row yields one T per non-fixed column. For
            // example, columns Id, Jan, Feb with FixedColumn ["Id"], displayMember "Month",
            // valueMember "Qty" and a row (1, 10, 20) give {Id=1, Month="Jan", Qty=10} and {Id=1,
            // Month="Feb", Qty=20}.
            List<T> list = new List<T>();
            foreach (DataRow row in dt.Rows) //循环集合
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                Dictionary<string, object> rowDic = new Dictionary<string, object>();
                // Cells of fixed columns go to dic and are copied into every item from this row;
                // every other cell goes to rowDic and becomes one item.
                foreach (DataColumn dc in dt.Columns)
                {
                   if (FixedColumn.Contains(dc.ColumnName))
                   {
                       dic[dc.ColumnName] = row[dc.ColumnName];
                   }
                   else 
                   {
                       rowDic[dc.ColumnName] = row[dc.ColumnName];
                   }
                }
                foreach (var rtemp in rowDic)
                {
                    T t = new T();
                    // GetProperties() with no flags returns public instance and static properties.
                    // Names are matched case-sensitively, and a property that is neither a fixed
                    // column, displayMember nor valueMember keeps its default.
                    PropertyInfo[] propertyInfos = typeof(T).GetProperties();
                    for(int i=0;i<propertyInfos.Length;i++)
                    {
                        var pr = propertyInfos[i];
                        //判断是否是FixedColumn字段
                        if (dic.Keys.Contains(pr.Name))
                        {
                            KeyValuePair<string, object> fixColumn = dic.FirstOrDefault(e => e.Key == pr.Name);
                            // Cells are assigned as stored, so each property type must accept the
                            // cell's value.
                            pr.SetValue(t, fixColumn.Value, null);
                        }
                        else if (pr.Name == displayMember)
                        {
                            pr.SetValue(t, rtemp.Key, null);
                        }
                        else if (pr.Name == valueMember)
                        {
                            pr.SetValue(t, rtemp.Value, null);
                        }
                    }
                    list.Add(t);
                }
            }
            return list;
        }

        /// <summary>
        /// 属性行转列
        /// </summary>
        /// <param name="dt">标准表格（每行可以有不同的列）</param>
        /// <param name="FixedColumn">固定列</param>
        /// <param name="DisplayMember">要转成行的列名</param>
        /// <param name="ValueMember">要转成行列名对应的值</param>
        /// <returns></returns>
        public static DataTable ColumnToRow(DataTable dt,List<string> FixedColumn,string DisplayMember,string ValueMember)
        {
            // Performs the same unpivot as the generic overload, but into a new table whose
            // columns are the distinct FixedColumn names followed by DisplayMember and
            // ValueMember. Columns added by name alone get the string data type. DisplayMember and
            // ValueMember must differ from each other and from the fixed names, or Columns.Add
            // throws a duplicate-name exception.
            DataTable newdt = new DataTable();
            foreach (string col in FixedColumn)
            {
                if (!newdt.Columns.Contains(col))
                {
                    newdt.Columns.Add(col);
                }
            }
            newdt.Columns.Add(DisplayMember);
            newdt.Columns.Add(ValueMember);

            foreach (DataRow row in dt.Rows) //循环集合
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                Dictionary<string, object> rowDic = new Dictionary<string, object>();
                foreach (DataColumn dc in dt.Columns)
                {
                    if (FixedColumn.Contains(dc.ColumnName))
                    {
                        dic[dc.ColumnName] = row[dc.ColumnName];
                    }
                    else
                    {
                        rowDic[dc.ColumnName] = row[dc.ColumnName];
                    }
                }

                foreach (var rtemp in rowDic)
                {
                    var newrow = newdt.NewRow();
                    // Fills the new row by column name: fixed columns from dic, DisplayMember with
                    // the source column's name, ValueMember with its cell. A fixed name that dt
                    // lacks still has a column here, left null in every row.
                    foreach (DataColumn newCol in newdt.Columns)
                    {
                        //判断是否是FixedColumn字段
                        if (dic.Keys.Contains(newCol.ColumnName))
                        {
                            KeyValuePair<string, object> fixColumn = dic.FirstOrDefault(e => e.Key.Equals(newCol.ColumnName));
                            newrow[newCol.ColumnName] = fixColumn.Value;
                           
                        }
                        else if (newCol.ColumnName == DisplayMember)
                        {
                            newrow[newCol.ColumnName] = rtemp.Key;
                        }
                        else if (newCol.ColumnName == ValueMember)
                        {
                            newrow[newCol.ColumnName] = rtemp.Value;
                        }
                    }
                    newdt.Rows.Add(newrow);
                }
            }
          return newdt;
        }

        /// <summary>
        /// 行转列
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="groupColumn"></param>
        /// <param name="displayMember"></param>
        /// <param name="valueMember"></param>
        /// <returns></returns>
        public static DataTable RowToColumn(DataTable dt,List<string> groupColumn,string displayMember,string valueMember)
        {
            // Pivots dt: each distinct combination of groupColumn values becomes one output row,
            // and each distinct displayMember value becomes one output column holding the
            // valueMember data for that pair. Gives null when dt lacks displayMember or
            // valueMember.
            if (!dt.Columns.Contains(displayMember) || !dt.Columns.Contains(valueMember))
            {
                return null;
            }

            DataTable newdt = new DataTable();
            foreach (string col in groupColumn)
            {
                if (!newdt.Columns.Contains(col))
                {
                    newdt.Columns.Add(col);
                }
            }


            // The distinct display values name the new columns. Field<string> requires the display
            // column to hold strings, and each new column takes the display column's data type.
            DataTable displayTable = dt.DefaultView.ToTable(true, displayMember);
            foreach (DataRow dr  in displayTable.Rows)
            {
                string displayMemberValue = dr.Field<string>(displayMember);
                if (!newdt.Columns.Contains(displayMemberValue))
                {
                    DataColumn newCol = new DataColumn();
                    newCol.ColumnName = displayMemberValue;
                    newCol.DataType = displayTable.Columns[displayMember].DataType;
                    newdt.Columns.Add(newCol);
                }
            }

            // Each distinct combination of group values gives one output row, with the group
            // values written as their ToString text.
            DataTable groupTable = dt.DefaultView.ToTable(true, groupColumn.ToArray());
            string  select = string.Empty;
            foreach (DataRow groupRow in groupTable.Rows)
            {
                DataRow newRow = newdt.NewRow();
                select = " 1=1 ";
                foreach (DataColumn groupCol in groupTable.Columns)
                {
                   newRow[groupCol.ColumnName] =groupRow[groupCol.ColumnName].ToString();
                   // Builds a DataTable.Select filter that compares each group value as a quoted
                   // literal, doubling single quotes so a value like it's is written 'it''s'.
                   select += string.Format(" and [{0}]='{1}'", groupCol.ColumnName, groupRow[groupCol.ColumnName].ToString().Replace("'", "''"));
                }
                foreach (DataRow drow in displayTable.Rows)
                {
                    string temp = select;

                    foreach (DataColumn dcol in displayTable.Columns)
                    {
                        // Appends the current display value to the filter, so the Select finds
                        // every source row for this group and display pair; e.g. Store=A and
                        // Month=Jan give " 1=1  and [Store]='A' and [Month]='Jan'".
                        temp += string.Format(" and [{0}]='{1}'", dcol.ColumnName, drow[dcol.ColumnName].ToString().Replace("'", "''"));
                    }
                    DataRow[] rows = dt.Select(temp);
                    if (rows.Length > 0)
                    {
                        // The first matching row's value type decides the cell. Values of type
                        // decimal, double, short, int or long are summed after each is rounded to
                        // two places, so 1.004 and 2.006 give 1.00 + 2.01 = 3.01. Any other type,
                        // float and byte included, takes the first row's value. A pair with no
                        // rows leaves the cell null.
                        Type type = rows[0][valueMember].GetType();
                        if (type == typeof(decimal)||type==typeof(Double)||type==typeof(short)||type==typeof(int)||type==typeof(long))
                        {
                            decimal val =0;
                            foreach (DataRow r  in rows)
                            {
                               val+=Math.Round(Convert.ToDecimal( r[valueMember]),2);
                            }
                            newRow[drow[displayMember].ToString()] = val;
                        }
                        else
                        {
                            newRow[drow[displayMember].ToString()] = rows[0][valueMember];//循环赋值
                        }
                    }
                }
                newdt.Rows.Add(newRow);
            }
            return newdt;
        }


        /// <summary>
		/// Unix时间戳转为C#格式时间
		/// </summary>
		/// <param name="unixTimeStamp">Unix时间戳格式,例如1482115779</param>
		/// <returns>C#格式时间</returns>
		public static DateTime? ConvertToDateTime(long unixTimeStamp)
        {
            // Adds the seconds to the epoch in UTC, then converts to local time. The result
            // depends on the machine's time zone and its DST rules at the resulting date.
            DateTime dt = new DateTime(1970, 1, 1);
            // For example, 3600 gives 1970-01-01 01:00 UTC, returned as 09:00 on a machine set to
            // a fixed UTC+8 zone.
            return TimeZone.CurrentTimeZone.ToLocalTime(dt.AddSeconds(unixTimeStamp));
        }

        /// <summary>
        ///  枚举类型转换
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <returns></returns>
        public static T EnumParse<T>(string value)
        {
            // Enum.Parse here is case-sensitive and accepts member names, comma-separated names
            // and numeric strings; a numeric string parses even when no member has that value. Any
            // failure, such as a null or unknown value or a T that is not an enum, becomes a plain
            // Exception with a fixed message, and the original exception is not passed on.
            try
            {
                return (T)Enum.Parse(typeof(T), value);
            }
            catch
            {
                throw new Exception("枚举类型转换失败");
            }
        }

        /// <summary>
        ///将数据转换成需要的类型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <returns></returns>
        public static T ConvertType<T>(object value)
        {
            // Parses through ConvertType(TypeCode, object) using T's type code. A null result
            // cannot be cast to a value type; that throw is caught, so ConvertType<int>("abc")
            // gives 0 while ConvertType<int>("42") gives 42. Nullable and other types with
            // TypeCode.Object always get null.
            TypeCode typeCode = Type.GetTypeCode(typeof(T));
            try
            {
                return (T)ConvertType(typeCode, value);
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// 将数据转换成需要的类型
        /// </summary>
        /// <param name="typeCode"></param>
        /// <param name="myvalue"></param>
        /// <returns></returns>
        public static object ConvertType(TypeCode typeCode, object myvalue)
        {
            // Parses the value's string form with the TryParse of the type named by typeCode and
            // returns the result boxed. Null input, a failed parse, an empty string for String,
            // and codes with no case (Object, DBNull, Empty) all give null. Numeric and date
            // parsing follow the current culture.
            if (myvalue!=null)
            {
                // DBNull.Value becomes an empty string here, so it ends as null for every code. A
                // double 3.7 becomes "3.7", which int.TryParse rejects, so Int32 gives null rather
                // than 3.
                string value= System.Convert.ToString(myvalue);
                switch (typeCode)
                {
                    // Accepts only the words True or False in any letter case; "1" and "0" give
                    // null.
                    case TypeCode.Boolean:
                        bool tryBool = false;
                        if (bool.TryParse(value, out tryBool))
                        {
                            return tryBool;
                        }
                        break;
                    case TypeCode.Char:
                        char tryChar;
                        // Only a string of exactly one character parses as a char.
                        if (char.TryParse(value, out tryChar))
                        {
                            return tryChar;
                        }
                        break;
                    case TypeCode.SByte:
                        sbyte trysByte = 0;
                        if (sbyte.TryParse(value, out trysByte))
                        {
                            return trysByte;
                        }
                        break;
                    case TypeCode.Byte:
                        byte tryByte = 0;
                        if (byte.TryParse(value, out tryByte))
                        {
                            return tryByte;
                        }
                        break;
                    case TypeCode.Int16:
                        short tryShort = 0;
                        if (short.TryParse(value, out tryShort))
                        {
                            return tryShort;
                        }
                        break;
                    case TypeCode.UInt16:
                        ushort tryuShort = 0;
                        if (ushort.TryParse(value, out tryuShort))
                        {
                            return tryuShort;
                        }
                        break;
                    case TypeCode.Int32:
                        int tryInt = 0;
                        if (int.TryParse(value, out tryInt))
                        {
                            return tryInt;
                        }
                        break;
                    case TypeCode.UInt32:
                        UInt32 tryUInt = 0;
                        if (UInt32.TryParse(value, out tryUInt))
                        {
                            return tryUInt;
                        }
                        break;
                    case TypeCode.Int64:
                        Int64 tryInt64 = 0;
                        if (Int64.TryParse(value, out tryInt64))
                        {
                            return tryInt64;
                        }
                        break;
                    case TypeCode.UInt64:
                        UInt64 tryuInt64 = 0;
                        if (UInt64.TryParse(value, out tryuInt64))
                        {
                            return tryuInt64;
                        }
                        break;
                    case TypeCode.Single:
                        Single trySingle = 0;
                        if (Single.TryParse(value, out trySingle))
                        {
                            return trySingle;
                        }
                        break;
                    case TypeCode.Double:
                        Double tryDouble = 0;
                        if (Double.TryParse(value, out tryDouble))
                        {
                            return tryDouble;
                        }
                        break;
                    case TypeCode.Decimal:
                        decimal tryDecimal = 0.0M;
                        if (decimal.TryParse(value, out tryDecimal))
                        {
                            return tryDecimal;
                        }
                        break;
                    case TypeCode.DateTime:
                        DateTime tryDateTime;
                        if (DateTime.TryParse(value, out tryDateTime))
                        {
                            return tryDateTime;
                        }
                        break;
                    case TypeCode.String:
                        if (!string.IsNullOrEmpty(value))
                            return value.ToString();
                        break;
                    default:
                        break;
                }
            }
            return null;
        }


        /// <summary>  
        /// 通过参数传递的类型名称返回一个类型  
        /// </summary>  
        /// <param name="typeName"></param>  
        /// <returns></returns>  
        public static Type ConvertType(string typeName)
        {
            // Looks for a Type among the assemblies loaded in the current domain, first by full
            // name through Assembly.GetType and then by scanning every type for a matching short
            // Name. The first hit, in the order GetAssemblies returns, wins, so a short name
            // shared by several types resolves to whichever comes first. Gives null when nothing
            // matches.
            Type type = null;
            Assembly[] assemblyArray = AppDomain.CurrentDomain.GetAssemblies();

            int assemblyArrayLength = assemblyArray.Length;
            for (int i = 0; i < assemblyArrayLength; ++i)
            {
                type = assemblyArray[i].GetType(typeName);
                if (type != null)
                {
                    return type;
                }
            }
            // Reached only when no full name matched; it enumerates every type of every loaded
            // assembly, which costs far more than the first pass.
            for (int i = 0; i < assemblyArrayLength; ++i)
            {
                Type[] typeArray = assemblyArray[i].GetTypes();
                int typeArrayLength = typeArray.Length;
                for (int j = 0; j < typeArrayLength; ++j)
                {
                    if (typeArray[j].Name.Equals(typeName))
                    {
                        return typeArray[j];
                    }
                }
            }
            return type;
        }


        /// <summary>
        /// Json转换对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="jsonStr"></param>
        /// <returns></returns>
        public static T DeserializeJsonToObject <T>(string jsonStr) where T : class
        {
            // Reads the whole string with Json.NET into a T. Any exception, from malformed JSON or
            // a null jsonStr included, is caught and gives null, so a caller cannot tell bad input
            // from a JSON null.
            try
            {
                JsonSerializer serializer = new JsonSerializer();
                System.IO.StringReader sr = new System.IO.StringReader(jsonStr);
                return serializer.Deserialize(new JsonTextReader(sr), typeof(T)) as T;
            }
            catch
            {
                return default(T);
            }
         
        }


        /// <summary>
        /// string类型
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string GetString(object obj)
        {
            // Null and DBNull both give an empty string; other values give their trimmed text, so
            // " ab " becomes "ab".
            return (obj != null && obj != DBNull.Value) ? obj.ToString().Trim() : string.Empty;
        }


        /// <summary>
        /// int类型
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static int GetInt(object obj)
        {

            // DBNull's text is empty, so it gives 0 like null. Text int.TryParse rejects also
            // gives 0, including "12.0" and numbers beyond the int range.
            if (obj != null && obj.ToString() != string.Empty)
            {
                int val;
                int.TryParse(obj.ToString(), out val);
                return val;
            }

            return 0;
        }

        /// <summary>
        /// bool类型
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool GetBool(object obj)
        {
            // Only text bool.TryParse accepts, such as "true" or "False", gives its value; "1",
            // "yes" and DBNull give false.
            if (obj != null)
            {
                bool val;
                bool.TryParse(obj.ToString(), out val);
                return val;

            }
            return false;
        }

        /// <summary>
        /// DateTime类型
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static DateTime GetDateTime(object obj)
        {
            // Null or empty text gives the current local time, while unparsable text gives
            // DateTime.MinValue, because TryParse sets val to its default on failure.
            if (obj != null && obj.ToString() != string.Empty)
            {
                DateTime val;
                DateTime.TryParse(obj.ToString(), out val);
                return val;
            }
            // DateTime.Now is already local, so ToLocalTime returns it unchanged.
            return DateTime.Now.ToLocalTime();
        }


        /// <summary>
        /// float类型
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static float GetFloat(object obj)
        {
            // obj must not be null, as ToString is called on it directly; unparsable text gives 0.
            float val;
            float.TryParse(obj.ToString(), out val);
            return val;
        }

        /// <summary>
        /// double类型
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static double GetDouble(object obj)
        {
            double val;
            // Convert.ToString turns null into an empty string, so null, DBNull and unparsable
            // text all give 0 here without a null check.
            double.TryParse(Convert.ToString(obj), out val);
            return val;

        }


        /// <summary>
        /// byte类型
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static byte Getbyte(object obj)
        {
            // Values outside 0 to 255, such as "300" or "-1", are rejected by TryParse and give 0,
            // as do null, empty and non-numeric text.
            if (obj != null && obj.ToString() != string.Empty)
            {
                byte val;
                byte.TryParse(obj.ToString(), out val);
                return val;
            }
            return 0;
        }

        /// <summary>
        ///  long类型
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static long GetLong(object obj)
        {
            // Null, empty, non-numeric and out-of-range text all give 0.
            if (obj != null && obj.ToString() != string.Empty)
            {
                long val;
                long.TryParse(obj.ToString(), out val);
                return val;
            }
            return 0;
        }


        /// <summary>
        /// decimal类型
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static decimal GetDecimal(object obj)
        {
            // Failures give decimal.Zero; a parsed value keeps its scale, so "3.50" gives 3.50.
            if (obj != null && obj.ToString() != string.Empty)
            {
                decimal val;
                decimal.TryParse(obj.ToString(), out val);
                return val;
            }
            return decimal.Zero;
        }

    }
}
