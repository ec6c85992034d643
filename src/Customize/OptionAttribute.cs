/*
 * Attribute that marks a settings item for the settings grid, carrying a display name and a
 * read-only flag; the name is also handed to the base attribute.
 */
using System;
namespace Customize
{
    /// <summary>
    /// 配置特性类,用于在界面表格显示配置项目中使用
    /// </summary>
    public class OptionAttribute : Weighing.OptionAttribute
    {
        public OptionAttribute(string optionName, bool readOnly = false) : base(optionName)
        {
            this.OptionName = optionName;
            this.ReadOnly = readOnly;
        }
        /// <summary>
        /// 配置项名称
        /// </summary>
        public string OptionName { get; set; }

        /// <summary>
        /// 只读标记
        /// </summary>
        public bool ReadOnly { get; set; }

    }
}
