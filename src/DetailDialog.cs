/*
 * Shows one weighing record as a read-only, two-column list of field names and values. A
 * constructor turns a dictionary, a grid row or a data row into name-to-value pairs. The Load
 * handler then centers the dialog over its owner and builds one table row per pair. Escape or loss
 * of focus closes the dialog, and closing disposes it, so an instance can be shown only once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 显示磅单的窗体
/// </summary>
public sealed class DetailDialog : Form
{
    #region Designer Binding
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    #endregion
    #region 显示磅单的数据源

    /// <summary>
    /// 需要显示的磅单数据
    /// </summary>
    private Dictionary<string, string> formData;
    #endregion
    #region 构造方法
    /// <summary>
    /// Every public constructor chains here, so the designer controls exist before formData is set.
    /// </summary>
    private DetailDialog()
    {
        InitializeComponent();
    }
    public DetailDialog(Dictionary<string, string> model) : this()
    {
        //磅单项目名称，字段名列表
        formData = model;
    }

    /// <summary>
    /// Keys are the column header texts and values are the cell values as strings, null for an
    /// empty cell. Two columns with the same header text leave only the later one. A null row
    /// leaves formData null, and the dialog shows no rows.
    /// </summary>
    public DetailDialog(DataGridViewRow model) : this()
    {
        if (model != null)
        {
            formData = new Dictionary<string, string>();
            DataGridView grid = model.DataGridView;
            if (grid != null)
            {
                foreach (DataGridViewColumn item in grid.Columns)
                {
                    formData[item.HeaderText] = model.Cells[item.Index]?.Value?.ToString();
                }
            }
        }
    }
    /// <summary>
    /// Keys are column names. A DBNull cell becomes an empty string through ToString.
    /// </summary>
    public DetailDialog(DataRow model) : this()
    {
        if (model != null)
        {
            formData = new Dictionary<string, string>();
            DataTable table = model.Table;
            if (table != null)
            {
                foreach (DataColumn item in table.Columns)
                {
                    formData[item.ColumnName] = model[item.ColumnName]?.ToString();
                }
            }
        }
    }

    #endregion
    #region 初始化

    #region 窗口载入方法（动态加载界面数据）
    private void DetailDialog_Load(object sender, EventArgs e)
    {
        if (Owner != null)
        {
            // Centers over the owner with integer division. Example: owner left 100, owner width
            // 801 and dialog width 500 give 100 + 301 / 2 = 250.
            Location = new Point(Owner.Left + (Owner.Width - Width) / 2, Owner.Top + (Owner.Height - Height) / 2);
        }
        //动态加载窗体数据界面
        BuildRows();
    }

    #endregion

    #region 窗体显示顶置方法（SoildDisplay）
    /// <summary>
    /// 激活到Form前面来
    /// </summary>

    private void DetailDialog_Shown(object sender, EventArgs e)
    {
        BringToFront();
    }
    #endregion

    #region Form窗口的按键热键
    // FormKeyDown
    private void DetailDialog_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            Close();
        }
    }
    #endregion

    #region 去失去焦点的消息时关闭掉
    //失去焦点时，触发
    private void DetailDialog_Deactivate(object sender, EventArgs e)
    {
        // Any loss of focus closes the dialog, for example a click on the owner window.
        Close();
    }
    #endregion
    #region 窗口关闭时，释放窗体
    //关闭窗体时，触发
    private void DetailDialog_FormClosed(object sender, FormClosedEventArgs e)
    {

        //从Control collection中移除所有的ControlType.
        //释放该Form的所有资源,
        //调用Disposed事件   
        //使其对象无效。
        Dispose();
    }
    #endregion

    #region Builder UI

    private void BuildRows()
    {

        if (formData != null)
        {
            // Drops the designer's single 100% row style before one style is added per entry.
            tableLayoutPanel1.RowStyles.Clear();

            //行数
            int rowsNumber = formData.Count + 1;//初始化1行

            // Allows 1.5 label heights per row, plus one spare row. Example: 4 entries and a label
            // height of 23 give 5 × 23 × 1.5 = 172.5, which Convert.ToInt32 rounds to the even
            // value 172.
            tableLayoutPanel1.Height = Convert.ToInt32((rowsNumber) * new Label().Height * 1.5);
            tableLayoutPanel1.RowCount = rowsNumber;

            tableLayoutPanel1.SuspendLayout();

            #region 加载窗体数据
            foreach (KeyValuePair<string, string> item in formData)
            {
                // Each entry adds two text boxes, which the two-column table places as name then
                // value in one row. Every row gets the same 50 percent weight, so the rows share
                // the height evenly.
                tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, (float)(50.0)));
                //创建列名，reading only的字段名
                TextBox name = new TextBox()
                {
                    Text = item.Key,
                    BackColor = BackColor,
                    ForeColor = ForeColor,
                    ReadOnly = true,
                    BorderStyle = BorderStyle.None,
                    Dock = DockStyle.Fill,
                    TextAlign = HorizontalAlignment.Right
                };
                tableLayoutPanel1.Controls.Add(name);

                TextBox value = new TextBox
                {
                    Text = item.Value?.ToString(),
                    BackColor = BackColor,
                    ForeColor = ForeColor,
                    ReadOnly = true,
                    BorderStyle = BorderStyle.FixedSingle,
                    Anchor = AnchorStyles.Left | AnchorStyles.Right,
                    Dock = DockStyle.Fill
                };
                tableLayoutPanel1.Controls.Add(value);
            }
            #endregion

            tableLayoutPanel1.ResumeLayout();
        }
    }
    #endregion

    #endregion


    #region 重写继承父类的方法（Dispose）
    /// <summary>
    /// 垃圾回收
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #endregion

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(DetailDialog));
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.SuspendLayout();
        this.tableLayoutPanel1.Anchor =
            (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
        this.tableLayoutPanel1.ColumnCount = 2;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.44444F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.55556F));

        this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 13);
        this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 1;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));

        this.tableLayoutPanel1.Size = new System.Drawing.Size(477, 38);
        this.tableLayoutPanel1.TabIndex = 0;
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = true;
        this.ClientSize = new System.Drawing.Size(501, 456);
        this.Controls.Add(this.tableLayoutPanel1);
        this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "DetailDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "查看磅单";
        this.Deactivate += new System.EventHandler(this.DetailDialog_Deactivate);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DetailDialog_FormClosed);
        this.Load += new System.EventHandler(this.DetailDialog_Load);
        this.Shown += new System.EventHandler(this.DetailDialog_Shown);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DetailDialog_KeyDown);
        this.ResumeLayout(false);

    }
}
