/*
 * Converts between .resx resource files and string dictionaries and looks up single strings in a
 * .resx file. ResxToDic and GetResxString read with ResXResourceReader and compare keys ignoring
 * case. DicToResx writes each dictionary entry to the target path in sorted key order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace Weighing
{
    /// <summary>
    /// 资源文件(.resx)读取写入类
    /// </summary>
    public class ResxHelper
    {
        /// <summary>
        /// 读取微软.net的resx资源文件后生成一个键值对字典
        /// </summary>
        /// <param name="resxFile">微软.net的resx资源文件</param>
        /// <returns>返回一个字符串键值对字典</returns>
        public static Dictionary<string, string> ResxToDic(string resxFile)
        {
            // Because keys ignore case, names that differ only in case collapse into one entry,
            // and the later one wins through the indexer.
            Dictionary<string, string> dic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(resxFile))
            {
                return dic;
            }
            // UseResXDataNodes makes each entry's value a ResXDataNode, so names are read without
            // resolving the value's type until GetValue is called.
            ResXResourceReader reader = new ResXResourceReader(resxFile) { UseResXDataNodes = true };
            try
            {
                foreach (System.Collections.DictionaryEntry entry in reader)
                {
                    ResXDataNode node = entry.Value as ResXDataNode;
                    if (node.Name != string.Empty)
                    {
                        // Each value goes through ToString, so non-string resources are stored as
                        // their text form.
                        dic[node.Name] = node.GetValue((ITypeResolutionService)null).ToString();
                    }

                }
            }
            catch (Exception ex)
            {
                // An error stops the reading, and the entries read so far are returned once the
                // message box closes.
                MessageBox.Show(ex.Message);
            }
            return dic;
        }

        /// <summary>
        /// 把字典内容写入微软.net的resx资源文件里
        /// </summary>
        /// <param name="dic">键值对字典</param>
        /// <param name="resxFile">生成微软.net的resx资源文件路径</param>
        /// <param name="ascending">排序顺序，默认为升序，否则为降序</param>
        public static void DicToResx(Dictionary<string, string> dic, string resxFile, bool ascending = true)
        {
            if (dic == null)
            {
                return;
            }
            ResXResourceWriter res = new ResXResourceWriter(resxFile);
            List<string> keyList = new List<string>();
            keyList.AddRange(dic.Keys);
            //从小到大排序，使资源文件整齐
            keyList.Sort();
            // Keys are sorted with the default string comparer and simply reversed for descending
            // order.
            if (!ascending) //如果需要降序
            {
                keyList.Reverse();
            }
            for (int i = 0; i < keyList.Count; i++)
            {
                res.AddResource(keyList[i], dic[keyList[i]]);
            }
            // Generate writes the collected resources out and has to come before Close.
            res.Generate();
            res.Close();
            res.Dispose();
        }

       /// <summary>
       /// 获取RESX中的字符串
       /// </summary>
        public static string GetResxString(string resxPath, string key)
        {
            string value = string.Empty;
            ResXResourceReader reader = new ResXResourceReader(resxPath);
            foreach (System.Collections.DictionaryEntry d in reader)
            {
                try
                {
                    // Both sides are lowered and the first match wins; a missing key gives an
                    // empty string, and a null key throws inside the try for every entry, leaving
                    // the result empty.
                    if (d.Key.ToString().ToLower() == key.ToLower())
                    {
                        value = d.Value.ToString() ?? string.Empty;
                        break;
                    }
                }
                catch
                {
                }
            }
            return value;
        }
    }
}
