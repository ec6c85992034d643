/*
 * Connects stored weighing records to the shared SerialGenerator. UpdateWeightCustomSerial loads a
 * record by its number and builds a SerialParam from its fields. It writes the generated serial
 * into cust_serial only while that column is empty. GenExtSerialNum fills bracketed field names in
 * a prefix format from a value dictionary. AddCustomSerialNumber is marked Obsolete with error set
 * to true, so any call to it fails to compile.
 */
using System;
using System.Collections.Generic;
using Weighing.BLL;
using Weighing.Entity;

namespace Weighing
{
    /// <summary>
    /// 流水号帮助类
    /// </summary>
    public class SerialNumHelper
    {
        public SerialNumHelper()
        {

        }

        /// <summary>
        /// 实时更新新的需求要求的流水号(当称重完成的时候调用),只更新一次,流水号字段有值就不会再更新
        /// </summary>
        public static void UpdateWeightCustomSerial(string sn)
        {
            try
            {
                SerialGenerator generator = SerialGenerator.Instance;
                weight_informationBLL bll = weight_informationBLL.Instance;
                string serialFormat = generator.SerialFormat;   //流水号生成格式
                // Nothing happens without a record number or a configured format.
                if (!string.IsNullOrWhiteSpace(sn) && !string.IsNullOrWhiteSpace(serialFormat))
                {
                    weight_informationEntity entity = bll.GetModelByNo(sn);
                    // A record that already has cust_serial is skipped, so each record gets its
                    // custom serial at most once.
                    if (entity != null && string.IsNullOrWhiteSpace(entity.cust_serial))
                    {
                        // The record's fields become the dictionary that fills field-name words in
                        // the format.
                        Dictionary<string, object> fieldDic = entity.ToObjectDictionary();
                        // The status comparison ignores case; a null status counts as not
                        // completed.
                        bool isCompleted = entity.data_status?.ToLower() == "completed";
                        SerialParam param = new SerialParam()
                        {
                            StdSerial = entity.serial_number,
                            PoundType = entity.pound_type,
                            IsCompleted = isCompleted,
                            FieldDic = fieldDic,
                        };
                        // A null or blank result, for example from a state mismatch, leaves the
                        // record unchanged.
                        string cutomSerial = generator.GenSerialNumber(param);
                        if (!string.IsNullOrWhiteSpace(cutomSerial))
                        {
                            // Success is logged only when the update reports at least one affected
                            // row.
                            if (bll.UpdateField(sn, "cust_serial", cutomSerial) > 0)
                            {
                                LogHelper.Trace($"成功自动生成一次自定义流水号:{cutomSerial}");
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the weighing flow that calls this method is never
                // stopped by it.
                LogHelper.Error("自动生成自定义流水号发生错误:" + ex.Message);
            }
        }


        /// <summary>
        /// The prefix of an extended serial number: each [field] of the prefix format replaced by
        /// that field's value in the record; a field the record lacks stays as written.
        /// </summary>
        public static string GenExtSerialNum(Dictionary<string, object> data, string prefixFormat)
        {
            string result = prefixFormat;
            foreach (string word in prefixFormat.ExtractPairSignWords('[', ']'))
            {
                object value;
                if (data.TryGetValue(word, out value))
                {
                    // A null field value makes string.Replace remove the bracketed word. Example:
                    // "[pound_type]-" with pound_type "IN" gives "IN-".
                    result = result.Replace("[" + word + "]", value?.ToString());
                }
            }
            return result;
        }

        #region Obsolete

        /// <summary>
        /// 替换生成新的流水号到副本中
        /// </summary>
        /// <param name="data">包含流水号字段的称重数据字典副本</param>
        [Obsolete("此方法使用sql参数字典,无法保证流水号表达式中用到的字段名都存在", true)]
        public void AddCustomSerialNumber(Dictionary<string, object> data)
        {
            SerialGenerator generator = SerialGenerator.Instance;
            if (data?.Count > 0 && !string.IsNullOrWhiteSpace(generator.SerialFormat))
            {
                data.TryGetValue("serial_number", out object oldSerial);
                data.TryGetValue("pound_type", out object poundType);
                data.TryGetValue("data_status", out object poundStatus);
                // This reads the completed flag the same way as UpdateWeightCustomSerial, with
                // case ignored.
                bool isCompleted = "completed" == poundStatus?.ToString()?.ToLower();
                SerialParam param = new SerialParam()
                {
                    StdSerial = oldSerial?.ToString(),
                    PoundType = poundType?.ToString(),
                    IsCompleted = isCompleted,
                };
                string cutomSerial = generator.GenSerialNumber(param);
                if (!string.IsNullOrWhiteSpace(cutomSerial))
                {
                    // The result is written under the generator's configured SerialField key in
                    // the caller's dictionary.
                    data[generator.SerialField] = cutomSerial;
                }
            }
        }

        #endregion
    }




}
