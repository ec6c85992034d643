/*
 * Reads and writes a handful of named properties of WinForms controls from any thread. When
 * InvokeRequired, the call is marshalled to the control's UI thread. Read blocks through Invoke
 * and returns text; Write posts through BeginInvoke and returns at once, so a write from a worker
 * thread may not have run when Write returns. Both choose the property from the attrName string
 * and log failures instead of throwing. Instance is a lazily created singleton guarded by
 * double-checked locking.
 */
using System;
using System.Windows.Forms;

namespace Weighing.Comm
{
    /// <summary>
    /// 窗体控件帮助类
    /// </summary>
    public class ControlHelper
    {
        /// <summary>
        /// Holds the single instance, created on first access to Instance.
        /// </summary>
        private static ControlHelper ch = null;
        private static readonly object lockFlag = new object();

        private ControlHelper() { }

        #region 单例
        public static ControlHelper Instance
        {
            get
            {
                if (ch == null)
                {
                    lock (lockFlag)
                    {
                        // Checked again inside the lock, so two threads racing past the outer
                        // check still create only one instance.
                        if (ch == null)
                        {
                            ch = new ControlHelper();
                        }
                    }
                }

                return ch;
            }
        }
        #endregion
        /// <summary>The attribute names Read and Write take for a control's text and name.</summary>
        public const string FieldText = "Text";
        public const string FieldName = "Name";

        #region 窗口读取
        /// <summary>
        /// Matches Read's signature so Invoke can call Read again on the UI thread.
        /// </summary>
        public delegate string ReadHandle(Control control, string attrName);
        public string Read(Control control, string attrName)
        {
            try
            {
                if (control.InvokeRequired)
                {
                    // Blocks until the UI thread has run Read.
                    return control.Invoke(new ReadHandle(Read), new object[] { control, attrName }).ToString();
                }
                else
                {
                    string val = string.Empty;
                    switch (attrName)
                    {
                        // The nameof cases are the plain strings "Text", "Name", "SelectedItem",
                        // "Checked", "Enabled" and "Visible"; these are the names Read accepts.
                        case nameof(control.Text):
                            val = control.Text;
                            break;
                        case nameof(control.Name):
                            val = control.Name;
                            break;
                        case nameof(ComboBox.SelectedItem):
                            // A control that is not a ComboBox, or has no selected item, throws
                            // NullReferenceException, and the catch returns an empty string.
                            val = (control as ComboBox).SelectedItem.ToString();
                            break;
                        case nameof(RadioButton.Checked):
                            // The cast requires a RadioButton; the result is "True" or "False".
                            val = ((RadioButton)control).Checked ? "True" : "False";
                            break;
                        case nameof(control.Enabled):
                            val = control.Enabled.ToString();
                            break;
                        case nameof(control.Visible):
                            val = control.Visible.ToString();
                            break;
                        default:
                            // Any unknown name falls back to the Text property.
                            val = control.Text;
                            break;
                    }
                    return val;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("未处理的异常", ex);
                // An empty result can therefore mean either an error or genuinely empty text.
                return string.Empty;
            }
        }
        #endregion
        #region 写入窗口
        public delegate void WriteHandle(Control control, string attrName, string attrValue);
        /// <summary>
        /// 给窗体控件赋值
        /// </summary>
        /// <param name="control">控件</param>
        /// <param name="attrName">赋值属性名称</param>
        /// <param name="attrValue">属性值</param>
        public void Write(Control control, string attrName, string attrValue)
        {
            try
            {
                // Disposed controls are skipped silently, before InvokeRequired is touched.
                if (control.IsDisposed) return;
                if (control.InvokeRequired)
                {
                    // Asynchronous: the call is queued on the UI thread and Write returns without
                    // waiting.
                    control.BeginInvoke(new WriteHandle(Write), new object[] { control, attrName, attrValue });
                }
                else
                {
                    switch (attrName)
                    {
                        case nameof(control.Text):
                            control.Text = attrValue;
                            break;
                        case nameof(control.Name):
                            control.Name = attrValue;
                            break;
                        case nameof(control.Enabled):
                            // Convert.ToBoolean accepts "True" or "false" in any case; other text
                            // throws FormatException, which is caught and logged.
                            control.Enabled = Convert.ToBoolean(attrValue);
                            break;
                        // The string itself is assigned as the selected item object.
                        case nameof(ComboBox.SelectedItem):
                            (control as ComboBox).SelectedItem = attrValue;
                            break;
                        case nameof(ComboBox.SelectedIndex):
                            ((ComboBox)control).SelectedIndex = Convert.ToInt32(attrValue);
                            break;
                        // Write expects "RadioButton.Checked" and "CheckBox.Checked", not the
                        // plain "Checked" that Read uses; unknown names change nothing.
                        case "RadioButton.Checked":
                            ((RadioButton)control).Checked = Convert.ToBoolean(attrValue);
                            break;
                        case "CheckBox.Checked":
                            ((CheckBox)control).Checked = Convert.ToBoolean(attrValue);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("未处理的异常 [{@msg}]", ex);
            }
        }
        #endregion
    }
}
