/*
 * Makes sure each listed index exists, creating any the database reports as missing. Each pair
 * gives a table and an underscore-joined column spec. The index name is built from both, checked
 * against the database named by the BLL, and created with a raw statement when absent.
 */
using ArxOne.MrAdvice.Annotation;
using System;
using System.Collections.Generic;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;
/// <summary>
/// 数据库索引
/// </summary>
namespace Weighing
{
    /// <summary>
    /// 数据库索引
    /// </summary>
    public partial class DatabaseVer
    {
        [Conserver]
        /// <summary>
        /// 检查数据库索引
        /// </summary>
        private void CheckIndexExists()
        {
            List<KeyValuePair<string, string>> indexs = new List<KeyValuePair<string, string>>();
            indexs.Add(new KeyValuePair<string, string>("weight_information", "Material_Supplier_Date"));

            var bll = weight_informationBLL.Instance;
            foreach (var item in indexs)
            {
                try
                {
                    string tableName = item.Key;
                    string idxColumnName = item.Value;
                    // For the single entry this yields
                    // "idx_weight_information_Material_Supplier_Date", so the existence check and
                    // the create statement use the same name.
                    string idxName = "idx_" + tableName + "_" + idxColumnName;

                    if (!bll.Dapper.IndexExists(idxName, tableName, bll.DbName))
                    {
                        // The pair's value lists the columns separated by '_'; they are joined with ',' for the column list.
                        string sql = "create index " + idxName + " on " + tableName + "(" + idxColumnName.Replace('_', ',') + ")";
                        bll.Execute(sql);
                    }
                }
                catch (Exception ex)
                {
                    // A failure is only printed, and the loop goes on to the next pair.
                    Console.WriteLine(ex.Message);
                }

            }

        }
    }
}
