/*
 * Moves language-text customisations in and out as JSON. Export runs a query for each of two fixed
 * pairs, gathers the distinct keys from one result column, and serialises each key with its
 * current translation. Import deserialises such a list and writes each entry into the custom
 * resource file at _customPath, replacing entries that have the same key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Weighing.BLL;
using Weighing;
using Weighing.Entity;
using Newtonsoft.Json;

namespace Weighing
{
    /// <summary>
    /// 语言包定制工具
    /// </summary>
    public sealed class SystemSettingsTransfer
    {
        private readonly string _basePath;
        private readonly string _customPath;

        public SystemSettingsTransfer()
        {
            _basePath = ResDic.mg("aab.key1");
            _customPath = ResDic.mg("aab.key2");
        }

        /// <summary>
        /// 导出多语言定制化数据
        /// </summary>
        public string ExportSettingsJson()
        {
            //设置结果数据表
            string[] keys = new string[0];
            //数据字典
            Dictionary<string, string> map = new Dictionary<string, string>() {
                {ResDic.mg("aab.key3"),ResDic.mg("aab.key4")},
                {ResDic.mg("aab.key5"),ResDic.mg("aab.key6")}
            };
            //生成定制文件
            foreach (var item in map)
            {
                var kvp = item;
                //查询
                var sql = ResDic.mg("aab.key7") + kvp.Value + ResDic.mg("aab.key8") + kvp.Key;
                DataTable sqltable = SystemSettingsBLL.Instance.GetDataTable(sql, Array.Empty<object>());
                if (sqltable.Rows.Count > 0)
                {
                    // Union removes duplicates, so a key returned by both queries appears once;
                    // for example, {a,b} followed by {b,c} gives {a,b,c}.
                    keys = keys.Union(sqltable.AsEnumerable().Select(K => K[ResDic.mg("aab.key9")].ToString())).ToArray();
                }
            }
            return JsonConvert.SerializeObject(keys.Select(key => new ResourceEntry { Key = key, Text = MultiLanguage.Translate(key, string.Empty) }).ToArray());
        }

        /// <summary>
        /// 导入多语言定制化数据
        /// </summary>
        public int ImportSettingsJson(string json)
        {
            int count = 0;
            // A JSON null literal deserialises to null, and the method then returns 0; malformed
            // JSON throws from JsonConvert.
            List<ResourceEntry> res = JsonConvert.DeserializeObject(json, typeof(List<ResourceEntry>)) as List<ResourceEntry>;
            if (res != null)
            {
                count = ImportSettings(res.ToArray());
            }
            return count;
        }

        /// <summary>
        /// 导入多语言定制化数据
        /// </summary>
        /// <returns>处理数量</returns>
        public int ImportSettings(ResourceEntry[] models)
        {
            int count = 0;
            if (models != null && models.Length > 0)
            {
                //语言资源字典
                Dictionary<string, string> customDic = ResxHelper.ResxToDic(_customPath);
                foreach (var item in models)
                {
                    // The indexer adds or overwrites, so for duplicate keys in the input the last
                    // text wins, but each entry is still counted.
                    customDic[item.Key] = item.Text;
                    count++;
                }
                // The merged dictionary, including entries already in the file, is passed back for
                // the same path.
                ResxHelper.DicToResx(customDic, _customPath, true);
            }
            return count;
        }
    }
}
