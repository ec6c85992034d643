using System.Collections.Generic;
using System.Windows.Forms;

namespace Weighing
{
    /// <summary>
    /// 录入界面必须实现此接口
    /// </summary>
    public interface IDataForm
    {
        /// <summary>
        /// 设定(修改)表号绑定
        /// </summary>
        /// <param name="pt"></param>
        void SetPoundType(PoundTypes pt);
        /// <summary>
        /// 获取特定字段的文本内容，通过反射属性的文本
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        string GetFieldText(string field);
        /// <summary>
        /// 设定特定字段的值
        /// </summary>
        /// <param name="field"></param>
        /// <param name="value"></param>
        void SetFieldText(string field, object value);
        /// <summary>
        /// 批量设定字段值
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="skipIfEqual">如果跟之前的值相同，则跳过。默认true</param>
        void SetFieldText(IEnumerable<KeyValuePair<string, object>> dic, bool skipIfEqual = true);
    }
    /// <summary>
    /// 录入界面必须实现此接口
    /// </summary>
    public interface IDataEditForm : IDataForm
    {
        /// <summary>
        /// 预设界面需要
        /// </summary>
        Button BtnOrder { get; }
    }
}
