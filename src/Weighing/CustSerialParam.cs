/*
 * Carries the state for building a custom serial number: the pound type, a flag set once all
 * custom rules are applied, the auto-incremented serial, and custom field values.
 */
using System.Collections.Generic;

namespace Weighing
{
    public class CustSerialParam
    {
        public CustSerialParam() { }

        private string _pt = null;
        public string PoundType { get { return _pt; } set { _pt = value; } }

        /// <summary>
        /// Defaults to false until the custom rules are fully applied.
        /// </summary>
        private bool _isCompleted;
        /// <summary>
        /// 表示自定义生产规则中已经完成所有设置
        /// </summary>
        public bool IsCompleted { get { return _isCompleted; } set { _isCompleted = value; } }

        private string _stdSerial = null;
        /// <summary>
        /// 本方法中自增流水号
        /// </summary>
        public string StdSerial { get { return _stdSerial; } set { _stdSerial = value; } }

        /// <summary>
        /// Null until assigned, so callers must create the dictionary before adding fields.
        /// </summary>
        private Dictionary<string, object> _dicField = null;
        /// <summary>
        /// 自定义字段键值对
        /// </summary>
        public Dictionary<string, object> FieldDic { get { return _dicField; } set { _dicField = value; } }
    }
}
