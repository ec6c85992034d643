/*
 * Shows a set of name/value pairs in a small read-only popup. The constructor is private, so each
 * window comes from one of the static Show overloads. Each overload copies a list, a grid row, a
 * data row or an object's properties into dic, then shows the form modelessly. Load builds the
 * table rows from dic, so dic must be filled before Show. Escape or loss of focus closes the form,
 * and closing disposes it, so each instance is shown only once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Weighing.Comm
{
    /// <summary>
    /// 查看窗体
    /// </summary>
    public partial class FrmViewDetail : Form
    {
        /// <summary>
        /// Backing field for Title. It reaches the caption only in the Shown handler, so setting it
        /// after the form appears has no effect.
        /// </summary>
        private string _Title;
        /// <summary>
        /// 查看窗体的标题
        /// </summary>
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        /// <summary>
        /// 键值对
        /// </summary>
        private readonly Dictionary<string, object> dic = new Dictionary<string, object>();

        /// <summary>
        /// 初始化新的实例
        /// </summary>
        private FrmViewDetail()
        {
            InitializeComponent();

            // Slight transparency and the sub-window skin are applied before any event handler
            // runs.
            Opacity = 0.95;
            SkinHelper.Instance.SetSubSkin(this, true);
        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmViewDetail_Load(object sender, EventArgs e)
        {
            if (this.Owner != null)
            {
                // Centres the form over its owner when one is set; otherwise the designer's
                // screen-centre placement applies.
                this.Location = new Point(this.Owner.Left + (this.Owner.Width - this.Width) / 2, this.Owner.Top + (this.Owner.Height - this.Height) / 2);
            }
            UpdateView();
        }

        /// <summary>
        /// 窗体显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmViewDetail_Shown(object sender, EventArgs e)
        {
            // A null or empty Title keeps the designer caption.
            if (!string.IsNullOrEmpty(this.Title))
            {
                this.Text = this.Title;
            }
            this.BringToFront();
        }

        /// <summary>
        /// 处理KeyDown事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmViewDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 窗口失去焦点时关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmViewDetail_Deactivate(object sender, EventArgs e)
        {
            // Any switch to another window closes the popup, so it lives only while it has focus.
            this.Close();
        }

        /// <summary>
        /// 关闭窗口时释放资源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmViewDetail_FormClosed(object sender, FormClosedEventArgs e)
        {
            // After disposal the instance cannot be shown again; each Show overload creates a
            // fresh form.
            this.Dispose();
        }

        /// <summary>
        /// 更新界面
        /// </summary>
        private void UpdateView()
        {
            if (dic != null)
            {
                this.tlp1.RowStyles.Clear();
                Control control;
                int maxWidth = 0;
                //创建控件
                var txt = new Label();
                // One row per entry plus one spare. For example, with 4 entries and a 23-pixel
                // label the height is 5 × 23 × 1.5 = 172.5, which Convert.ToInt32 rounds to 172.
                int count = dic.Count + 1;
                this.tlp1.Height = Convert.ToInt32(count * txt.Height * 1.5);
                this.tlp1.RowCount = count;
                Type booleanType = typeof(bool);
                // Layout is suspended while the controls are added, so the table lays itself out
                // once at ResumeLayout.
                this.tlp1.SuspendLayout();
                foreach (var de in dic)
                {
                    // Every row gets the same 50 percent style, so the rows share the table height
                    // equally.
                    tlp1.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
                    // Keys go in borderless read-only text boxes in the form's colours, so they
                    // read as labels but their text can still be selected.
                    var left = new TextBox()
                    {
                        Text = de.Key,
                        BackColor = this.BackColor,
                        ForeColor = this.ForeColor,
                        ReadOnly = true,
                        BorderStyle = BorderStyle.None,
                        Dock = DockStyle.Fill,
                        TextAlign = HorizontalAlignment.Right,
                    };
                    // With two columns, adding the key and then the value fills each row from left
                    // to right.
                    this.tlp1.Controls.Add(left);
                    // The key box's width is read right after adding it while layout is suspended;
                    // the widest one feeds the 40 percent check after the loop.
                    if (left.Width > maxWidth)
                    {
                        maxWidth = left.Width;
                    }
                    // Only values whose runtime type is exactly bool become a disabled check box.
                    // Null values fall through to a text box with null text.
                    if (de.Value?.GetType() == booleanType)
                    {
                        control = new CheckBox()
                        {
                            Enabled = false,
                            Checked = (bool)de.Value
                        };

                    }
                    else
                    {
                        control = new TextBox()
                        {
                            Text = de.Value?.ToString(),
                            ReadOnly = true,
                            BorderStyle = BorderStyle.FixedSingle,
                        };
                    }
                    control.BackColor = this.BackColor;
                    control.ForeColor = this.ForeColor;
                    control.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    control.Dock = DockStyle.Fill;
                    this.tlp1.Controls.Add(control);
                }
                this.tlp1.ResumeLayout();
                // A key column wider than 40 percent of the table switches from auto size to a
                // fixed 40 percent share. ColumnStyle is a reference type, so editing the fetched
                // style changes the table itself.
                if (maxWidth > this.tlp1.Width * 0.4)
                {
                    var style = this.tlp1.ColumnStyles[0];
                    style.SizeType = SizeType.Percent;
                    style.Width = 40;
                }
            }
        }

        /// <summary>
        /// 显示查看窗体
        /// </summary>
        /// <param name="list">IEnumerable<KeyValuePair<string, object>></param>
        /// <param name="title">窗体标题</param>
        public static void Show(IEnumerable<KeyValuePair<string, object>> list, string title = null)
        {
            // A null or empty sequence shows nothing. The sequence is enumerated twice: once by
            // Count and once by the loop.
            if (list != null && list.Count() > 0)
            {
                var frm = new FrmViewDetail();
                frm.Title = title;
                foreach (var item in list)
                {
                    // Null keys are skipped because Dictionary rejects them; a repeated key keeps
                    // its last value.
                    if (item.Key != null)
                    {
                        frm.dic[item.Key] = item.Value;
                    }
                }
                frm.Show();
            }
        }

        /// <summary>
        /// 显示查看窗体
        /// </summary>
        /// <param name="dr">DataGridViewRow数据源</param>
        /// <param name="title">窗体标题</param>
        public static void Show(DataGridViewRow dr, string title = null)
        {
            if (dr != null)
            {
                // A row that is not attached to a grid has no columns to read, so no window is
                // shown.
                DataGridView dgvl = dr.DataGridView;
                if (dgvl != null)
                {
                    var frm = new FrmViewDetail();
                    frm.Title = title;
                    foreach (DataGridViewColumn item in dgvl.Columns)
                    {
                        string key = item.HeaderText;
                        // Blank headers fall back to the column name. Columns sharing the same
                        // header text overwrite one another, leaving the last.
                        if (string.IsNullOrWhiteSpace(key))
                        {
                            key = item.Name;
                        }
                        frm.dic[key] = dr.Cells[item.Name].Value;
                    }
                    frm.Show();
                }
            }
        }

        /// <summary>
        /// 显示查看窗体
        /// </summary>
        /// <param name="dr">DataRow数据源</param>
        /// <param name="title">窗体标题</param>
        public static void Show(DataRow dr, string title = null)
        {
            if (dr != null)
            {
                DataTable dt = dr.Table;
                if (dt != null)
                {
                    var frm = new FrmViewDetail();
                    frm.Title = title;
                    foreach (DataColumn item in dt.Columns)
                    {
                        // DBNull values display as empty text through ToString.
                        frm.dic[item.ColumnName] = dr[item.ColumnName];
                    }
                    frm.Show();
                }
            }
        }

        /// <summary>
        /// 显示查看窗体
        /// </summary>
        /// <param name="obj">数据对象</param>
        /// <param name="title">窗体标题</param>
        public static void Show<T>(T obj, string title = null) where T : class
        {
            if (obj != null)
            {
                var frm = new FrmViewDetail();
                frm.Title = title;
                // Properties come from the static type T, so a derived object passed through a
                // base-typed variable shows only the base type's public properties.
                foreach (PropertyInfo item in typeof(T).GetProperties())
                {
                    frm.dic[item.Name] = item.GetValue(obj);
                }
                frm.Show();
            }
        }

    }
}
