/*
 * Attribute that tags a configuration option with a name and a flag for saving it to the
 * configuration file; it only holds values.
 */
using System;

namespace Weighing
{
    /// <summary>
    /// 系统配置项特性
    /// </summary>
    public class OptionAttribute : Attribute
    {
        private bool _bindToMachine;
        private string _name = string.Empty;

        public OptionAttribute(string optionName)
        {
            this.Name = optionName;
        }

        /// <summary>
        /// 配置项名称
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                // Null is stored as an empty string, so Name is never null.
                _name = value ?? string.Empty;
            }
        }

        /// <summary>
        /// 是否保存到配置文件
        /// </summary>
        public bool BindToMachine
        {
            get
            {
                return _bindToMachine;
            }

            set
            {
                _bindToMachine = value;
            }
        }
    }
}
