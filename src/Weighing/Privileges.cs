/*
 * Privilege names whose Description text repeats the member name, so a lookup by description
 * yields the same string.
 */
using System.ComponentModel;

namespace Weighing
{
    public enum Privileges
    {
        /// <summary>
        /// 修改重量
        /// </summary>
        [Description("IsManualInputWeight")]
        IsManualInputWeight,
    }
}
