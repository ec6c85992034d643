/*
 * Carries one record's inputs to SerialGenerator.GenSerialNumber. PoundType is looked up in
 * PoundTypeDic, and IsCompleted must equal the generator's IsOnCompleted. StdSerial is the source
 * for the StdSerial keyword, and FieldDic supplies values for field-name words.
 */
using System.Collections.Generic;

namespace Weighing
{
    /// <summary>
    /// 生成流水号所需的参数
    /// </summary>
    public class SerialParam
    {
        private string poundType;
        private bool isCompleted;
        private string stdSerial;
        /// <summary>
        /// When this is null, every field-name word in the format is logged as missing and left
        /// unfilled.
        /// </summary>
        private Dictionary<string, object> fieldDic;

        /// <summary>
        /// 称重类型
        /// </summary>
        public string PoundType
        {
            get { return poundType; }
            set { poundType = value; }
        }

        /// <summary>
        /// 称重数据是否已完成
        /// </summary>
        public bool IsCompleted
        {
            get { return isCompleted; }
            set { isCompleted = value; }
        }

        /// <summary>
        /// 标准流水号
        /// </summary>
        public string StdSerial
        {
            get { return stdSerial; }
            set { stdSerial = value; }
        }

        /// <summary>
        /// 称重数据字段名与值的字典
        /// </summary>
        public Dictionary<string, object> FieldDic
        {
            get { return fieldDic; }
            set { fieldDic = value; }
        }
    }
}
