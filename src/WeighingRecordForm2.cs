/*
 * Queries weighing records, shows them in RecordGrid, and lets the user act on the checked or
 * current rows. MainForm_Load reads the weight_information column schema to fill the field boxes
 * and _conditionNameDic, which maps each translated display name back to its column;
 * BuildWhereClause, BuildComboCondition and BuildDateCondition later use that map to turn the four
 * condition rows and the radio-button filters into SQL text. QueryRecords picks the table and the
 * shown fields, runs the query, translates some values and binds the result behind a leading
 * checkbox column. The totals row it keeps in _statistics_row is painted into panel8 and appended
 * to the table during exports. Combo selections are stored in the "query" section of the ini file,
 * so Load must finish before any query runs.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

/// <summary>
/// 过磅记录查询
/// </summary>
public sealed partial class WeighingRecordForm2 : Form
{
    /// <summary>
    /// 主窗体
    /// </summary>
    private readonly WeighingMainForm _worker = Application.OpenForms[StringResources.gwx(1031706480)] as WeighingMainForm;

    /// <summary>
    /// ini文件操作类
    /// </summary>
    private IniFile _ini;

    /// <summary>
    /// 系统参数
    /// </summary>
    private SysOptions _sysOpts = OptionsHelper.Options;

    public List<string> PendingSerials;

    /// <summary>
    /// 查询条件数据字典  键：查询条件中文名称，值：查询条件英文名称
    /// </summary>
    private Dictionary<string, string> _conditionNameDic = new Dictionary<string, string>();

    /// <summary>
    /// Checkbox column that MainForm_Load inserts at grid index 0. The row actions read it either
    /// by position (Cells[0]) or by its name "isCheck" to find the tickets the user has ticked.
    /// </summary>
    private DataGridViewCheckBoxColumn _checkColumn;
    /// <summary>
    /// Toggle state for SelectAll_Click. It starts false, so the first click ticks every row and
    /// the second click clears them all.
    /// </summary>
    private bool _allChecked;
    /// <summary>
    /// Horizontal scroll bar taken from the grid's own child controls in the constructor.
    /// panel8_Paint subtracts its Value from every x position so the totals follow the scrolled
    /// columns.
    /// </summary>
    private HScrollBar hScrollBar1;
    /// <summary>
    /// Vertical scroll bar taken from the grid's child controls. Its ValueChanged handler only
    /// repaints the totals strip.
    /// </summary>
    private VScrollBar vScrollBar1;
    /// <summary>
    /// Totals row built by CreateStatisticsRow from the last query that returned rows. It stays
    /// null until such a query runs, and while it is null panel8_Paint draws nothing and the
    /// exports add no totals line.
    /// </summary>
    private DataRow _statistics_row;
    /// <summary>
    /// Table that the two export handlers append the totals row to. They use it only when both it
    /// and _statistics_row are non-null.
    /// </summary>
    private DataTable dt;

    /// <summary>
    /// 查询条件为时间类型的字段集合
    /// </summary>
    private List<string> ConditonTimePropertyList = new List<string>()
    {
        "gross_timePicker", "tare_timePicker", "out_timePicker", "out_timePicker2", "out_timePicker3", "out_timePicker4"
    };

    /// <summary>
    /// 查询条件预设值集合
    /// </summary>
    private Dictionary<string, string[]> _tipsDic = new Dictionary<string, string[]>();

    /// <summary>
    /// Component container created first in InitializeComponent and disposed in Dispose. It owns
    /// the image list and the context menu.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btnQuery;
    private System.Windows.Forms.Button ExcelButton;
    private System.Windows.Forms.Panel panel3;
    /// <summary>
    /// Field box for the fourth condition row. MainForm_Load fills it with the translated names of
    /// the DateTime and Int32 columns.
    /// </summary>
    private System.Windows.Forms.ComboBox cboField4;
    private System.Windows.Forms.ComboBox cboField3;
    /// <summary>
    /// Field box for the time condition. MainForm_Load adds a string column here only when its name
    /// passes both the "Visible" check and the ConditonTimePropertyList check.
    /// </summary>
    private System.Windows.Forms.ComboBox cboField1;
    /// <summary>
    /// Field box for the second condition row. It is filled with translated string-column names,
    /// and choosing one loads preset values into cboValue2 through comboBox7SelectedIndexChanged.
    /// </summary>
    private System.Windows.Forms.ComboBox cboField2;
    /// <summary>
    /// Operator box for the fourth row. Its SelectedIndex picks the case in BuildComboCondition, so
    /// its item order must match Load_Options.
    /// </summary>
    private System.Windows.Forms.ComboBox cboOperator4;
    private System.Windows.Forms.ComboBox cboOperator3;
    /// <summary>
    /// Despite its place in the operator column, this box holds the time-field choices.
    /// QueryRecords compares its Text with those choices to pick the backup or live table.
    /// </summary>
    private System.Windows.Forms.ComboBox cboOperator1;
    private System.Windows.Forms.ComboBox cboOperator2;
    /// <summary>
    /// Value box for the fourth row. A non-empty value is what makes QueryRecords require a field
    /// and an operator for that row.
    /// </summary>
    private System.Windows.Forms.ComboBox cboValue4;
    private System.Windows.Forms.ComboBox cboValue3;
    /// <summary>
    /// Start of the date range. Its Checked state, together with Rb_today, decides whether a date
    /// condition is validated and added at all.
    /// </summary>
    private System.Windows.Forms.DateTimePicker gross_timePicker;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.ComboBox cboValueEnd3;
    private System.Windows.Forms.ComboBox cboValueEnd4;
    /// <summary>
    /// End of the date range. Only operator index 2 in BuildDateCondition and the backup-table
    /// check in QueryRecords read it.
    /// </summary>
    private System.Windows.Forms.DateTimePicker tare_timePicker;
    private System.Windows.Forms.Button btnReport;
    private System.Windows.Forms.Button btnPhoto;
    private System.Windows.Forms.Button btnRecord;
    private System.Windows.Forms.Button SearchBlacklistButton;
    private System.Windows.Forms.ComboBox cboValueEnd2;
    private System.Windows.Forms.ComboBox cboValue2;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.Button btnReset;
    private System.Windows.Forms.Panel panel4;
    /// <summary>
    /// Public result grid. Column 0 is the checkbox column, and the data columns after it come from
    /// whichever DataTable is bound last.
    /// </summary>
    public System.Windows.Forms.DataGridView RecordGrid;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem printPhotoMenuItem;
    private System.Windows.Forms.GroupBox groupBox5;
    private System.Windows.Forms.GroupBox groupBox10;
    private System.Windows.Forms.RadioButton Rb_all;
    private System.Windows.Forms.RadioButton Rb_other;
    private System.Windows.Forms.RadioButton Rb_transfer;
    private System.Windows.Forms.RadioButton Rb_purchase;
    private System.Windows.Forms.RadioButton Rb_sale;
    private System.Windows.Forms.RadioButton Rb_platenumber;
    private System.Windows.Forms.RadioButton Rb_consignee;
    private System.Windows.Forms.RadioButton Rb_cust;
    private System.Windows.Forms.RadioButton Rb_cartype;
    private System.Windows.Forms.RadioButton Rb_poundType4;
    private System.Windows.Forms.ToolStripMenuItem printMenuItem;
    private System.Windows.Forms.ToolStripMenuItem selectAllMenuItem;
    private System.Windows.Forms.ToolStripMenuItem voidMenuItem;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.RadioButton Rb_yesterday;
    private System.Windows.Forms.RadioButton Rb_last2day;
    private System.Windows.Forms.RadioButton Rb_thismonth;
    private System.Windows.Forms.RadioButton Rb_today;
    private System.Windows.Forms.RadioButton Rb_diffgross;
    private System.Windows.Forms.RadioButton Rb_bothgross;
    private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
    private System.Windows.Forms.ToolStripMenuItem editMenuItem;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Button BtnSubbill;
    private System.Windows.Forms.RadioButton Rb_otherBusiness;
    /// <summary>
    /// Label used as a drawing surface for the totals strip under the grid. Its Paint handler draws
    /// one box per grid column.
    /// </summary>
    private System.Windows.Forms.Label panel8;
    private System.Windows.Forms.Button TypeShowBtn;
    private System.Windows.Forms.Button btnExportPrint;
    private System.Windows.Forms.Button btnCompensate;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.ToolStripMenuItem detailMenuItem;
    private System.Windows.Forms.Button BtnPrint;
    private System.Windows.Forms.ToolStripMenuItem splitMenuItem;
    private System.Windows.Forms.GroupBox groupBox7;
    /// <summary>
    /// Sits alone in groupBox7. When it is checked, QueryRecords switches to another table name and
    /// finds no checked button in groupBox5 for the field set.
    /// </summary>
    private System.Windows.Forms.RadioButton rb_plate;

    /// <summary>
    /// Builds the designer controls and opens the ini file used by the query-setting handlers. It
    /// then applies the skin to the form's sub-controls, excluding radio buttons, check boxes, text
    /// boxes and picture boxes, and hooks the grid's scroll bars so the totals strip is repainted
    /// when the grid scrolls.
    /// </summary>
    public WeighingRecordForm2()
    {
        // Runs first because every later line reads controls that are created here, including
        // RecordGrid and its scroll-bar children.
        InitializeComponent();

        // Every read and write of the "query" section in this form goes through this instance,
        // from LoadSortSetting, SaveSortSetting and the combo-box change handlers.
        _ini = new IniFile(GlobalVars.IniFilePath, 10240);

        // The Where filter passes every sub-control that is not one of the four excluded types.
        // Those four keep the colours set in the designer.
        SkinManager.ApplySkin(this.SubControls(true).Where(d => (d is RadioButton || d is CheckBox || d is TextBox || d is PictureBox) == false));

        // DataGridView keeps its horizontal scroll bar at Controls[0] and its vertical one at
        // Controls[1]. They are hooked up here so the totals strip in panel8 gets redrawn whenever
        // the grid scrolls.
        hScrollBar1 = (HScrollBar)RecordGrid.Controls[0];
        vScrollBar1 = (VScrollBar)RecordGrid.Controls[1];

        // Both handlers only invalidate panel8. The totals cells are then redrawn at positions
        // shifted by the new scroll offset.
        hScrollBar1.ValueChanged += HScrollBarMove;
        vScrollBar1.ValueChanged += VScrollBarMove;

        this.EscapeToQuit();
    }

    /// <summary>
    /// Prepares the form in a fixed order: translation, radio handlers, default picker values and
    /// selections, query fields from the table schema, operator lists, restored selections, grid
    /// styling, the checkbox column, and finally the column layout.
    /// </summary>
    private void MainForm_Load(object sender, EventArgs e)
    {
        // Called with the form's Name, which the designer sets to "query".
        this.Name.Translate(this, true);
        // Must run before any rows are painted, because MainGridView_RowPostPaint compares level
        // values with the Text of Rb_cust, Rb_cartype and Rb_poundType4 set here.
        TranslateMenuItems();

        // The handlers are attached here rather than in the designer. The designer's own property
        // assignments therefore never trigger them, while the Checked assignments a few lines
        // below do.
        Rb_sale.CheckedChanged += RadioButtonFirst_CheckedChanged;
        Rb_purchase.CheckedChanged += RadioButtonFirst_CheckedChanged;
        Rb_transfer.CheckedChanged += RadioButtonFirst_CheckedChanged;
        Rb_other.CheckedChanged += RadioButtonFirst_CheckedChanged;
        Rb_all.CheckedChanged += RadioButtonFirst_CheckedChanged;

        // rb_plate is wired with the groupBox5 buttons because it must exclude them even though it
        // lives in another group box.
        Rb_platenumber.CheckedChanged += RadioButtonSecond_CheckedChanged;
        Rb_consignee.CheckedChanged += RadioButtonSecond_CheckedChanged;
        Rb_cust.CheckedChanged += RadioButtonSecond_CheckedChanged;
        Rb_cartype.CheckedChanged += RadioButtonSecond_CheckedChanged;
        Rb_poundType4.CheckedChanged += RadioButtonSecond_CheckedChanged;
        rb_plate.CheckedChanged += RadioButtonSecond_CheckedChanged;

        // Formatting the current time with a 00:00:00 time part and parsing it back gives midnight
        // of today. Both pickers therefore start at the beginning of the current day.
        gross_timePicker.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
        tare_timePicker.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));

        // These assignments fire the handlers just attached. Checking Rb_sale clears Rb_all, and
        // checking Rb_platenumber clears rb_plate, so the form opens with sale, plate number and
        // today selected.
        Rb_sale.Checked = true;
        Rb_platenumber.Checked = true;
        Rb_today.Checked = true;

        // The condition "1 <> 1" is never true, so this query returns only the column schema of
        // weight_information and no rows. That schema is all the loop below needs.
        string propertysql = "select * from weight_information where 1 <> 1";
        DataTable propertydata = weight_informationBLL.Instance.GetDataTable(propertysql);

        //查询条件
        string pty = string.Empty;
        // Each table column becomes a query field. String columns go to the text-condition boxes,
        // and DateTime or Int32 columns go to cboField4. A column whose name has no translation is
        // skipped.
        for (int i = 0; i < propertydata.Columns.Count; i++)
        {
            string colname = propertydata.Columns[i].ColumnName;
            string coltype = propertydata.Columns[i].DataType.Name;
            pty = colname.Translate(string.Empty);

            if (coltype == "String")
            {
                // A string column is offered as a time field only when "Visible" appears after the
                // first character of its name and the full name is also in
                // ConditonTimePropertyList.
                if (colname.LastIndexOf("Visible") > 0 && ConditonTimePropertyList.Contains(colname))
                {
                    if (!string.IsNullOrEmpty(pty) && !cboField1.Items.Contains(pty))
                    {
                        cboField1.Items.Add(pty);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(pty))
                    {
                        if (!cboField2.Items.Contains(pty))
                            cboField2.Items.Add(pty);
                        if (!cboField3.Items.Contains(pty))
                            cboField3.Items.Add(pty);
                    }
                }
            }
            else if (coltype == "DateTime" || coltype == "Int32")
            {
                if (!string.IsNullOrEmpty(pty))
                {
                    if (!cboField4.Items.Contains(pty))
                        cboField4.Items.Add(pty);
                }
            }

            // If two columns translate to the same display name, the first one keeps the mapping.
            // BuildComboCondition and BuildDateCondition turn a display name back into its column
            // through this dictionary.
            if (!string.IsNullOrEmpty(pty) && !_conditionNameDic.ContainsKey(pty))
            {
                _conditionNameDic.Add(pty, colname);
            }
        }

        // The operator lists must be loaded before LoadSortSetting. Otherwise the saved
        // SelectedIndex values would point into empty or stale item lists.
        this.Load_Options(_sysOpts.LanguageCode);
        LoadSortSetting();

        // These settings override the designer values, where the grid is ReadOnly and uses
        // FullColumnSelect.
        RecordGrid.AllowUserToAddRows = false;
        RecordGrid.AllowUserToDeleteRows = false;
        // The grid must be editable so the checkbox column can be ticked. Data columns bound from
        // a DataTable still accept edits in the cells only, not in the database.
        RecordGrid.ReadOnly = false;
        RecordGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        RecordGrid.BorderStyle = BorderStyle.None;
        RecordGrid.EnableHeadersVisualStyles = false;
        // Copies the header font name and size from the main form's grid, which _worker finds
        // among the open forms. That form must be open when this one loads, or this line throws.
        RecordGrid.ColumnHeadersDefaultCellStyle.Font = new Font(_worker.RecordGrid.ColumnHeadersDefaultCellStyle.Font.Name, _worker.RecordGrid.ColumnHeadersDefaultCellStyle.Font.Size, FontStyle.Bold);
        // Rows use the same font family and size as the headers but in regular weight.
        RecordGrid.Font = new Font(RecordGrid.ColumnHeadersDefaultCellStyle.Font.Name, RecordGrid.ColumnHeadersDefaultCellStyle.Font.Size);
        // QueryRecords sets this mode again before each bind and switches it to None afterwards to
        // freeze the fitted widths.
        RecordGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        RecordGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
        RecordGrid.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        RecordGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;

        // The checkbox column is inserted at index 0, which shifts every data column one place to
        // the right. Code that reads Cells[0] relies on this column being first, and so does
        // RefreshGridColumns, which starts labelling at index 1.
        _checkColumn = new DataGridViewCheckBoxColumn();
        // AllVoid, AllDelete and BtnCompensate_Click look up this column by the name "isCheck", so
        // the name must not change.
        _checkColumn.Name = "isCheck";
        // The header text is the translation of the literal checkbox label, with an empty
        // fallback.
        string ischeck = "选".Translate(string.Empty);
        _checkColumn.HeaderText = ischeck;
        RecordGrid.Columns.Insert(0, _checkColumn);

        // Without this handler, a checkbox tick stays uncommitted until focus leaves the cell.
        // Loops that read Cells[0] or isCheck straight afterwards would then miss it.
        RecordGrid.CurrentCellDirtyStateChanged += GridView_CurrentCellDirtyStateChanged;
        // Plates containing "重" are highlighted only when the upload platform setting contains
        // "鸿程".
        if (_sysOpts.CzUploadPlatform.Contains("鸿程"))
        {
            // The handler is attached only under that platform setting, so on other setups
            // MainGridView_RowPrePaint never runs.
            RecordGrid.RowPrePaint += MainGridView_RowPrePaint;
        }
        //刷新表格
        RefreshGridColumns();
    }

    /// <summary>
    /// Saves the field and operator selections when the form closes so LoadSortSetting can restore
    /// them next time.
    /// </summary>
    private void WeighingRecordForm2_FormClosed(object sender, FormClosedEventArgs e)
    {
        SaveSortSetting();
    }

    private void MainGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        // CurrentRow is used rather than e.RowIndex, so the ticket opened is whichever row is
        // current when the double-click fires.
        string serial = RecordGrid.Rows[RecordGrid.CurrentRow.Index].Cells["serial_number"].Value.ToString();
        // When a WeighingRecordForm is already open, it is brought forward and no second one is
        // created for this row.
        if (FormHelper.ActivateForm<WeighingRecordForm>())
        {
            return;
        }

        // The edit form is modal and disposed by the using block when it closes.
        using (var weightAlter = new WeighingRecordForm(serial))
        {
            weightAlter.ShowDialog();
        }
    }

    /// <summary>
    /// A new column width moves every later totals cell, so the strip is redrawn.
    /// </summary>
    private void MainGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
    {
        panel8.Invalidate();
    }

    /// <summary>
    /// Fires when rows are added or change state, which keeps the numbering in step after every
    /// rebind. Example: the fifth row, at index 4, shows "5".
    /// </summary>
    private void gridView1_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
    {
        // Row headers show 1-based numbers, so the first row is labelled "1".
        e.Row.HeaderCell.Value = (e.Row.Index + 1).ToString();
    }

    private void MainGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
    {
        // Colour rules are checked in order. When both net_weight and 压货量 are present, a net
        // weight above zero and up to the 压货量 value turns yellow, and anything above it turns red.
        // Otherwise an overload status turns the row red first, and only a row that is not
        // overloaded is coloured by its level column. Any exception in this block is swallowed so
        // painting never stops.
        if (e.RowIndex < RecordGrid.Rows.Count)
        {
            DataGridViewRow r = RecordGrid.Rows[e.RowIndex];
            try
            {
                if (RecordGrid.Columns.Contains("net_weight") && RecordGrid.Columns.Contains("压货量"))
                {
                    // If either cell value is null, calling ToString throws and the empty catch
                    // below leaves that row's colour unchanged.
                    string low_weight = r.Cells["net_weight"].Value.ToString();
                    string mix_weight = r.Cells["压货量"].Value.ToString();
                    float fmix_weight = 0;
                    // A value that fails to parse stays 0. With a net weight of 0 the row is not
                    // yellow, and it turns red only if 压货量 parses below 0.
                    float.TryParse(low_weight, out fmix_weight);
                    float fmimx_weight2 = 0;
                    float.TryParse(mix_weight, out fmimx_weight2);
                    if (fmix_weight > 0 && fmix_weight <= fmimx_weight2)
                    {
                        r.DefaultCellStyle.ForeColor = Color.Yellow;
                    }
                    else if (fmix_weight > fmimx_weight2)
                    {
                        r.DefaultCellStyle.ForeColor = Color.Red;
                    }
                }
                else
                {
                    bool isOverload = false;
                    if (RecordGrid.Columns.Contains("standard_status")) //标准的过磅单是判断超载为红色
                    {
                        var standardStatus = r.Cells["standard_status"].Value.ToString();
                        // Only these two status texts count as overload. Any other status falls
                        // through to the level colouring.
                        if (standardStatus == "超载" || standardStatus == "超限")
                        {
                            r.DefaultCellStyle.ForeColor = Color.Red;
                            isOverload = true;
                        }
                    }
                    if (!isOverload)
                    {
                        // The level column name comes from a resource string. The same name is
                        // used in QueryRecords when the level values are translated.
                        string levelColumn = StringResources.gwx(1031713592);
                        if (RecordGrid.Columns.Contains(levelColumn))
                        {
                            var dengji = r.Cells[levelColumn].Value.ToString();
                            // Levels are compared against the translated radio-button texts set in
                            // TranslateMenuItems, so those texts and the level values must
                            // translate the same way.
                            if (dengji == Rb_cust.Text)
                            {
                                r.DefaultCellStyle.ForeColor = Color.Yellow;
                            }
                            else if (dengji == Rb_cartype.Text)
                            {
                                r.DefaultCellStyle.ForeColor = Color.Plum;
                            }
                            else if (dengji == Rb_poundType4.Text)
                            {
                                r.DefaultCellStyle.ForeColor = Color.Red;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }

    //提交编辑
    private void GridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
    {
        // IsCurrentCellDirty is true only while an edit is still uncommitted, so this commits just
        // once per change.
        if (RecordGrid.IsCurrentCellDirty)
        {
            RecordGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
    }

    //查询
    public void QueryRecords(object sender, EventArgs e)
    {
        //刷新表格
        RefreshGridColumns();

        // The date condition is required only when the start picker is ticked and "today" is
        // selected. In every other case the date box may be left empty.
        if (gross_timePicker.Checked && Rb_today.Checked)
        {
            // The field text is put in front of the message. When the field itself is missing, the
            // message starts with an empty string.
            if (cboField1.Text == string.Empty || cboOperator1.Text == string.Empty)
            {
                MessageBox.Show(cboField1.Text + "选择条件为空，请选择。".Translate(StringResources.gwx(1031713558)));
                return;
            }
        }
        // A value typed in a row without a chosen field or operator stops the query here. A row
        // with an empty value is skipped by BuildWhereClause.
        if (cboValue2.Text != string.Empty)
        {
            if (cboField2.Text == string.Empty || cboOperator2.Text == string.Empty)
            {
                MessageBox.Show(cboValue2.Text + "选择条件为空，请选择。".Translate(StringResources.gwx(1031713558)));
                return;
            }
        }
        if (cboValue3.Text != string.Empty)
        {
            if (cboField3.Text == string.Empty || cboOperator3.Text == string.Empty)
            {
                MessageBox.Show(cboValue3.Text + "选择条件为空，请选择。".Translate(StringResources.gwx(1031713558)));
                return;
            }
        }
        if (cboValue4.Text != string.Empty)
        {
            if (cboField4.Text == string.Empty || cboOperator4.Text == string.Empty)
            {
                MessageBox.Show(cboValue4.Text + "选择条件为空，请选择。".Translate(StringResources.gwx(1031713558)));
                return;
            }
        }

        string v_strSql = StringResources.gwx(1031713787);
        // The Tag of the checked radio button in groupBox5 picks which field set is shown.
        // rb_plate sits in groupBox7, so when it is the checked one poundType is null.
        string poundType = (groupBox5.SubControls(false).Where(c => c is RadioButton rb && rb.Checked).FirstOrDefault() as RadioButton)?.Tag.ToString();
        // The field list depends on the Tag of the checked groupBox5 button. Example: Rb_consignee
        // has the Tag "consignee", so the fields configured for that key are shown.
        string[] showFields = ShowFieldsViewBLL.Instance.GetShowFields(poundType);
        // The configured field names are joined into one select list with the separator from the
        // resources.
        string fields = string.Join(StringResources.gwx(1031703283), showFields);

        string tableName = StringResources.gwx(1031713769);
        // rb_plate replaces the default table name. The backup check below can still override it.
        if (rb_plate.Checked)
        {
            tableName = StringResources.gwx(1031713747);
        }

        // With backup enabled, the table is chosen by how many whole calendar months lie between
        // each picker date and the current month. DateToInteger gives that count, and
        // BackupWeighingMonth is the boundary.
        if (_sysOpts.IsBackupWeighingData)
        {
            int backupMonth = _sysOpts.BackupWeighingMonth;
            // This is the first month still inside the backup window, and it is shown in the
            // message when a range straddles it. Example: with BackupWeighingMonth 3, it is the
            // month two months before now.
            string backupStart = DateTime.Now.AddMonths(_sysOpts.BackupWeighingMonth * -1 + 1).ToString(StringResources.gwx(1031713715));
            // Both pickers are measured in whole months back from now. Example: a start date in
            // the current month gives 0 and one from last month gives 1.
            int startMonths = DateToInteger(gross_timePicker.Value);
            int endMonths = DateToInteger(tare_timePicker.Value);
            // The time-field choice sits in the operator box of the first row, so its Text picks
            // which backup rule applies below.
            string timeField = cboOperator1.Text;
            if (timeField == "过皮时间(毛重时间)")
            {
                // When both ends are newer than the boundary, one table is used, and when both are
                // at or beyond it, the other is used. A range that crosses the boundary is
                // refused, and the query stops after the message.
                if (backupMonth > startMonths && backupMonth > endMonths)
                {
                    tableName = StringResources.gwx(1031713769);
                }
                else if (backupMonth <= startMonths && backupMonth <= endMonths)
                {
                    tableName = StringResources.gwx(1031713683);
                }
                else
                {
                    MessageBox.Show(string.Concat(StringResources.gwx(1031713393), backupStart, StringResources.gwx(1031713368), backupStart, StringResources.gwx(1031713367), DateTime.Now.ToString(StringResources.gwx(1031713358)), StringResources.gwx(1031713329)));
                    return;
                }
            }
            else if (timeField == StringResources.gwx(1031713312))
            {
                // The other two time fields look only at the start picker, so the end picker is
                // not compared with the boundary for them.
                tableName = backupMonth > startMonths ? StringResources.gwx(1031713683) : StringResources.gwx(1031713769);
            }
            else if (timeField == StringResources.gwx(1031713309))
            {
                tableName = backupMonth > startMonths ? StringResources.gwx(1031713769) : StringResources.gwx(1031713683);
            }
        }

        // The final SQL is the select prefix, the field list, the table, the where text and the
        // configured sort field, joined with resource strings in between. BuildWhereClause returns
        // its conditions each led by a connector, so an empty result adds nothing between the
        // prefix and the sort part.
        v_strSql = StringResources.gwx(1031711819) + fields + StringResources.gwx(1031713302) + tableName + StringResources.gwx(1031713285) + BuildWhereClause() + StringResources.gwx(1031713527) + _sysOpts.MainGridSortField + StringResources.gwx(1031713497);
        DataTable dt = weight_informationBLL.Instance.GetDataTable(v_strSql);

        // The totals row is rebuilt only when the query returns rows. An empty result leaves
        // _statistics_row as it was.
        if (dt.Rows.Count > 0)
        {
            // The statistics row is derived from the fresh table and is later read by panel8_Paint
            // and by the exports.
            _statistics_row = ShowFieldsViewBLL.Instance.CreateStatisticsRow(dt);
        }

        string levelColumn = StringResources.gwx(1031713592);
        string statusColumn = StringResources.gwx(1031710442);
        for (int i = 0; i < dt.Columns.Count; i++)
        {
            if (dt.Columns[i].ColumnName == levelColumn)
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    // Level values are translated in place so they match the translated
                    // radio-button texts that MainGridView_RowPostPaint compares them with.
                    dt.Rows[j][levelColumn] = dt.Rows[j][levelColumn].ToString().Translate(string.Empty);
                }
            }

            if (dt.Columns[i].ColumnName == statusColumn)
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    // A stored status of "0" is shown as "默认磅". Every other value is translated
                    // for display.
                    if (dt.Rows[j][statusColumn].ToString() != "0")
                    {
                        dt.Rows[j][statusColumn] = dt.Rows[j][statusColumn].ToString().Translate(string.Empty);
                    }
                    else
                    {
                        dt.Rows[j][statusColumn] = "默认磅";
                    }
                }
            }
        }

        //自动填充设置为按单元格填充，待数据加载后获取列宽，再更改为自动填充设置为无填充
        RecordGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;

        if (RecordGrid.InvokeRequired)
        {
            RecordGrid.Invoke(new Action<DataSet>(GridviewRefesh), new object[] { dt });
        }
        else
        {
            // Clearing DataSource first makes the grid drop the columns it generated for the
            // previous table before the new one is bound.
            RecordGrid.DataSource = null;
            RecordGrid.DataSource = dt;
        }

        // Widths are captured while auto-size is still on and re-applied after switching it to
        // None. Columns therefore start at their fitted width, then keep it and can be resized by
        // the user.
        Dictionary<string, int> columnWidthDic = RecordGrid.Columns.Cast<DataGridViewColumn>().ToDictionary(v => v.Name, v => v.Width);

        //自动填充设置为无填充
        RecordGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

        //列头多语言设置
        foreach (DataGridViewColumn col in RecordGrid.Columns)
        {
            // The indexer throws if a column name is not in the width map. This holds because the
            // map was built from the same column collection just above.
            col.HeaderText = col.Name.Translate(string.Empty);
            col.Width = columnWidthDic[col.Name];
        }

        // The totals strip is repainted so it shows the statistics row and the current column
        // widths of the new result.
        panel8.Invalidate();
        // An empty result is logged together with the full SQL text. The grid has already been
        // bound to the empty table by this point.
        if (dt.Rows.Count < 1)
        {
            LogHelper.Error("DbHelperSQL-QueryData" + v_strSql);
            return;
        }
    }

    //日期转整数
    private int DateToInteger(DateTime d)
    {
        // The result is the number of calendar months from d's month to the current month, and the
        // day of the month is ignored. Example: d on the 28th, two months before now, returns 2. A
        // future month returns a negative number.
        DateTime start = Convert.ToDateTime(d);
        // Both dates are moved to the first day of their month, so only year and month count.
        // Example: d in November of one year with now in January of the next year gives (1 × 12) +
        // (1 − 11) = 2.
        DateTime first = new DateTime(start.Year, start.Month, 1);
        DateTime last = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        return (last.Year - first.Year) * 12 + (last.Month - first.Month);
    }

    /// <summary>
    /// Opens the shown-fields dialog modally. If a ShowFieldsForm is already open, that form is
    /// brought forward and the re-query below does not run.
    /// </summary>
    private void SearchBlacklistButton_Click(object sender, EventArgs e)
    {
        if (FormHelper.ActivateForm<ShowFieldsForm>())
        {
            return;
        }

        ShowFieldsForm frmBlackSearch = new ShowFieldsForm();
        frmBlackSearch.ShowDialog(this);
        // The grid is re-queried after the field dialog closes, so any change to the shown fields
        // takes effect straight away.
        QueryRecords(null, null);
    }

    /// <summary>
    /// Manual entry needs the ManualReplenishment privilege. The edit form is then opened modally
    /// with an empty serial instead of a serial taken from the grid.
    /// </summary>
    private void BtnRecord_Click(object sender, EventArgs e)
    {
        if (!UserPrivilegesHelper.CurrentUserPrivileges.ManualReplenishment)
        {
            MessageBox.Show("您没有补录权限，请与管理员联系或登录管理员账号操作。".Translate(string.Empty));
            return;
        }

        if (FormHelper.ActivateForm<WeighingRecordForm>())
        {
            return;
        }

        using (var weightAlter = new WeighingRecordForm(string.Empty))
        {
            weightAlter.ShowDialog();
        }
    }

    /// <summary>
    /// Needs the IsDataExport privilege. The totals row is appended to the table while the grid is
    /// exported, so the exported file ends with a totals line.
    /// </summary>
    private void OutExcelOnClick(object sender, EventArgs e)
    {
        if (!UserPrivilegesHelper.CurrentUserPrivileges.IsDataExport)
        {
            MessageBox.Show("您没有导出权限，请与管理员联系或登录管理员账号操作。".Translate(StringResources.gwx(1031713133)));
            return;
        }
        //合计
        bool isExit = true;
        // The totals row is appended to the table only for the duration of the export, so it shows
        // up as the last exported line. It is then removed. If the table already holds that exact
        // row object, nothing is added or removed.
        if (dt != null && _statistics_row != null)
        {
            // DataRow does not override equality, so Contains matches only this very row object. A
            // copy added earlier does not count.
            isExit = dt.Rows.Cast<DataRow>().Contains(_statistics_row);
            if (!isExit)
            {
                DataRow r = dt.NewRow();
                // The totals values are copied into a new row, because a DataRow that belongs to
                // another table cannot be added here.
                r.ItemArray = _statistics_row.ItemArray;
                dt.Rows.Add(r);
            }
            RecordGrid.DataSource = dt;
        }
        // The main form performs the export from this form's grid. The false flag selects the
        // plain export rather than its print path.
        _worker.ExportGridToExcel(RecordGrid, false);
        if (!isExit)
        {
            // The appended totals row is the last row, so removing at Count - 1 takes out exactly
            // that row.
            dt.Rows.RemoveAt(dt.Rows.Count - 1);
        }
    }

    /// <summary>
    /// Same privilege check and totals handling as OutExcelOnClick. Only the flag passed to the
    /// export differs.
    /// </summary>
    private void OutExcelPrint(object sender, EventArgs e)
    {
        if (!UserPrivilegesHelper.CurrentUserPrivileges.IsDataExport)
        {
            MessageBox.Show("您没有导出权限，请与管理员联系或登录管理员账号操作。".Translate(StringResources.gwx(1031713133)));
            return;
        }
        //合计
        bool isExit = true;
        if (dt != null && _statistics_row != null)
        {
            isExit = dt.Rows.Cast<DataRow>().Contains(_statistics_row);
            if (!isExit)
            {
                DataRow r = dt.NewRow();
                r.ItemArray = _statistics_row.ItemArray;
                dt.Rows.Add(r);
            }
            RecordGrid.DataSource = dt;
        }
        // This is the same flow as the Excel export. The true flag makes ExportGridToExcel take
        // its print path.
        _worker.ExportGridToExcel(RecordGrid, true);
        if (!isExit)
        {
            dt.Rows.RemoveAt(dt.Rows.Count - 1);
        }
    }

    /// <summary>
    /// 图片查看
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BTNKanDaPic(object sender, EventArgs e)
    {
        // Opens the photo gallery for the current row. Any exception, including one from a short
        // serial or a folder that cannot be created, ends in a message box instead of a crash.
        try
        {
            if (RecordGrid.Rows.Count <= 0)
            {
                return;
            }
            if (FormHelper.ActivateForm<PhotoGalleryForm>())
            {
                return;
            }
            // The gallery receives three strings in this order: the picture folder, the video
            // folder and the serial number.
            string[] var = new string[3];
            var[0] = _sysOpts.PicturePath;
            var[1] = _sysOpts.VideoPath;
            if (RecordGrid.Rows.Count < 1)
            {
                var[2] = String.Empty;
            }
            else
            {
                string no = RecordGrid.Rows[RecordGrid.CurrentRow.Index].Cells["serial_number"].Value.ToString();
                var[2] = no;
                // Photos sit in nested folders built from the first 4, 6 and 8 characters of the
                // serial. A serial shorter than 8 characters throws, and the catch below reports
                // it.
                var[0] = var[0] + no.Substring(0, 4) + "\\" + no.Substring(0, 6) + "\\" + no.Substring(0, 8) + "\\";
                // The folders are created when missing so that the gallery always opens on an
                // existing path, even for a ticket with no photos.
                if (!Directory.Exists(var[0]))
                {
                    Directory.CreateDirectory(var[0]);
                }
                var[1] = var[1] + no.Substring(0, 4) + "\\" + no.Substring(0, 6) + "\\" + no.Substring(0, 8) + "\\";
                if (!Directory.Exists(var[1]))
                {
                    Directory.CreateDirectory(var[1]);
                }
            }
            // The gallery is modal and disposed when it closes.
            using (var frm = new PhotoGalleryForm(var))
            {
                frm.ShowDialog();
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show("异常信息：" + ex.Message);
        }
    }

    /// <summary>
    /// 打印小票
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Print_Click(object sender, EventArgs e)
    {
        // Opens the video-file selection form for the current row's serial. Exceptions are shown
        // to the user rather than propagated.
        try
        {
            if (RecordGrid.Rows.Count <= 0)
            {
                return;
            }
            // When the selection form is already open, it is brought forward and no second one is
            // created.
            if (FormHelper.ActivateForm<VideoFileSelectForm>())
            {
                return;
            }
            using (var billPrint = new VideoFileSelectForm(RecordGrid.Rows[RecordGrid.CurrentRow.Index].Cells["serial_number"].Value.ToString()))
            {
                billPrint.ShowDialog();
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show("异常信息：" + ex.Message);
        }
    }

    /// <summary>
    /// 重置查询条件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnRefresh_Click(object sender, EventArgs e)
    {
        // Only direct children of panel3 are reset. The radio buttons inside the group boxes keep
        // their state.
        foreach (Control c in panel3.Controls)
        {
            //如果是查询条件为下拉框
            if (c is ComboBox)
            {
                (c as ComboBox).SelectedIndex = -1;
                (c as ComboBox).Text = string.Empty;
            }
            //查询条件为时间类型
            else if (c is DateTimePicker)
            {
                (c as DateTimePicker).Value = DateTime.Now;
            }
        }
    }

    private void AnalysisshButton_Click(object sender, EventArgs e)
    {
        // The table bound to the grid is used directly, so the chart form receives the same
        // instance that the grid shows.
        DataTable dt = (DataTable)RecordGrid.DataSource;
        if (dt.Rows.Count < 1)
        {
            MessageBox.Show("没有可以分析的数据记录!");
            return;
        }
        else
        {
            // The last row of the bound table is removed before charting, so the chart is given
            // every row except the last one. This changes the bound table itself, not a copy.
            dt.Rows.RemoveAt(dt.Rows.Count - 1);
            using (var analysis = new DataChartForm(dt))
            {
                analysis.ShowIcon = false;
                analysis.ShowDialog(this);
            }
        }
    }

    /// <summary>
    /// Opens the field settings dialog modally and then refreshes the cached totals options, so the
    /// next query's statistics row follows the new settings.
    /// </summary>
    private void BtnTypeShow_Click(object sender, EventArgs e)
    {
        //显示字段列配置窗体
        FieldSettingsForm showFieldSet = new FieldSettingsForm();
        showFieldSet.ShowDialog();

        //更新缓存中的统计信息
        ShowFieldsViewBLL.Instance.RefreshSumOption();
    }

    /// <summary>
    /// 拼单
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnCompensate_Click(object sender, EventArgs e)
    {
        // Collects the serials of the ticked rows, checks their status when that column is shown,
        // and opens the merge form with exactly two of them. Any exception is logged with its full
        // text and shown to the user.
        try
        {
            List<string> serialList = new List<string>();
            for (int i = 0; i < RecordGrid.Rows.Count; i++)
            {
                var dr = RecordGrid.Rows[i];
                // A checkbox cell that is null or not a bool counts as unchecked.
                if (dr.Cells["isCheck"].Value as bool? ?? false)
                {
                    var serialnumber = dr.Cells["serial_number"].Value?.ToString();
                    if (!string.IsNullOrWhiteSpace(serialnumber))
                    {
                        // The status column is looked up by the translated name of "data_status",
                        // and the required status text is translated too, so both sides follow the
                        // same language.
                        var dataStatus = "data_status".Translate(string.Empty);
                        // The status check runs only when the translated data_status column is
                        // shown. When that column is hidden, checked tickets are accepted without
                        // checking their status.
                        if (RecordGrid.Columns.Contains(dataStatus))
                        {
                            var status = dr.Cells[dataStatus].Value?.ToString();
                            if (status != "整过完毕".Translate(string.Empty))
                            {
                                MessageBox.Show("过磅单【" + serialnumber + "】状态为【" + status.Translate(string.Empty) + "】，请先整过完毕该过磅单！");
                                return;
                            }
                        }
                        serialList.Add(serialnumber);
                    }
                }
            }
            // Exactly two tickets must be checked, and they are passed in grid order.
            if (serialList.Count != 2)
            {
                MessageBox.Show("请选择2条磅单！");
                return;
            }

            var ul = new MergeWeighingForm(serialList[0], serialList[1]);
            // The grid is re-queried only when the merge form closes with OK.
            if (ul.ShowDialog() == DialogResult.OK)
            {
                //刷新数据
                QueryRecords(null, null);
            }
        }
        catch (Exception exception)
        {
            LogHelper.Error("单据补录失败-Ex:" + exception.ToString());
            MessageBox.Show("异常信息：" + exception.Message);
        }
    }

    /// <summary>
    /// 报表
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnReport_Click(object sender, EventArgs e)
    {
        // The report needs the time field and its operator, and each missing one shows the same
        // message.
        if (cboField1.Text.Length <= 0)
        {
            MessageBox.Show("请确认查询条件！");
            return;
        }
        if (cboOperator1.Text.Length <= 0)
        {
            MessageBox.Show("请确认查询条件！");
            return;
        }
        // When a report viewer is already open, it is brought forward instead of opening a new
        // one.
        if (FormHelper.ActivateForm<ReportViewerForm>())
        {
            return;
        }

        // The viewer is built from the current where text and the two picker dates. It is shown
        // modeless, owned by this form.
        ReportViewerForm form = new ReportViewerForm(BuildWhereClause());
        form.SetStartDate(gross_timePicker.Value);
        form.SetEndDate(tare_timePicker.Value);
        form.Show(this);
    }

    /// <summary>
    /// 业务类型选择事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void RadioButtonFirst_CheckedChanged(object sender, EventArgs e)
    {
        // Rb_all and the business-type buttons live in different group boxes, so WinForms does not
        // make them exclusive. This handler clears the other side by hand.
        RadioButton rd1 = (RadioButton)sender;
        // Assigning Checked inside this handler fires it again for the button being changed.
        // Example: ticking Rb_sale sets Rb_all to false, and the nested call for Rb_all sees
        // Checked false and does nothing, so the chain stops.
        if (rd1 == Rb_all)
        {
            if (rd1.Checked)
            {
                Rb_sale.Checked = false;
                Rb_purchase.Checked = false;
                Rb_transfer.Checked = false;
                Rb_other.Checked = false;
            }
        }
        else
        {
            // The check runs on both the checking and the unchecking event of a business button.
            // It clears Rb_all only while at least one of the four is checked.
            if (Rb_sale.Checked || Rb_purchase.Checked || Rb_transfer.Checked || Rb_other.Checked)
            {
                Rb_all.Checked = false;
            }
        }
    }

    /// <summary>
    /// 磅单类型选择事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void RadioButtonSecond_CheckedChanged(object sender, EventArgs e)
    {
        // rb_plate sits in its own group box, apart from the groupBox5 buttons, so exclusion with
        // them is enforced here.
        RadioButton rd1 = (RadioButton)sender;
        // Same pattern as RadioButtonFirst_CheckedChanged. The nested call made by the unchecking
        // of rb_plate finds it unchecked and stops.
        if (rd1 == rb_plate)
        {
            if (rd1.Checked)
            {
                Rb_platenumber.Checked = false;
                Rb_consignee.Checked = false;
                Rb_cust.Checked = false;
                Rb_cartype.Checked = false;
                Rb_poundType4.Checked = false;
            }
        }
        else
        {
            if (Rb_platenumber.Checked || Rb_consignee.Checked || Rb_cust.Checked || Rb_cartype.Checked || Rb_poundType4.Checked)
            {
                rb_plate.Checked = false;
            }
        }
    }

    /// <summary>
    /// Wired in the designer to the KeyDown of the value boxes and the hidden end-value boxes, so
    /// Enter in any of them runs the query.
    /// </summary>
    private void textBox2_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            QueryRecords(null, null);
        }
    }

    /// <summary>
    /// Wired to the four operator boxes. It shows or hides a matching time picker depending on the
    /// selected text and stores the selection index in the ini file.
    /// </summary>
    private void Out_comboBoxSelectedindexChanged(object sender, EventArgs e)
    {
        ComboBox out_query = (ComboBox)sender;
        // The "out_comboBox" prefix is stripped from the name. What is left is appended to
        // "out_timePicker3" to find the matching picker.
        string v_last_controls_name = out_query.Name.Replace("out_comboBox", String.Empty);
        // Only the "ZH" and "EN" language codes are handled, each comparing with its own literal.
        // Other codes leave the picker's visibility as it is.
        if (_sysOpts.LanguageCode == "ZH")
        {
            if (out_query.Text == "过皮时间(毛重时间)")
            {
                out_query.Parent.Controls["out_timePicker3" + v_last_controls_name].Visible = true;
            }
            else
            {
                out_query.Parent.Controls["out_timePicker3" + v_last_controls_name].Visible = false;
            }
        }
        if (_sysOpts.LanguageCode == "EN")
        {
            if (out_query.Text == "Gross Weigh Time")
            {
                out_query.Parent.Controls["out_timePicker3" + v_last_controls_name].Visible = true;
            }
            else
            {
                out_query.Parent.Controls["out_timePicker3" + v_last_controls_name].Visible = false;
            }
        }

        // The selected index is saved under the "query" section, and LoadSortSetting restores it
        // from there on the next load.
        _ini.Write("query", out_query.Name, out_query.SelectedIndex.ToString());
    }

    /// <summary>
    /// Wired to cboField1 and cboField4. It only stores the selected index, so the next load
    /// restores the selection.
    /// </summary>
    private void ComboBoxSelectedindexChanged(object sender, EventArgs e)
    {
        ComboBox out_query = (ComboBox)sender;
        _ini.Write("query", out_query.Name, out_query.SelectedIndex.ToString());
    }

    /// <summary>
    /// Wired in the designer to cboField2 and cboField3, named "out_comboBox2" and "out_comboBox3".
    /// It stores the selection and then fills that row's value box with preset values for the
    /// chosen field.
    /// </summary>
    private void comboBox7SelectedIndexChanged(object sender, EventArgs e)
    {
        ComboBox cbox = (ComboBox)sender;
        _ini.Write("query", cbox.Name, cbox.SelectedIndex.ToString());

        // If the displayed text has no mapping, fields stays null and no field definition matches.
        // The matching value box is then cleared below.
        _conditionNameDic.TryGetValue(cbox.Text, out var fields);
        // The field definitions are fetched again on every selection change and matched by column
        // name.
        var propertyList = FieldDefinitionBLL.Instance.GetList(PoundTypes.Weighing, false);
        string tbName = string.Empty;
        var fieldEntity = propertyList.FirstOrDefault(x => x.FieldName == fields);
        if (fieldEntity == null)
        {
            if (cbox.Name == "out_comboBox2")
            {
                cboValue2.DataSource = null;
                cboValue2.Text = string.Empty;
            }
            if (cbox.Name == "out_comboBox3")
            {
                cboValue3.DataSource = null;
                cboValue3.Text = string.Empty;
            }
            if (cbox.Name == "out_comboBox4")
            {
                cboValue4.DataSource = null;
                cboValue4.Text = string.Empty;
            }
            return;
        }
        // A field with an empty associated name keeps whatever the value box already holds,
        // because neither branch below runs.
        tbName = fieldEntity.AssociatedField;
        if (!tbName.IsEmpty())
        {
            // An empty preset table also leaves the value box untouched.
            var tips = PresetInfoBLL.GetData(tbName);
            if (tips.Rows.Count > 0)
            {
                // Only the first column of the preset table is used for the drop-down values.
                string[] tipsDataList = new string[tips.Rows.Count];
                for (int i = 0; i < tips.Rows.Count; i++)
                {
                    tipsDataList[i] = tips.Rows[i][0].ToString();
                }
                if (cbox.Name == "out_comboBox2")
                {
                    // Text is reset after the DataSource is assigned. Binding selects the first
                    // item, which would otherwise show up as a filled-in query value.
                    cboValue2.DataSource = tipsDataList;
                    cboValue2.MaxDropDownItems = 10;
                    cboValue2.IntegralHeight = false;
                    cboValue2.Text = string.Empty;
                }
                if (cbox.Name == "out_comboBox3")
                {
                    cboValue3.DataSource = tipsDataList;
                    cboValue3.MaxDropDownItems = 10;
                    cboValue3.IntegralHeight = false;
                    cboValue3.Text = string.Empty;
                }
                if (cbox.Name == "out_comboBox4")
                {
                    cboValue4.DataSource = tipsDataList;
                    cboValue4.MaxDropDownItems = 10;
                    cboValue4.IntegralHeight = false;
                    cboValue4.Text = string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// 查看打印照片
    /// </summary>
    private void ShowPrintBTN(object sender, EventArgs e)
    {
        // Prints the stored ticket data for the current row through the main form.
        if (RecordGrid.Rows.Count < 1)
        {
            return;
        }
        // The serial is read from the current row, which is not necessarily the row that was
        // right-clicked.
        var serialnumber = RecordGrid.Rows[RecordGrid.CurrentRow.Index].Cells["serial_number"]?.Value;
        // The serial is passed as a parameter to this query rather than joined into the SQL text.
        DataTable dt = weight_informationBLL.Instance.GetDataTable("select top 1 Print from weight_information where serial_number = @serialnumber", serialnumber);
        // A missing record is logged and nothing is printed.
        if (dt.Rows.Count < 1)
        {
            LogHelper.Error("打印记录查询失败,serialnumber=" + serialnumber?.ToString());
            return;
        }
        string[] printLabelArray = { "单子", "磅单1", "磅单2", "打印次数" };
        string printLabelInitial = string.Empty;
        // The stored Print text maps to "1" through "4", and anything unrecognised falls back to
        // "1".
        if (dt.Rows[0]["Print"].ToString() == printLabelArray[0])
        {
            printLabelInitial = "1";
        }
        if (dt.Rows[0]["Print"].ToString() == printLabelArray[1])
        {
            printLabelInitial = "2";
        }
        if (dt.Rows[0]["Print"].ToString() == printLabelArray[2])
        {
            printLabelInitial = "3";
        }
        if (dt.Rows[0]["Print"].ToString() == printLabelArray[3])
        {
            printLabelInitial = "4";
        }
        if (printLabelInitial == String.Empty)
        {
            printLabelInitial = "1";
        }
        // The query result is wrapped in a new DataSet, because PrintWeighingReport takes a
        // DataSet.
        DataSet v_dt = new DataSet();
        v_dt.Tables.Add(dt);
        _worker.PrintWeighingReport(v_dt, 2);
        // The flag is set on the main form after the print call is made.
        _worker.StatusFlags["Print"] = true;
    }

    /// <summary>
    /// 查看磅单明细
    /// </summary>
    private void ShowDetail_Click(object sender, EventArgs e)
    {
        // Shows every column of the current ticket in a detail dialog, with column names replaced
        // by their translations.
        DataGridViewRow currentRow = RecordGrid.CurrentRow;
        if (currentRow == null)
        {
            return;
        }
        string serial = currentRow.Cells["serial_number"].Value.ToString();
        // A blank serial skips the query and no dialog is shown.
        if (!BaseTypeExt.IsNullOrWhiteSpace(serial))
        {
            // The serial is escaped by EscapeSqlLiteral before it is placed between the resource
            // parts of the SQL text.
            string sql = StringResources.gwx(1031716838) + EscapeSqlLiteral(serial) + StringResources.gwx(1031701449);
            DataTable table = weight_informationBLL.Instance.GetDataTable(sql);
            for (int i = 0; i < table.Columns.Count; i++)
            {
                string translated = table.Columns[i].ColumnName.Translate(string.Empty);
                // A column is renamed only when its translated name is not already taken, because
                // DataTable column names must be unique.
                if (!table.Columns.Contains(translated))
                {
                    table.Columns[i].ColumnName = table.Columns[i].ColumnName.Translate(string.Empty);
                }
            }
            // Rows[0] is read directly, so a serial that matches no rows throws here.
            new DetailDialog(table.Rows[0]) { Opacity = 0.95 }.Show(this);
        }
    }

    /// <summary>
    /// 打印选中磅单
    /// </summary>
    private void PrintChecked_Click(object sender, EventArgs e)
    {
        // Needs the Print privilege. Each ticked ticket is then loaded and printed.
        if (!UserPrivilegesHelper.CurrentUserPrivileges.Print)
        {
            MessageBox.Show("您没有补录权限，请与管理员联系或登录管理员账号操作。".Translate(StringResources.gwx(1031716772)));
            return;
        }
        string serial = string.Empty;
        for (int i = 0; i < RecordGrid.Rows.Count; i++)
        {
            // A row counts as checked when the checkbox cell's formatted text equals this resource
            // string. Each checked ticket is queried and printed separately.
            if (RecordGrid.Rows[i].Cells[0].FormattedValue.ToString() == StringResources.gwx(1031716759))
            {
                serial = RecordGrid.Rows[i].Cells["serial_number"].Value.ToString();
                // Each ticket is queried by its escaped serial, and a failed lookup is logged
                // together with the SQL text.
                string sql = StringResources.gwx(1031716736) + EscapeSqlLiteral(serial) + StringResources.gwx(1031701449);
                DataTable table = weight_informationBLL.Instance.GetDataTable(sql);
                if (table.Rows.Count < 1)
                {
                    NLog.LogManager.GetLogger(StringResources.gwx(1031709473)).Error(StringResources.gwx(1031713468) + sql);
                    // A checked ticket that cannot be found stops the loop, so checked rows after
                    // it are not printed. Print threads already started keep running.
                    return;
                }
                // The DataSet is declared inside the loop body, so each print thread captures its
                // own ticket data rather than a shared variable.
                DataSet reportData = new DataSet();
                reportData.Tables.Add(table);
                // Each ticket prints on its own background STA thread, because printing components
                // may need a single-threaded apartment. Background threads do not keep the process
                // alive once the form closes.
                Thread printThread = new Thread(() => _worker.PrintWeighingReport(reportData, 2)) { IsBackground = true };
                printThread.SetApartmentState(ApartmentState.STA);
                printThread.Start();
            }
        }
    }

    /// <summary>
    /// 全选/取消全选
    /// </summary>
    private void SelectAll_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < RecordGrid.Rows.Count; i++)
        {
            // Every row is set to the opposite of the last toggle state. Rows ticked one by one
            // are overwritten together.
            RecordGrid.Rows[i].Cells[0].Value = !_allChecked;
        }
        _allChecked = !_allChecked;
    }

    /// <summary>
    /// 作废单据
    /// </summary>
    private void AllVoid(object sender, EventArgs e)
    {
        // Voids the current and ticked tickets. The current row is marked checked first, so at
        // least that ticket is handled.
        LogHelper.Track(StringResources.gwx(1031716430));
        // Either privilege is enough to start. A user who has only VoidUnDone is limited further
        // for each ticket below.
        if (!UserPrivilegesHelper.CurrentUserPrivileges.DiscardData && !UserPrivilegesHelper.CurrentUserPrivileges.VoidUnDone)
        {
            MessageBox.Show(StringResources.gwx(1031716395).Translate(StringResources.gwx(1031716374)));
            return;
        }
        // With row selection and MultiSelect turned off, this passes only when a row is selected.
        if (RecordGrid.SelectedRows.Count < 1)
        {
            MessageBox.Show(StringResources.gwx(1031716593).Translate(StringResources.gwx(1031716570)));
            return;
        }
        // Nothing is changed unless the user confirms with OK.
        if (MessageBox.Show(StringResources.gwx(1031716557).Translate(StringResources.gwx(1031716522)), StringResources.gwx(1031711089), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
        {
            return;
        }

        int count = 0;
        // The current row is always marked, so it is voided even if its box was not ticked.
        RecordGrid.CurrentRow.Cells["isCheck"].Value = StringResources.gwx(1031716759);
        for (int i = 0; i < RecordGrid.Rows.Count; i++)
        {
            // Rows are taken as checked by comparing the checkbox cell's formatted text with the
            // same resource value that was written into the current row.
            if (RecordGrid.Rows[i].Cells[0].FormattedValue.ToString() != StringResources.gwx(1031716759))
            {
                continue;
            }
            string sql = string.Empty;
            string serial = RecordGrid.Rows[i].Cells["serial_number"].Value?.ToString();
            // Each ticket is fetched again so the privilege rule and the deduction rule work on
            // stored values, not on grid text.
            weight_informationEntity entity = weight_informationBLL.Instance.Get(x => x.serial_number == serial);
            if (entity == null)
            {
                LogHelper.Error(string.Concat(StringResources.gwx(1031716501), serial, StringResources.gwx(1031712595)));
            }
            else if (!UserPrivilegesHelper.CurrentUserPrivileges.DiscardData && UserPrivilegesHelper.CurrentUserPrivileges.VoidUnDone && entity.data_status != StringResources.gwx(1031713630))
            {
                _worker.ShowMsg(StringResources.gwx(1031716395).Translate(StringResources.gwx(1031716374)));
            }
            else
            {
                LogHelper.Track(string.Concat(StringResources.gwx(1031716214), serial));
                // The void statement carries the current time formatted to the second and the
                // escaped serial.
                sql = string.Concat(StringResources.gwx(1031716177), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), StringResources.gwx(1031716331), EscapeSqlLiteral(serial), StringResources.gwx(1031701449));
                // When deduction reversal is on and the ticket qualifies, the customer's deduction
                // goes back to zero first. The void SQL runs only if that update succeeds, so a
                // failed reversal leaves the ticket unvoided.
                if (_sysOpts.IsRechangeDeduct && entity.data_status == StringResources.gwx(1031716297) && !entity.consignee.IsEmpty())
                {
                    // A money value that cannot be converted is passed as whatever ToDecimal
                    // returns for it. The new amount is always zero.
                    decimal oldAmount = BaseTypeExt.ToDecimal(entity.money);
                    CustDeductionModel deduction = new CustDeductionModel
                    {
                        SerialNumber = entity.serial_number,
                        CustName = entity.consignee,
                        OldCustName = entity.consignee,
                        Amount = decimal.Zero,
                        OldAmount = oldAmount,
                        Description = StringResources.gwx(1031716281),
                        ActionUser = UserLoginManager.UserName
                    };
                    var result = T_ConsigneeDeductionRecordBLL.Instance.UpdateDeductionTrans(deduction);
                    if (result.Code == ResultCode.success)
                    {
                        weight_informationBLL.Instance.Execute(sql);
                        count++;
                        DayLogBLL.Instance.WriteLog(string.Concat(StringResources.gwx(1031716266), serial));
                    }
                    else
                    {
                        LogHelper.Error(string.Concat(StringResources.gwx(1031716233), entity.serial_number, StringResources.gwx(1031715966), result.Msg));
                    }
                }
                else if (weight_informationBLL.Instance.Execute(sql) > 0)
                {
                    count++;
                    DayLogBLL.Instance.WriteLog(string.Concat(StringResources.gwx(1031716266), serial));
                }
                // This track entry is written for every ticket that reached this branch, whether
                // or not it was voided.
                LogHelper.Track(StringResources.gwx(1031715937));
            }
        }
        // The success message and the refresh appear only when at least one ticket was voided.
        if (count > 0)
        {
            MessageBox.Show(StringResources.gwx(1031715918).Translate(string.Empty));
            QueryRecords(null, null);
        }
    }

    /// <summary>
    /// 删除单据
    /// </summary>
    private void AllDelete(object sender, EventArgs e)
    {
        // Deletes the current and ticked tickets, removes their photos and logs the serials. Needs
        // the DeleteData privilege.
        if (!UserPrivilegesHelper.CurrentUserPrivileges.DeleteData)
        {
            MessageBox.Show("您没有补录权限，请与管理员联系或登录管理员账号操作。".Translate(string.Empty));
            return;
        }
        if (RecordGrid.SelectedRows.Count < 1)
        {
            MessageBox.Show(StringResources.gwx(1031716593).Translate(string.Empty));
            return;
        }
        List<string> deletedSerials = new List<string>();
        // Nothing is deleted unless the user confirms with OK.
        if (MessageBox.Show(StringResources.gwx(1031715885).Translate(string.Empty), StringResources.gwx(1031711089), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
        {
            return;
        }

        int count = 0;
        // As in AllVoid, the current row is forced to checked before the loop.
        RecordGrid.CurrentRow.Cells["isCheck"].Value = StringResources.gwx(1031716759);
        for (int i = 0; i < RecordGrid.Rows.Count; i++)
        {
            // The serial is read before the checkbox test, so an empty serial ends the loop even
            // on an unchecked row.
            string serial = RecordGrid.Rows[i].Cells["serial_number"].Value.ToString();
            // Processing stops at the first row with an empty serial. Later rows are skipped even
            // if they are checked.
            if (serial.IsEmpty())
            {
                break;
            }
            if (RecordGrid.Rows[i].Cells[0].FormattedValue.ToString() != StringResources.gwx(1031716759))
            {
                continue;
            }
            deletedSerials.Add(serial);
            // The serial and timestamp are passed as parameters. Photos are removed only when this
            // statement affects at least one row.
            int affected = weight_informationBLL.Instance.Execute(StringResources.gwx(1031715848), DateTime.Now, serial);
            LogHelper.Track(string.Concat(StringResources.gwx(1031715979), serial));
            if (affected > 0)
            {
                count++;
                try
                {
                    // The photo folder is built from the first 4, 6 and 8 characters of the
                    // serial, the same layout BTNKanDaPic uses. A serial shorter than 8 characters
                    // throws into the catch below.
                    string picturePath = _sysOpts.PicturePath + serial.Substring(0, 4) + "\\" + serial.Substring(0, 6) + "\\" + serial.Substring(0, 8) + "\\";
                    if (!Directory.Exists(picturePath))
                    {
                        // The folder is created when missing so that the file search does not fail
                        // on a path that does not exist.
                        Directory.CreateDirectory(picturePath);
                    }
                    // Files are matched by a pattern built around the serial and searched in all
                    // subfolders of that folder.
                    string[] files = FileHelper.GetFiles(picturePath, string.Concat(StringResources.gwx(1031703982), serial, StringResources.gwx(1031703982)), SearchOption.AllDirectories);
                    // Files are deleted from last to first. A failure on one file ends the loop,
                    // and the catch below logs it.
                    for (int j = files.Length - 1; j >= 0; j--)
                    {
                        File.Delete(files[j]);
                    }
                    LogHelper.Track(string.Concat(StringResources.gwx(1031715979), serial, StringResources.gwx(1031715696)));
                }
                catch (Exception ex)
                {
                    LogHelper.Error(string.Concat(StringResources.gwx(1031715695), ex.ToString()));
                }
            }
            // The ticket is looked up again after the statement. Finding it leads to one more
            // track entry.
            weight_informationEntity entity = weight_informationBLL.Instance.Get(x => x.serial_number == serial);
            if (entity != null)
            {
                LogHelper.Track(StringResources.gwx(1031715666));
            }
        }
        if (count > 0)
        {
            // The day log lists every deleted serial, joined with the resource separator.
            string log = string.Concat(StringResources.gwx(1031715635), string.Join(StringResources.gwx(1031703283), deletedSerials));
            DayLogBLL.Instance.WriteLog(log);
            MessageBox.Show(string.Format(StringResources.gwx(1031715618), StringResources.gwx(1031715602).Translate(string.Empty), deletedSerials.Count));
            QueryRecords(null, null);
        }
    }

    /// <summary>
    /// 修改单据
    /// </summary>
    private void AllUpdate(object sender, EventArgs e)
    {
        // Opens the deduction form for the ticked tickets. Needs the EditRecord privilege.
        if (!UserPrivilegesHelper.CurrentUserPrivileges.EditRecord)
        {
            MessageBox.Show(StringResources.gwx(1031715825).Translate(string.Empty));
            return;
        }
        // If a DeductionForm is already open, it is brought forward and this click does nothing
        // more.
        if (FormHelper.ActivateForm<DeductionForm>())
        {
            return;
        }
        List<string> serials = new List<string>();
        for (int i = 0; i < RecordGrid.Rows.Count; i++)
        {
            // Checked rows are found by the checkbox cell's formatted text, as in AllVoid.
            if (RecordGrid.Rows[i].Cells[0].FormattedValue.ToString() == StringResources.gwx(1031716759))
            {
                serials.Add(RecordGrid.Rows[i].Cells["serial_number"].Value.ToString());
            }
        }
        // The form receives every checked serial. An empty array is passed when nothing is
        // checked.
        DeductionForm form = new DeductionForm(serials.ToArray());
        form.ShowDialog(this);
        // The grid is re-queried after the form closes, whatever result it returned.
        QueryRecords(null, null);
    }

    /// <summary>
    /// 校验查询条件
    /// </summary>
    public void ValidateFilters()
    {
        // This repeats the checks made at the top of QueryRecords. It returns after showing the
        // first problem, and the caller cannot tell that a check failed.
        if (gross_timePicker.Checked && Rb_today.Checked)
        {
            if (cboField1.Text == string.Empty || cboOperator1.Text == string.Empty)
            {
                MessageBox.Show(cboField1.Text + "选择条件为空，请选择。".Translate(StringResources.gwx(1031713558)));
                return;
            }
        }
        if (cboValue2.Text != string.Empty)
        {
            if (cboField2.Text == string.Empty || cboOperator2.Text == string.Empty)
            {
                MessageBox.Show(cboValue2.Text + "选择条件为空，请选择。".Translate(StringResources.gwx(1031713558)));
                return;
            }
        }
        if (cboValue3.Text != string.Empty)
        {
            if (cboField3.Text == string.Empty || cboOperator3.Text == string.Empty)
            {
                MessageBox.Show(cboValue3.Text + "选择条件为空，请选择。".Translate(StringResources.gwx(1031713558)));
                return;
            }
        }
        if (cboValue4.Text != string.Empty)
        {
            if (cboField4.Text == string.Empty || cboOperator4.Text == string.Empty)
            {
                MessageBox.Show(cboValue4.Text + "选择条件为空，请选择。".Translate(StringResources.gwx(1031713558)));
                return;
            }
        }
    }

    /// <summary>
    /// 生成查询条件
    /// </summary>
    public string BuildWhereClause()
    {
        string where = string.Empty;
        string condition;
        string and = StringResources.gwx(1031715814);
        // As in QueryRecords, the date condition is added only when the start picker is ticked and
        // "today" is selected. Missing fields show a message here and again inside
        // BuildDateCondition.
        if (gross_timePicker.Checked && Rb_today.Checked)
        {
            if (cboField1.Text == string.Empty || cboOperator1.Text == string.Empty)
            {
                MessageBox.Show("选择条件为空，请选择。".Translate(StringResources.gwx(1031713558)));
            }
            // BuildDateCondition returns an empty string when a field or operator is missing, so
            // no date text is added in that case.
            condition = BuildDateCondition(1, cboField1, cboOperator1, gross_timePicker, tare_timePicker);
            if (!string.IsNullOrEmpty(condition))
            {
                where = where + and + condition;
            }
        }
        // A row with an empty value box adds no condition, even when a field and operator are
        // chosen.
        if (cboValue2.Text != string.Empty)
        {
            condition = BuildComboCondition(2, cboField2, cboOperator2, cboValue2, cboValueEnd2);
            if (!string.IsNullOrEmpty(condition))
            {
                where = where + and + condition;
            }
        }
        if (cboValue3.Text != string.Empty)
        {
            condition = BuildComboCondition(3, cboField3, cboOperator3, cboValue3, cboValueEnd3);
            if (!string.IsNullOrEmpty(condition))
            {
                where = where + and + condition;
            }
        }
        if (cboValue4.Text != string.Empty)
        {
            condition = BuildComboCondition(4, cboField4, cboOperator4, cboValue4, cboValueEnd4);
            if (!string.IsNullOrEmpty(condition))
            {
                where = where + and + condition;
            }
        }

        // The radio filters append fixed fragments. Buttons in different group boxes can each add
        // their own fragment to the same where text.
        if (Rb_all.Checked)
        {
            where += StringResources.gwx(1031715794);
        }
        // The sale filter is skipped when the app setting under that key equals the compared
        // resource value.
        if (Rb_sale.Checked && ConfigurationManager.AppSettings[StringResources.gwx(1031715767)] != StringResources.gwx(1031705532))
        {
            where += StringResources.gwx(1031715740);
        }
        if (Rb_purchase.Checked)
        {
            where += StringResources.gwx(1031715421);
        }
        if (Rb_transfer.Checked)
        {
            where += StringResources.gwx(1031715377);
        }
        if (Rb_other.Checked)
        {
            where += StringResources.gwx(1031715344);
        }
        if (Rb_otherBusiness.Checked)
        {
            where += StringResources.gwx(1031715570);
        }
        if (Rb_consignee.Checked)
        {
            where += StringResources.gwx(1031715541);
        }
        if (Rb_cust.Checked)
        {
            where += StringResources.gwx(1031715511);
        }
        if (Rb_cartype.Checked)
        {
            where += StringResources.gwx(1031715476);
        }
        if (Rb_poundType4.Checked)
        {
            where += StringResources.gwx(1031715190);
        }

        // The quick date ranges build different SQL for MySQL than for other databases. The date
        // is formatted on the client from the local clock.
        string dateFormat = StringResources.gwx(1031703218);
        string quote = StringResources.gwx(1031701449);
        // Each quick range has one MySQL form and one form for other databases, and both compare
        // against dates taken from the local clock.
        if (DatabaseHelper.DbType == DatabaseType.MySql)
        {
            if (Rb_thismonth.Checked)
            {
                where = where + StringResources.gwx(1031715159) + DateTime.Now.AddDays(-2d).ToString(dateFormat) + quote;
            }
            if (Rb_last2day.Checked)
            {
                where = where + StringResources.gwx(1031715104) + DateTime.Now.ToString(dateFormat) + quote;
            }
            if (Rb_yesterday.Checked)
            {
                where = where + StringResources.gwx(1031715322) + DateTime.Now.ToString(StringResources.gwx(1031715284)) + quote;
            }
            if (Rb_diffgross.Checked)
            {
                where = where + StringResources.gwx(1031715159) + DateTime.Now.AddDays(-1d).ToString(dateFormat) + quote;
            }
            if (Rb_diffgross.Checked)
            {
                where = where + StringResources.gwx(1031715159) + DateTime.Now.AddDays(-1d).ToString(dateFormat) + StringResources.gwx(1031715267) + DateTime.Now.ToString(dateFormat) + quote;
            }
            if (Rb_bothgross.Checked)
            {
                where = where + StringResources.gwx(1031715159) + DateTime.Now.AddDays(-1d).ToString(dateFormat) + StringResources.gwx(1031715267) + DateTime.Now.ToString(dateFormat) + quote;
            }
        }
        else
        {
            if (Rb_thismonth.Checked)
            {
                where = where + StringResources.gwx(1031715228) + DateTime.Now.AddDays(-2d).ToString(dateFormat) + quote;
            }
            if (Rb_last2day.Checked)
            {
                where = where + StringResources.gwx(1031714932) + DateTime.Now.ToString(dateFormat) + quote;
            }
            if (Rb_yesterday.Checked)
            {
                where = where + StringResources.gwx(1031714893) + DateTime.Now.ToString(StringResources.gwx(1031715284)) + quote;
            }
            if (Rb_diffgross.Checked)
            {
                where = where + StringResources.gwx(1031715228) + DateTime.Now.AddDays(-1d).ToString(dateFormat) + quote;
            }
            if (Rb_bothgross.Checked)
            {
                where = where + StringResources.gwx(1031715228) + DateTime.Now.AddDays(-1d).ToString(dateFormat) + StringResources.gwx(1031714850) + DateTime.Now.ToString(dateFormat) + quote;
            }
        }
        return where;
    }

    /// <summary>
    /// 生成下拉框查询条件
    /// </summary>
    public string BuildComboCondition(int index, ComboBox fieldBox, ComboBox operatorBox, ComboBox valueBox, ComboBox endBox)
    {
        string condition;
        string field = string.Empty;
        if (fieldBox.Text != string.Empty)
        {
            // The field text must be a key in _conditionNameDic, or the indexer throws
            // KeyNotFoundException.
            field = _conditionNameDic[fieldBox.Text];
        }
        else
        {
            return string.Empty;
        }
        // The value is escaped before being joined into the SQL text.
        string value = EscapeSqlLiteral(valueBox.Text);
        string quote = StringResources.gwx(1031701449);
        // Indexes 3 to 7 build their own operator text around the value. Any other index puts the
        // operator box's text between the field and a quoted value.
        switch (operatorBox.SelectedIndex)
        {
            // Example: a field mapped to the column consignee, operator index 3 and the value
            // O'Brien give consignee, the fragment for case 3, O''Brien and the closing quote.
            case 3:
                condition = field + StringResources.gwx(1031715066) + value + quote;
                break;
            case 4:
                condition = field + StringResources.gwx(1031715060) + value + quote;
                break;
            case 5:
                condition = field + StringResources.gwx(1031715054) + value + quote;
                break;
            case 6:
                condition = field + StringResources.gwx(1031715032) + value + StringResources.gwx(1031714357);
                break;
            case 7:
                condition = field + StringResources.gwx(1031715017) + value + StringResources.gwx(1031714357);
                break;
            default:
                condition = field + operatorBox.Text + quote + value + quote;
                break;
        }
        return condition;
    }

    /// <summary>
    /// 转义SQL字符串字面量
    /// </summary>
    private static string EscapeSqlLiteral(string value)
    {
        // Null passes straight through. Every single quote is doubled, so O'Brien becomes
        // O''Brien. MySQL also doubles each backslash first, because it treats backslash as an
        // escape character in string literals.
        if (value == null)
        {
            return null;
        }
        string escaped = value;
        if (DatabaseHelper.DbType == DatabaseType.MySql)
        {
            escaped = escaped.Replace("\\", "\\\\");
        }
        return escaped.Replace("'", "''");
    }

    /// <summary>
    /// 生成时间查询条件
    /// </summary>
    public string BuildDateCondition(int index, ComboBox fieldBox, ComboBox operatorBox, DateTimePicker startPicker, DateTimePicker endPicker)
    {
        // The message prefix is translated once, and the row index is placed between it and the
        // translated message text.
        string prefix = StringResources.gwx(1031715002).Translate(string.Empty);
        if (fieldBox.Text == string.Empty)
        {
            MessageBox.Show(prefix + index.ToString() + StringResources.gwx(1031714969).Translate(string.Empty));
            return string.Empty;
        }
        if (operatorBox.Text == string.Empty)
        {
            MessageBox.Show(prefix + index.ToString() + StringResources.gwx(1031714969).Translate(string.Empty));
            return string.Empty;
        }
        // DateTime.ToString is never empty, so in practice this check and the end-date check below
        // never stop the method.
        if (startPicker.Value.ToString() == string.Empty)
        {
            MessageBox.Show(prefix + index.ToString() + StringResources.gwx(1031714948).Translate(string.Empty));
            return string.Empty;
        }
        if (endPicker.Value.ToString() == string.Empty && operatorBox.SelectedIndex == 2)
        {
            MessageBox.Show(prefix + index.ToString() + StringResources.gwx(1031718755).Translate(string.Empty));
            return string.Empty;
        }

        string condition;
        // The display name must be a key in _conditionNameDic, or the indexer throws.
        string field = _conditionNameDic[fieldBox.Text];
        // Only SQL Server and MySQL wrap the field in a format string. Other database types use
        // the bare column name.
        switch (DatabaseHelper.DbType)
        {
            case DatabaseType.SqlServer:
                field = string.Format(StringResources.gwx(1031718720), field);
                break;
            case DatabaseType.MySql:
                field = string.Format(StringResources.gwx(1031718702), field);
                break;
        }

        // Picker values are formatted to the second. Example: a start at midnight today formats as
        // yyyy-MM-dd 00:00:00.
        string timeFormat = "yyyy-MM-dd HH:mm:ss";
        string quote = StringResources.gwx(1031701449);
        // Index 1 and the default compare against the start time only. Index 2 is a range from the
        // start time to the end time, both formatted to the second.
        switch (operatorBox.SelectedIndex)
        {
            case 1:
                condition = field + StringResources.gwx(1031718881) + startPicker.Value.ToString(timeFormat) + quote;
                break;
            case 2:
                condition = field + StringResources.gwx(1031718875) + startPicker.Value.ToString(timeFormat) + StringResources.gwx(1031718858) + endPicker.Value.ToString(timeFormat) + quote;
                break;
            default:
                condition = field + StringResources.gwx(1031718903) + startPicker.Value.ToString(timeFormat) + quote;
                break;
        }
        return condition;
    }

    /// <summary>
    /// 按显示字段刷新表格列
    /// </summary>
    private void RefreshGridColumns()
    {
        List<ShowFieldsViewEntity> showFields = ShowFieldsViewBLL.Instance.GetShowFieldList();
        // If no fields are configured, the query falls back to the resource column list. This
        // query is used to build the column layout.
        string columns = string.Join(StringResources.gwx(1031700805), showFields.Select(x => x.FieldsName));
        if (columns.IsEmpty())
        {
            columns = StringResources.gwx(1031703982);
        }
        string sql = StringResources.gwx(1031713787) + columns + StringResources.gwx(1031718840);
        DataTable table = weight_informationBLL.Instance.GetDataTable(sql);
        RecordGrid.DataSource = table;
        // Labelling starts at column 1 because column 0 is the checkbox column. The configured
        // field order must match the column order the query returns.
        int columnIndex = 1;
        foreach (ShowFieldsViewEntity field in showFields)
        {
            // The field name itself is the fallback, so a field without a translation shows its
            // raw name.
            string header = field.FieldsName.Translate(field.FieldsName);
            // An index past the last column throws when more fields are configured than the query
            // returned.
            RecordGrid.Columns[columnIndex].HeaderText = header;
            columnIndex++;
        }
    }

    /// <summary>
    /// 读取查询条件设置
    /// </summary>
    private void LoadSortSetting()
    {
        string section = "query";
        foreach (ComboBox box in new ComboBox[] { cboField1, cboField2, cboField3, cboField4, cboOperator1, cboOperator2, cboOperator3, cboOperator4 })
        {
            try
            {
                string value = _ini.Read(section, box.Name, string.Empty);
                // A missing or out-of-range saved index throws, and the catch ignores it, so that
                // box keeps its current selection.
                box.SelectedIndex = BaseTypeExt.ToInt32(value);
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// 保存查询条件设置
    /// </summary>
    private void SaveSortSetting()
    {
        // The field and operator selections are written on close, so the last query layout is
        // restored next time.
        foreach (ComboBox box in new ComboBox[] { cboField1, cboField2, cboField3, cboField4, cboOperator1, cboOperator2, cboOperator3, cboOperator4 })
        {
            _ini.Write("query", box.Name, box.SelectedIndex.ToString());
        }
    }

    /// <summary>
    /// 按语言加载运算符选项
    /// </summary>
    private void Load_Options(string languageCode)
    {
        // Any language code other than "ZH" or "EN" keeps the item lists set in the designer.
        if (languageCode == "ZH")
        {
            cboOperator1.Items.Clear();
            cboOperator1.Items.Add(StringResources.gwx(1031713312));
            cboOperator1.Items.Add(StringResources.gwx(1031713309));
            cboOperator1.Items.Add("过皮时间(毛重时间)");
            // The operator positions must match the cases in BuildComboCondition. Indexes 3 to 7
            // there depend on this order.
            object[] operators =
            {
                StringResources.gwx(1031712089), StringResources.gwx(1031712097), StringResources.gwx(1031718520),
                StringResources.gwx(1031718512), StringResources.gwx(1031718507), StringResources.gwx(1031718498),
                StringResources.gwx(1031718493), StringResources.gwx(1031718486), StringResources.gwx(1031712587)
            };
            foreach (ComboBox box in new ComboBox[] { cboOperator2, cboOperator3, cboOperator4 })
            {
                box.Items.Clear();
                box.Items.AddRange(operators);
            }
        }
        if (languageCode == "EN")
        {
            cboOperator1.Items.Clear();
            cboOperator1.Items.Add(StringResources.gwx(1031718469));
            cboOperator1.Items.Add(StringResources.gwx(1031718448));
            cboOperator1.Items.Add("Gross Weigh Time");
            object[] operators =
            {
                StringResources.gwx(1031712089), StringResources.gwx(1031712097), StringResources.gwx(1031718520),
                StringResources.gwx(1031718512), StringResources.gwx(1031718507), StringResources.gwx(1031718498),
                StringResources.gwx(1031718444), StringResources.gwx(1031718429), StringResources.gwx(1031712587)
            };
            foreach (ComboBox box in new ComboBox[] { cboOperator2, cboOperator3, cboOperator4 })
            {
                box.Items.Clear();
                box.Items.AddRange(operators);
            }
        }
    }

    /// <summary>
    /// 绘制合计行
    /// </summary>
    private void panel8_Paint(object sender, PaintEventArgs e)
    {
        int columnCount = RecordGrid.Columns.Count;
        DataGridViewColumnCollection columns = RecordGrid.Columns;
        Graphics graphics = e.Graphics;
        // Drawing starts at the right edge of the row headers, so the label ends where the first
        // column begins.
        int x = RecordGrid.RowHeadersWidth;
        StringFormat format = new StringFormat();
        format.Alignment = StringAlignment.Far;
        if (_statistics_row != null)
        {
            // Everything is drawn shifted left by the horizontal scroll offset, so the totals stay
            // lined up with the scrolled columns.
            graphics.DrawString(StringResources.gwx(1031718414), panel8.Font, new SolidBrush(SkinManager.GetSkin().ForeColor), x - hScrollBar1.Value, 10f, format);
            // Every grid column gets a box, including the checkbox column. That column's name
            // "isCheck" is not in the statistics table, so its index is -1 and no value is drawn.
            for (int i = 0; i < columnCount; i++)
            {
                Pen pen = new Pen(SkinManager.GetSkin().GridLineColor, 1f);
                // Each box is 25 pixels high starting 3 pixels down, inside the 32-pixel strip.
                graphics.DrawRectangle(pen, x - hScrollBar1.Value, 3, columns[i].Width, 25);
                // x is moved to the column's right edge before the value is drawn. Far alignment
                // then right-aligns each total against that edge.
                x += columns[i].Width;
                int index = _statistics_row.Table.Columns.IndexOf(columns[i].Name);
                if (index > -1)
                {
                    float value;
                    // A failed parse leaves value at 0, which the check below treats as blank.
                    float.TryParse(_statistics_row[index].ToString(), out value);
                    // Zero, negative and unparseable totals are left blank.
                    if (value > 0f)
                    {
                        string numberFormat = StringResources.gwx(1031718653);
                        // The number format switches when the first weight unit, in lower case,
                        // equals the compared resource value.
                        if (DeviceKit.Device.WeighParams.MainParams.WeightUnit1.ToLower() == StringResources.gwx(1031704896))
                        {
                            numberFormat = StringResources.gwx(1031718647);
                        }
                        graphics.DrawString(string.Format(numberFormat, value), panel8.Font, new SolidBrush(SkinManager.GetSkin().ForeColor), x - hScrollBar1.Value, 10f, format);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 多语言设置
    /// </summary>
    private void TranslateMenuItems()
    {
        Rb_consignee.Text = PoundTypes.Purchase.ToString().Translate("收货单位");
        Rb_cust.Text = PoundTypes.Sales.ToString().Translate("供应商/客户");
        Rb_cartype.Text = PoundTypes.Turnover.ToString().Translate("车类/排号");
        Rb_poundType4.Text = PoundTypes.Other.ToString().Translate(StringResources.gwx(1031718577));
        editMenuItem.Text = StringResources.gwx(1031718574).Translate("修改");
        printMenuItem.Text = StringResources.gwx(1031718530).Translate(StringResources.gwx(1031718262));
        deleteMenuItem.Text = StringResources.gwx(1031718247).Translate(StringResources.gwx(1031713475));
        voidMenuItem.Text = StringResources.gwx(1031718231).Translate(StringResources.gwx(1031718201));
        printPhotoMenuItem.Text = StringResources.gwx(1031718184).Translate(StringResources.gwx(1031718173));
        selectAllMenuItem.Text = StringResources.gwx(1031718154).Translate(StringResources.gwx(1031718399));
        splitMenuItem.Text = StringResources.gwx(1031718376).Translate(StringResources.gwx(1031718362));
        // Splitting is offered only when the upload platform setting contains "鸿程".
        if (!_sysOpts.CzUploadPlatform.Contains("鸿程"))
        {
            // The split item is hidden under every other platform setting, so ActionClick can only
            // be reached when that setting matches.
            splitMenuItem.Visible = false;
        }
    }

    /// <summary>
    /// 拆单
    /// </summary>
    private void ActionClick(object sender, EventArgs e)
    {
        // With single-row selection, this returns only when no row is selected.
        if (RecordGrid.SelectedRows.Count < 1)
        {
            return;
        }
        weight_informationEntity weightEntity;
        var currentRowIndex = RecordGrid.CurrentRow.Index;
        var selectedDeliveryNo = RecordGrid.Rows[currentRowIndex].Cells["serial_number"].Value.ToString();
        // A serial with no stored ticket leaves the entity null, and nothing is opened.
        weightEntity = weight_informationBLL.Instance.GetModelByNo(selectedDeliveryNo);
        if (weightEntity != null)
        {
            // The plan model carries the ticket's variety, specification and the memo fields
            // listed here, copied from memo11 to memo1, memo12 to memo2 and so on.
            CarPlanModel carPlanModel = new CarPlanModel
            {
                variety = weightEntity.variety,
                specification = weightEntity.specification,
                memo1 = weightEntity.memo11,
                memo2 = weightEntity.memo12,
                memo3 = weightEntity.memo13,
                memo4 = weightEntity.memo14,
                memo5 = weightEntity.memo15,
                memo7 = weightEntity.memo17,
                memo8 = weightEntity.memo18,
                memo9 = weightEntity.memo19
            };
            // A net weight that does not parse is passed as 0.
            using (var actionForm = new GoodsSplitForm(weightEntity.variety, Utils.StrToDouble(weightEntity.net_weight.ToString(), 0d), carPlanModel, selectedDeliveryNo))
            {
                actionForm.StartPosition = FormStartPosition.CenterScreen;
                actionForm.Location = new Point(500, 500);
                // The split form reports its result through this handler, which saves the split
                // lines.
                actionForm.AddMessageHandler(new EventHandler<MessageArgs>(ActionForm_UploadProcess));
                actionForm.ShowDialog();
            }
        }
    }

    private void ActionForm_UploadProcess(object sender, MessageArgs e)
    {
        // If the message object is not a List<GoodsModel>, lst is null and is still passed to
        // SaveSplitBill.
        var lst = e.Object as List<GoodsModel>;
        weight_informationBLL.Instance.SaveSplitBill(lst);
    }

    private void gridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
    }

    /// <summary>
    /// Disposes the designer components when called from Dispose(), then lets the base form release
    /// its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout code. It creates the controls, names them (the form is named "query" and the
    /// grid "MainGridView"), fills the designer operator lists and wires most of the event
    /// handlers, including QueryRecords, the row actions and panel8_Paint. MainForm_Load later
    /// overrides some of these values, such as the grid's ReadOnly and SelectionMode.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeighingRecordForm2));
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        this.btnQuery = new System.Windows.Forms.Button();
        this.ExcelButton = new System.Windows.Forms.Button();
        this.panel3 = new System.Windows.Forms.Panel();
        this.groupBox7 = new System.Windows.Forms.GroupBox();
        this.rb_plate = new System.Windows.Forms.RadioButton();
        this.groupBox3 = new System.Windows.Forms.GroupBox();
        this.Rb_all = new System.Windows.Forms.RadioButton();
        this.groupBox4 = new System.Windows.Forms.GroupBox();
        this.Rb_bothgross = new System.Windows.Forms.RadioButton();
        this.Rb_diffgross = new System.Windows.Forms.RadioButton();
        this.Rb_today = new System.Windows.Forms.RadioButton();
        this.Rb_yesterday = new System.Windows.Forms.RadioButton();
        this.Rb_last2day = new System.Windows.Forms.RadioButton();
        this.Rb_thismonth = new System.Windows.Forms.RadioButton();
        this.groupBox10 = new System.Windows.Forms.GroupBox();
        this.Rb_otherBusiness = new System.Windows.Forms.RadioButton();
        this.Rb_other = new System.Windows.Forms.RadioButton();
        this.Rb_transfer = new System.Windows.Forms.RadioButton();
        this.Rb_purchase = new System.Windows.Forms.RadioButton();
        this.Rb_sale = new System.Windows.Forms.RadioButton();
        this.groupBox5 = new System.Windows.Forms.GroupBox();
        this.Rb_platenumber = new System.Windows.Forms.RadioButton();
        this.Rb_consignee = new System.Windows.Forms.RadioButton();
        this.Rb_cust = new System.Windows.Forms.RadioButton();
        this.Rb_cartype = new System.Windows.Forms.RadioButton();
        this.Rb_poundType4 = new System.Windows.Forms.RadioButton();
        this.cboValueEnd2 = new System.Windows.Forms.ComboBox();
        this.cboValue2 = new System.Windows.Forms.ComboBox();
        this.cboValueEnd4 = new System.Windows.Forms.ComboBox();
        this.cboValueEnd3 = new System.Windows.Forms.ComboBox();
        this.cboOperator2 = new System.Windows.Forms.ComboBox();
        this.tare_timePicker = new System.Windows.Forms.DateTimePicker();
        this.cboField2 = new System.Windows.Forms.ComboBox();
        this.cboField1 = new System.Windows.Forms.ComboBox();
        this.gross_timePicker = new System.Windows.Forms.DateTimePicker();
        this.cboValue3 = new System.Windows.Forms.ComboBox();
        this.cboValue4 = new System.Windows.Forms.ComboBox();
        this.cboField3 = new System.Windows.Forms.ComboBox();
        this.cboField4 = new System.Windows.Forms.ComboBox();
        this.cboOperator1 = new System.Windows.Forms.ComboBox();
        this.cboOperator3 = new System.Windows.Forms.ComboBox();
        this.cboOperator4 = new System.Windows.Forms.ComboBox();
        this.btnReport = new System.Windows.Forms.Button();
        this.btnPhoto = new System.Windows.Forms.Button();
        this.btnRecord = new System.Windows.Forms.Button();
        this.SearchBlacklistButton = new System.Windows.Forms.Button();
        this.panel1 = new System.Windows.Forms.Panel();
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.btnExportPrint = new System.Windows.Forms.Button();
        this.btnReset = new System.Windows.Forms.Button();
        this.BtnSubbill = new System.Windows.Forms.Button();
        this.TypeShowBtn = new System.Windows.Forms.Button();
        this.btnCompensate = new System.Windows.Forms.Button();
        this.BtnPrint = new System.Windows.Forms.Button();
        this.imageList1 = new System.Windows.Forms.ImageList(this.components);
        this.panel4 = new System.Windows.Forms.Panel();
        this.RecordGrid = new System.Windows.Forms.DataGridView();
        this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.detailMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.printPhotoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.voidMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.splitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.panel8 = new System.Windows.Forms.Label();
        this.panel3.SuspendLayout();
        this.groupBox7.SuspendLayout();
        this.groupBox3.SuspendLayout();
        this.groupBox4.SuspendLayout();
        this.groupBox10.SuspendLayout();
        this.groupBox5.SuspendLayout();
        this.panel1.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.panel4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.RecordGrid)).BeginInit();
        this.contextMenuStrip1.SuspendLayout();
        this.SuspendLayout();
        // 
        // btnQuery
        // 
        this.btnQuery.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.btnQuery.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.btnQuery.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.btnQuery.FlatAppearance.BorderSize = 0;
        this.btnQuery.ForeColor = System.Drawing.Color.Black;
        this.btnQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnQuery.Location = new System.Drawing.Point(1, 6);
        this.btnQuery.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
        this.btnQuery.Name = "btnQuery";
        this.btnQuery.Size = new System.Drawing.Size(79, 53);
        this.btnQuery.TabIndex = 1;
        this.btnQuery.Text = "查询\nF5";
        this.btnQuery.UseVisualStyleBackColor = true;
        this.btnQuery.Click += new System.EventHandler(this.QueryRecords);
        // 
        // ExcelButton
        // 
        this.ExcelButton.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.ExcelButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.ExcelButton.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.ExcelButton.ForeColor = System.Drawing.Color.Black;
        this.ExcelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.ExcelButton.Location = new System.Drawing.Point(241, 6);
        this.ExcelButton.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
        this.ExcelButton.Name = StringResources.gwx(1031718319);
        this.ExcelButton.Size = new System.Drawing.Size(79, 53);
        this.ExcelButton.TabIndex = 4;
        this.ExcelButton.Text = StringResources.gwx(1031718290);
        this.ExcelButton.UseVisualStyleBackColor = true;
        this.ExcelButton.Click += new System.EventHandler(this.OutExcelOnClick);
        // 
        // panel3
        // 
        this.panel3.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel3.CausesValidation = false;
        this.panel3.Controls.Add(this.groupBox7);
        this.panel3.Controls.Add(this.groupBox3);
        this.panel3.Controls.Add(this.groupBox4);
        this.panel3.Controls.Add(this.groupBox10);
        this.panel3.Controls.Add(this.groupBox5);
        this.panel3.Controls.Add(this.cboValueEnd2);
        this.panel3.Controls.Add(this.cboValue2);
        this.panel3.Controls.Add(this.cboValueEnd4);
        this.panel3.Controls.Add(this.cboValueEnd3);
        this.panel3.Controls.Add(this.cboOperator2);
        this.panel3.Controls.Add(this.tare_timePicker);
        this.panel3.Controls.Add(this.cboField2);
        this.panel3.Controls.Add(this.cboField1);
        this.panel3.Controls.Add(this.gross_timePicker);
        this.panel3.Controls.Add(this.cboValue3);
        this.panel3.Controls.Add(this.cboValue4);
        this.panel3.Controls.Add(this.cboField3);
        this.panel3.Controls.Add(this.cboField4);
        this.panel3.Controls.Add(this.cboOperator1);
        this.panel3.Controls.Add(this.cboOperator3);
        this.panel3.Controls.Add(this.cboOperator4);
        this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel3.Location = new System.Drawing.Point(0, 67);
        this.panel3.MaximumSize = new System.Drawing.Size(9999, 9999);
        this.panel3.Name = "panel3";
        this.panel3.Size = new System.Drawing.Size(1096, 153);
        this.panel3.TabIndex = 8;
        // 
        // groupBox7
        // 
        this.groupBox7.Controls.Add(this.rb_plate);
        this.groupBox7.ForeColor = System.Drawing.Color.White;
        this.groupBox7.Location = new System.Drawing.Point(982, 97);
        this.groupBox7.Name = "groupBox7";
        this.groupBox7.Size = new System.Drawing.Size(86, 39);
        this.groupBox7.TabIndex = 55;
        this.groupBox7.TabStop = false;
        // 
        // rb_plate
        // 
        this.rb_plate.AutoSize = true;
        this.rb_plate.Location = new System.Drawing.Point(6, 17);
        this.rb_plate.Name = "rb_plate";
        this.rb_plate.Size = new System.Drawing.Size(47, 16);
        this.rb_plate.TabIndex = 4;
        this.rb_plate.TabStop = true;
        this.rb_plate.Text = "车号";
        this.rb_plate.UseVisualStyleBackColor = true;
        // 
        // groupBox3
        // 
        this.groupBox3.Controls.Add(this.Rb_all);
        this.groupBox3.ForeColor = System.Drawing.Color.White;
        this.groupBox3.Location = new System.Drawing.Point(982, 47);
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.Size = new System.Drawing.Size(86, 39);
        this.groupBox3.TabIndex = 54;
        this.groupBox3.TabStop = false;
        // 
        // Rb_all
        // 
        this.Rb_all.AutoSize = true;
        this.Rb_all.Location = new System.Drawing.Point(6, 17);
        this.Rb_all.Name = "Rb_all";
        this.Rb_all.Size = new System.Drawing.Size(47, 16);
        this.Rb_all.TabIndex = 4;
        this.Rb_all.TabStop = true;
        this.Rb_all.Text = "全部";
        this.Rb_all.UseVisualStyleBackColor = true;
        // 
        // groupBox4
        // 
        this.groupBox4.Controls.Add(this.Rb_bothgross);
        this.groupBox4.Controls.Add(this.Rb_diffgross);
        this.groupBox4.Controls.Add(this.Rb_today);
        this.groupBox4.Controls.Add(this.Rb_yesterday);
        this.groupBox4.Controls.Add(this.Rb_last2day);
        this.groupBox4.Controls.Add(this.Rb_thismonth);
        this.groupBox4.ForeColor = System.Drawing.Color.White;
        this.groupBox4.Location = new System.Drawing.Point(567, 5);
        this.groupBox4.Name = "groupBox4";
        this.groupBox4.Size = new System.Drawing.Size(501, 39);
        this.groupBox4.TabIndex = 53;
        this.groupBox4.TabStop = false;
        this.groupBox4.Text = "时间范围";
        // 
        // Rb_bothgross
        // 
        this.Rb_bothgross.AutoSize = true;
        this.Rb_bothgross.Location = new System.Drawing.Point(71, 16);
        this.Rb_bothgross.Name = "Rb_bothgross";
        this.Rb_bothgross.Size = new System.Drawing.Size(71, 16);
        this.Rb_bothgross.TabIndex = 6;
        this.Rb_bothgross.TabStop = true;
        this.Rb_bothgross.Text = "毛皮同时";
        this.Rb_bothgross.UseVisualStyleBackColor = true;
        // 
        // Rb_diffgross
        // 
        this.Rb_diffgross.AutoSize = true;
        this.Rb_diffgross.Location = new System.Drawing.Point(157, 16);
        this.Rb_diffgross.Name = "Rb_diffgross";
        this.Rb_diffgross.Size = new System.Drawing.Size(71, 16);
        this.Rb_diffgross.TabIndex = 5;
        this.Rb_diffgross.TabStop = true;
        this.Rb_diffgross.Text = "毛皮区间";
        this.Rb_diffgross.UseVisualStyleBackColor = true;
        // 
        // Rb_today
        // 
        this.Rb_today.AutoSize = true;
        this.Rb_today.Location = new System.Drawing.Point(9, 16);
        this.Rb_today.Name = "Rb_today";
        this.Rb_today.Size = new System.Drawing.Size(47, 16);
        this.Rb_today.TabIndex = 4;
        this.Rb_today.TabStop = true;
        this.Rb_today.Text = "今天";
        this.Rb_today.UseVisualStyleBackColor = true;
        // 
        // Rb_yesterday
        // 
        this.Rb_yesterday.AutoSize = true;
        this.Rb_yesterday.Location = new System.Drawing.Point(415, 16);
        this.Rb_yesterday.Name = "Rb_yesterday";
        this.Rb_yesterday.Size = new System.Drawing.Size(71, 16);
        this.Rb_yesterday.TabIndex = 3;
        this.Rb_yesterday.TabStop = true;
        this.Rb_yesterday.Text = "昨天";
        this.Rb_yesterday.UseVisualStyleBackColor = true;
        // 
        // Rb_last2day
        // 
        this.Rb_last2day.AutoSize = true;
        this.Rb_last2day.Location = new System.Drawing.Point(329, 16);
        this.Rb_last2day.Name = "Rb_last2day";
        this.Rb_last2day.Size = new System.Drawing.Size(71, 16);
        this.Rb_last2day.TabIndex = 2;
        this.Rb_last2day.TabStop = true;
        this.Rb_last2day.Text = "前天";
        this.Rb_last2day.UseVisualStyleBackColor = true;
        // 
        // Rb_thismonth
        // 
        this.Rb_thismonth.AutoSize = true;
        this.Rb_thismonth.Location = new System.Drawing.Point(243, 16);
        this.Rb_thismonth.Name = "Rb_thismonth";
        this.Rb_thismonth.Size = new System.Drawing.Size(71, 16);
        this.Rb_thismonth.TabIndex = 1;
        this.Rb_thismonth.TabStop = true;
        this.Rb_thismonth.Text = "本月";
        this.Rb_thismonth.UseVisualStyleBackColor = true;
        // 
        // groupBox10
        // 
        this.groupBox10.Controls.Add(this.Rb_otherBusiness);
        this.groupBox10.Controls.Add(this.Rb_other);
        this.groupBox10.Controls.Add(this.Rb_transfer);
        this.groupBox10.Controls.Add(this.Rb_purchase);
        this.groupBox10.Controls.Add(this.Rb_sale);
        this.groupBox10.ForeColor = System.Drawing.Color.White;
        this.groupBox10.Location = new System.Drawing.Point(567, 47);
        this.groupBox10.Name = "groupBox10";
        this.groupBox10.Size = new System.Drawing.Size(409, 39);
        this.groupBox10.TabIndex = 52;
        this.groupBox10.TabStop = false;
        this.groupBox10.Text = StringResources.gwx(1031717682);
        // 
        // Rb_otherBusiness
        // 
        this.Rb_otherBusiness.AutoSize = true;
        this.Rb_otherBusiness.Location = new System.Drawing.Point(329, 16);
        this.Rb_otherBusiness.Name = StringResources.gwx(1031717667);
        this.Rb_otherBusiness.Size = new System.Drawing.Size(59, 16);
        this.Rb_otherBusiness.TabIndex = 4;
        this.Rb_otherBusiness.TabStop = true;
        this.Rb_otherBusiness.Text = StringResources.gwx(1031717650);
        this.Rb_otherBusiness.UseVisualStyleBackColor = true;
        // 
        // Rb_other
        // 
        this.Rb_other.AutoSize = true;
        this.Rb_other.Location = new System.Drawing.Point(243, 16);
        this.Rb_other.Name = "Rb_other";
        this.Rb_other.Size = new System.Drawing.Size(59, 16);
        this.Rb_other.TabIndex = 3;
        this.Rb_other.TabStop = true;
        this.Rb_other.Text = "其他";
        this.Rb_other.UseVisualStyleBackColor = true;
        // 
        // Rb_transfer
        // 
        this.Rb_transfer.AutoSize = true;
        this.Rb_transfer.Location = new System.Drawing.Point(157, 16);
        this.Rb_transfer.Name = "Rb_transfer";
        this.Rb_transfer.Size = new System.Drawing.Size(59, 16);
        this.Rb_transfer.TabIndex = 2;
        this.Rb_transfer.TabStop = true;
        this.Rb_transfer.Text = "转出";
        this.Rb_transfer.UseVisualStyleBackColor = true;
        // 
        // Rb_purchase
        // 
        this.Rb_purchase.AutoSize = true;
        this.Rb_purchase.Location = new System.Drawing.Point(83, 16);
        this.Rb_purchase.Name = "Rb_purchase";
        this.Rb_purchase.Size = new System.Drawing.Size(47, 16);
        this.Rb_purchase.TabIndex = 1;
        this.Rb_purchase.TabStop = true;
        this.Rb_purchase.Text = "采购";
        this.Rb_purchase.UseVisualStyleBackColor = true;
        // 
        // Rb_sale
        // 
        this.Rb_sale.AutoSize = true;
        this.Rb_sale.Location = new System.Drawing.Point(9, 16);
        this.Rb_sale.Name = "Rb_sale";
        this.Rb_sale.Size = new System.Drawing.Size(47, 16);
        this.Rb_sale.TabIndex = 0;
        this.Rb_sale.TabStop = true;
        this.Rb_sale.Text = "销售";
        this.Rb_sale.UseVisualStyleBackColor = true;
        // 
        // groupBox5
        // 
        this.groupBox5.Controls.Add(this.Rb_platenumber);
        this.groupBox5.Controls.Add(this.Rb_consignee);
        this.groupBox5.Controls.Add(this.Rb_cust);
        this.groupBox5.Controls.Add(this.Rb_cartype);
        this.groupBox5.Controls.Add(this.Rb_poundType4);
        this.groupBox5.ForeColor = System.Drawing.Color.White;
        this.groupBox5.Location = new System.Drawing.Point(567, 97);
        this.groupBox5.Name = "groupBox5";
        this.groupBox5.Size = new System.Drawing.Size(409, 39);
        this.groupBox5.TabIndex = 51;
        this.groupBox5.TabStop = false;
        this.groupBox5.Text = "搜索范围";
        // 
        // Rb_platenumber
        // 
        this.Rb_platenumber.AutoSize = true;
        this.Rb_platenumber.Location = new System.Drawing.Point(9, 14);
        this.Rb_platenumber.Name = "Rb_platenumber";
        this.Rb_platenumber.Size = new System.Drawing.Size(47, 16);
        this.Rb_platenumber.TabIndex = 9;
        this.Rb_platenumber.TabStop = true;
        this.Rb_platenumber.Tag = "plate_number";
        this.Rb_platenumber.Text = "车牌";
        this.Rb_platenumber.UseVisualStyleBackColor = true;
        // 
        // Rb_consignee
        // 
        this.Rb_consignee.AutoSize = true;
        this.Rb_consignee.Location = new System.Drawing.Point(71, 14);
        this.Rb_consignee.Name = "Rb_consignee";
        this.Rb_consignee.Size = new System.Drawing.Size(71, 16);
        this.Rb_consignee.TabIndex = 8;
        this.Rb_consignee.TabStop = true;
        this.Rb_consignee.Tag = "consignee";
        this.Rb_consignee.Text = "收货单位";
        this.Rb_consignee.UseVisualStyleBackColor = true;
        // 
        // Rb_cust
        // 
        this.Rb_cust.AutoSize = true;
        this.Rb_cust.Location = new System.Drawing.Point(157, 14);
        this.Rb_cust.Name = "Rb_cust";
        this.Rb_cust.Size = new System.Drawing.Size(71, 16);
        this.Rb_cust.TabIndex = 7;
        this.Rb_cust.TabStop = true;
        this.Rb_cust.Tag = "cust_name";
        this.Rb_cust.Text = "供应商/客户";
        this.Rb_cust.UseVisualStyleBackColor = true;
        // 
        // Rb_cartype
        // 
        this.Rb_cartype.AutoSize = true;
        this.Rb_cartype.Location = new System.Drawing.Point(243, 14);
        this.Rb_cartype.Name = "Rb_cartype";
        this.Rb_cartype.Size = new System.Drawing.Size(71, 16);
        this.Rb_cartype.TabIndex = 6;
        this.Rb_cartype.TabStop = true;
        this.Rb_cartype.Tag = "carriage";
        this.Rb_cartype.Text = "车类/排号";
        this.Rb_cartype.UseVisualStyleBackColor = true;
        // 
        // Rb_poundType4
        // 
        this.Rb_poundType4.AutoSize = true;
        this.Rb_poundType4.Location = new System.Drawing.Point(329, 14);
        this.Rb_poundType4.Name = StringResources.gwx(1031717411);
        this.Rb_poundType4.Size = new System.Drawing.Size(71, 16);
        this.Rb_poundType4.TabIndex = 5;
        this.Rb_poundType4.TabStop = true;
        this.Rb_poundType4.Tag = StringResources.gwx(1031716698);
        this.Rb_poundType4.Text = StringResources.gwx(1031718577);
        this.Rb_poundType4.UseVisualStyleBackColor = true;
        // 
        // cboValueEnd2
        // 
        this.cboValueEnd2.FormattingEnabled = true;
        this.cboValueEnd2.Location = new System.Drawing.Point(408, 43);
        this.cboValueEnd2.Name = "txt_select";
        this.cboValueEnd2.Size = new System.Drawing.Size(150, 20);
        this.cboValueEnd2.TabIndex = 50;
        this.cboValueEnd2.Visible = false;
        this.cboValueEnd2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyDown);
        // 
        // cboValue2
        // 
        this.cboValue2.FormattingEnabled = true;
        this.cboValue2.Location = new System.Drawing.Point(253, 43);
        this.cboValue2.Name = "out_comboBox7";
        this.cboValue2.Size = new System.Drawing.Size(150, 20);
        this.cboValue2.TabIndex = 49;
        this.cboValue2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyDown);
        // 
        // cboValueEnd4
        // 
        this.cboValueEnd4.FormattingEnabled = true;
        this.cboValueEnd4.Location = new System.Drawing.Point(408, 110);
        this.cboValueEnd4.Name = "btntext_name";
        this.cboValueEnd4.Size = new System.Drawing.Size(150, 20);
        this.cboValueEnd4.TabIndex = 39;
        this.cboValueEnd4.Visible = false;
        this.cboValueEnd4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyDown);
        // 
        // cboValueEnd3
        // 
        this.cboValueEnd3.FormattingEnabled = true;
        this.cboValueEnd3.Location = new System.Drawing.Point(408, 75);
        this.cboValueEnd3.Name = StringResources.gwx(1031717579);
        this.cboValueEnd3.Size = new System.Drawing.Size(150, 20);
        this.cboValueEnd3.TabIndex = 41;
        this.cboValueEnd3.Visible = false;
        this.cboValueEnd3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyDown);
        // 
        // cboOperator2
        // 
        this.cboOperator2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboOperator2.FormattingEnabled = true;
        this.cboOperator2.Items.AddRange(new object[] {
        StringResources.gwx(1031712089),
        StringResources.gwx(1031712097),
        StringResources.gwx(1031718520),
        StringResources.gwx(1031718512),
        StringResources.gwx(1031718507),
        StringResources.gwx(1031718498),
        StringResources.gwx(1031718493),
        StringResources.gwx(1031718486),
        string.Empty});
        this.cboOperator2.Location = new System.Drawing.Point(177, 44);
        this.cboOperator2.Name = "out_comboBox";
        this.cboOperator2.Size = new System.Drawing.Size(71, 20);
        this.cboOperator2.TabIndex = 11;
        this.cboOperator2.SelectedIndexChanged += new System.EventHandler(this.Out_comboBoxSelectedindexChanged);
        // 
        // tare_timePicker
        // 
        this.tare_timePicker.CustomFormat = "yyyy-MM-dd HH:mm:ss";
        this.tare_timePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.tare_timePicker.Location = new System.Drawing.Point(408, 11);
        this.tare_timePicker.Name = StringResources.gwx(1031717529);
        this.tare_timePicker.ShowCheckBox = true;
        this.tare_timePicker.Size = new System.Drawing.Size(150, 21);
        this.tare_timePicker.TabIndex = 38;
        this.tare_timePicker.Value = new System.DateTime(2020, 5, 14, 15, 32, 11, 0);
        this.tare_timePicker.Visible = false;
        // 
        // cboField2
        // 
        this.cboField2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboField2.FormattingEnabled = true;
        this.cboField2.Location = new System.Drawing.Point(11, 44);
        this.cboField2.Name = "out_comboBox2";
        this.cboField2.Size = new System.Drawing.Size(161, 20);
        this.cboField2.TabIndex = 5;
        this.cboField2.SelectedIndexChanged += new System.EventHandler(this.comboBox7SelectedIndexChanged);
        // 
        // cboField1
        // 
        this.cboField1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboField1.FormattingEnabled = true;
        this.cboField1.Location = new System.Drawing.Point(11, 11);
        this.cboField1.Name = StringResources.gwx(1031717518);
        this.cboField1.Size = new System.Drawing.Size(161, 20);
        this.cboField1.TabIndex = 4;
        this.cboField1.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedindexChanged);
        // 
        // gross_timePicker
        // 
        this.gross_timePicker.Checked = false;
        this.gross_timePicker.CustomFormat = "yyyy-MM-dd HH:mm:ss";
        this.gross_timePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.gross_timePicker.Location = new System.Drawing.Point(253, 11);
        this.gross_timePicker.Name = "gross_timePicker";
        this.gross_timePicker.ShowCheckBox = true;
        this.gross_timePicker.Size = new System.Drawing.Size(150, 21);
        this.gross_timePicker.TabIndex = 24;
        this.gross_timePicker.Value = new System.DateTime(2020, 5, 14, 0, 0, 0, 0);
        // 
        // cboValue3
        // 
        this.cboValue3.FormattingEnabled = true;
        this.cboValue3.Location = new System.Drawing.Point(253, 75);
        this.cboValue3.Name = StringResources.gwx(1031717200);
        this.cboValue3.Size = new System.Drawing.Size(150, 20);
        this.cboValue3.TabIndex = 14;
        this.cboValue3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyDown);
        // 
        // cboValue4
        // 
        this.cboValue4.FormattingEnabled = true;
        this.cboValue4.Location = new System.Drawing.Point(253, 110);
        this.cboValue4.Name = "out_comboBox1";
        this.cboValue4.Size = new System.Drawing.Size(150, 20);
        this.cboValue4.TabIndex = 12;
        this.cboValue4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyDown);
        // 
        // cboField3
        // 
        this.cboField3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboField3.FormattingEnabled = true;
        this.cboField3.Location = new System.Drawing.Point(11, 77);
        this.cboField3.Name = "out_comboBox3";
        this.cboField3.Size = new System.Drawing.Size(161, 20);
        this.cboField3.TabIndex = 2;
        this.cboField3.SelectedIndexChanged += new System.EventHandler(this.comboBox7SelectedIndexChanged);
        // 
        // cboField4
        // 
        this.cboField4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboField4.FormattingEnabled = true;
        this.cboField4.Location = new System.Drawing.Point(11, 110);
        this.cboField4.Name = "out_comboBox4";
        this.cboField4.Size = new System.Drawing.Size(161, 20);
        this.cboField4.TabIndex = 0;
        this.cboField4.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedindexChanged);
        // 
        // cboOperator1
        // 
        this.cboOperator1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboOperator1.FormattingEnabled = true;
        this.cboOperator1.Items.AddRange(new object[] {
        StringResources.gwx(1031713312),
        StringResources.gwx(1031713309),
        "过皮时间(毛重时间)"});
        this.cboOperator1.Location = new System.Drawing.Point(177, 11);
        this.cboOperator1.Name = StringResources.gwx(1031717164);
        this.cboOperator1.Size = new System.Drawing.Size(71, 20);
        this.cboOperator1.TabIndex = 10;
        this.cboOperator1.SelectedIndexChanged += new System.EventHandler(this.Out_comboBoxSelectedindexChanged);
        // 
        // cboOperator3
        // 
        this.cboOperator3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboOperator3.FormattingEnabled = true;
        this.cboOperator3.Items.AddRange(new object[] {
        StringResources.gwx(1031712089),
        StringResources.gwx(1031712097),
        StringResources.gwx(1031718520),
        StringResources.gwx(1031718512),
        StringResources.gwx(1031718507),
        StringResources.gwx(1031718498),
        StringResources.gwx(1031718493),
        StringResources.gwx(1031718486),
        string.Empty});
        this.cboOperator3.Location = new System.Drawing.Point(177, 75);
        this.cboOperator3.Name = StringResources.gwx(1031717141);
        this.cboOperator3.Size = new System.Drawing.Size(71, 20);
        this.cboOperator3.TabIndex = 8;
        this.cboOperator3.SelectedIndexChanged += new System.EventHandler(this.Out_comboBoxSelectedindexChanged);
        // 
        // cboOperator4
        // 
        this.cboOperator4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboOperator4.FormattingEnabled = true;
        this.cboOperator4.Items.AddRange(new object[] {
        StringResources.gwx(1031712089),
        StringResources.gwx(1031712097),
        StringResources.gwx(1031718520),
        StringResources.gwx(1031718512),
        StringResources.gwx(1031718507),
        StringResources.gwx(1031718498),
        StringResources.gwx(1031718493),
        StringResources.gwx(1031718486),
        string.Empty});
        this.cboOperator4.Location = new System.Drawing.Point(177, 110);
        this.cboOperator4.Name = StringResources.gwx(1031717370);
        this.cboOperator4.Size = new System.Drawing.Size(71, 20);
        this.cboOperator4.TabIndex = 6;
        this.cboOperator4.SelectedIndexChanged += new System.EventHandler(this.Out_comboBoxSelectedindexChanged);
        // 
        // btnReport
        // 
        this.btnReport.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.btnReport.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.btnReport.FlatAppearance.BorderSize = 0;
        this.btnReport.ForeColor = System.Drawing.Color.Black;
        this.btnReport.Location = new System.Drawing.Point(881, 6);
        this.btnReport.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
        this.btnReport.Name = StringResources.gwx(1031717347);
        this.btnReport.Size = new System.Drawing.Size(79, 53);
        this.btnReport.TabIndex = 8;
        this.btnReport.Text = StringResources.gwx(1031717323);
        this.btnReport.UseVisualStyleBackColor = true;
        this.btnReport.Click += new System.EventHandler(this.BtnReport_Click);
        // 
        // btnPhoto
        // 
        this.btnPhoto.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.btnPhoto.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.btnPhoto.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.btnPhoto.FlatAppearance.BorderSize = 0;
        this.btnPhoto.ForeColor = System.Drawing.Color.Black;
        this.btnPhoto.Location = new System.Drawing.Point(401, 6);
        this.btnPhoto.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
        this.btnPhoto.Name = "btnPhoto";
        this.btnPhoto.Size = new System.Drawing.Size(79, 53);
        this.btnPhoto.TabIndex = 7;
        this.btnPhoto.Text = "图片";
        this.btnPhoto.UseVisualStyleBackColor = true;
        this.btnPhoto.Click += new System.EventHandler(this.BTNKanDaPic);
        // 
        // btnRecord
        // 
        this.btnRecord.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.btnRecord.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.btnRecord.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.btnRecord.FlatAppearance.BorderSize = 0;
        this.btnRecord.ForeColor = System.Drawing.Color.Black;
        this.btnRecord.Location = new System.Drawing.Point(161, 6);
        this.btnRecord.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
        this.btnRecord.Name = "btnRecord";
        this.btnRecord.Size = new System.Drawing.Size(79, 53);
        this.btnRecord.TabIndex = 6;
        this.btnRecord.Text = "人工补录\nF4";
        this.btnRecord.UseVisualStyleBackColor = true;
        this.btnRecord.Click += new System.EventHandler(this.BtnRecord_Click);
        // 
        // SearchBlacklistButton
        // 
        this.SearchBlacklistButton.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.SearchBlacklistButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.SearchBlacklistButton.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.SearchBlacklistButton.FlatAppearance.BorderSize = 0;
        this.SearchBlacklistButton.ForeColor = System.Drawing.Color.Black;
        this.SearchBlacklistButton.Location = new System.Drawing.Point(81, 6);
        this.SearchBlacklistButton.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
        this.SearchBlacklistButton.Name = StringResources.gwx(1031716971);
        this.SearchBlacklistButton.Size = new System.Drawing.Size(79, 53);
        this.SearchBlacklistButton.TabIndex = 5;
        this.SearchBlacklistButton.Text = StringResources.gwx(1031716944);
        this.SearchBlacklistButton.UseVisualStyleBackColor = true;
        this.SearchBlacklistButton.Click += new System.EventHandler(this.SearchBlacklistButton_Click);
        // 
        // panel1
        // 
        this.panel1.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel1.Controls.Add(this.tableLayoutPanel1);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.MaximumSize = new System.Drawing.Size(9999, 9999);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(1096, 67);
        this.panel1.TabIndex = 10;
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 16;
        for (int i = 0; i < 16; i++)
        {
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
        }
        this.tableLayoutPanel1.Controls.Add(this.btnQuery, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.SearchBlacklistButton, 1, 0);
        this.tableLayoutPanel1.Controls.Add(this.btnExportPrint, 4, 0);
        this.tableLayoutPanel1.Controls.Add(this.btnRecord, 2, 0);
        this.tableLayoutPanel1.Controls.Add(this.ExcelButton, 3, 0);
        this.tableLayoutPanel1.Controls.Add(this.btnPhoto, 5, 0);
        this.tableLayoutPanel1.Controls.Add(this.btnReset, 7, 0);
        this.tableLayoutPanel1.Controls.Add(this.BtnSubbill, 8, 0);
        this.tableLayoutPanel1.Controls.Add(this.TypeShowBtn, 9, 0);
        this.tableLayoutPanel1.Controls.Add(this.btnCompensate, 10, 0);
        this.tableLayoutPanel1.Controls.Add(this.btnReport, 11, 0);
        this.tableLayoutPanel1.Controls.Add(this.BtnPrint, 6, 0);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 1;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(1094, 65);
        this.tableLayoutPanel1.TabIndex = 55;
        // 
        // btnExportPrint
        // 
        this.btnExportPrint.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.btnExportPrint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.btnExportPrint.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.btnExportPrint.ForeColor = System.Drawing.Color.Black;
        this.btnExportPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnExportPrint.Location = new System.Drawing.Point(321, 6);
        this.btnExportPrint.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
        this.btnExportPrint.Name = StringResources.gwx(1031716924);
        this.btnExportPrint.Size = new System.Drawing.Size(79, 53);
        this.btnExportPrint.TabIndex = 54;
        this.btnExportPrint.Text = StringResources.gwx(1031716888);
        this.btnExportPrint.UseVisualStyleBackColor = true;
        this.btnExportPrint.Click += new System.EventHandler(this.OutExcelPrint);
        // 
        // btnReset
        // 
        this.btnReset.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.btnReset.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.btnReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.btnReset.ForeColor = System.Drawing.Color.Black;
        this.btnReset.Location = new System.Drawing.Point(561, 6);
        this.btnReset.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
        this.btnReset.Name = StringResources.gwx(1031716877);
        this.btnReset.Size = new System.Drawing.Size(79, 53);
        this.btnReset.TabIndex = 51;
        this.btnReset.Text = StringResources.gwx(1031708966);
        this.btnReset.UseVisualStyleBackColor = true;
        this.btnReset.Click += new System.EventHandler(this.BtnRefresh_Click);
        // 
        // BtnSubbill
        // 
        this.BtnSubbill.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.BtnSubbill.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.BtnSubbill.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.BtnSubbill.ForeColor = System.Drawing.Color.Black;
        this.BtnSubbill.Location = new System.Drawing.Point(641, 6);
        this.BtnSubbill.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
        this.BtnSubbill.Name = "BtnSubbill";
        this.BtnSubbill.Size = new System.Drawing.Size(79, 53);
        this.BtnSubbill.TabIndex = 52;
        this.BtnSubbill.Text = "分析";
        this.BtnSubbill.UseVisualStyleBackColor = true;
        this.BtnSubbill.Click += new System.EventHandler(this.AnalysisshButton_Click);
        // 
        // TypeShowBtn
        // 
        this.TypeShowBtn.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.TypeShowBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.TypeShowBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.TypeShowBtn.ForeColor = System.Drawing.Color.Black;
        this.TypeShowBtn.Location = new System.Drawing.Point(721, 6);
        this.TypeShowBtn.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
        this.TypeShowBtn.Name = "TypeShowBtn";
        this.TypeShowBtn.Size = new System.Drawing.Size(79, 53);
        this.TypeShowBtn.TabIndex = 53;
        this.TypeShowBtn.Text = "显示";
        this.TypeShowBtn.UseVisualStyleBackColor = true;
        this.TypeShowBtn.Click += new System.EventHandler(this.BtnTypeShow_Click);
        // 
        // btnCompensate
        // 
        this.btnCompensate.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.btnCompensate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.btnCompensate.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.btnCompensate.FlatAppearance.BorderSize = 0;
        this.btnCompensate.ForeColor = System.Drawing.Color.Black;
        this.btnCompensate.Location = new System.Drawing.Point(801, 6);
        this.btnCompensate.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
        this.btnCompensate.Name = "btnCompensate";
        this.btnCompensate.Size = new System.Drawing.Size(79, 53);
        this.btnCompensate.TabIndex = 15;
        this.btnCompensate.Text = "拼单";
        this.btnCompensate.UseVisualStyleBackColor = true;
        this.btnCompensate.Click += new System.EventHandler(this.BtnCompensate_Click);
        // 
        // BtnPrint
        // 
        this.BtnPrint.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.BtnPrint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.BtnPrint.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.BtnPrint.FlatAppearance.BorderSize = 0;
        this.BtnPrint.ForeColor = System.Drawing.Color.Black;
        this.BtnPrint.Location = new System.Drawing.Point(481, 6);
        this.BtnPrint.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
        this.BtnPrint.Name = StringResources.gwx(1031717030);
        this.BtnPrint.Size = new System.Drawing.Size(79, 53);
        this.BtnPrint.TabIndex = 55;
        this.BtnPrint.Text = StringResources.gwx(1031717015);
        this.BtnPrint.UseVisualStyleBackColor = true;
        this.BtnPrint.Click += new System.EventHandler(this.Print_Click);
        // 
        // imageList1
        // 
        this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
        this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList1.Images.SetKeyName(0, "枫叶右键3.jpg");
        // 
        // panel4
        // 
        this.panel4.Controls.Add(this.RecordGrid);
        this.panel4.Controls.Add(this.panel8);
        this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel4.Location = new System.Drawing.Point(0, 220);
        this.panel4.Name = "panel4";
        this.panel4.Size = new System.Drawing.Size(1096, 391);
        this.panel4.TabIndex = 13;
        // 
        // RecordGrid
        // 
        this.RecordGrid.AllowUserToAddRows = false;
        this.RecordGrid.AllowUserToDeleteRows = false;
        this.RecordGrid.BackgroundColor = System.Drawing.Color.FromArgb(0, 9, 40);
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.RecordGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.RecordGrid.ColumnHeadersHeight = 29;
        this.RecordGrid.ContextMenuStrip = this.contextMenuStrip1;
        this.RecordGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.RecordGrid.Location = new System.Drawing.Point(0, 0);
        this.RecordGrid.MultiSelect = false;
        this.RecordGrid.Name = "MainGridView";
        this.RecordGrid.ReadOnly = true;
        this.RecordGrid.RowHeadersWidth = 51;
        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        this.RecordGrid.RowsDefaultCellStyle = dataGridViewCellStyle2;
        this.RecordGrid.RowTemplate.Height = 23;
        this.RecordGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect;
        this.RecordGrid.Size = new System.Drawing.Size(1096, 359);
        this.RecordGrid.TabIndex = 13;
        this.RecordGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridView1_CellContentClick);
        this.RecordGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MainGridView_CellDoubleClick);
        this.RecordGrid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.MainGridView_ColumnWidthChanged);
        this.RecordGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.MainGridView_RowPostPaint);
        this.RecordGrid.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gridView1_RowStateChanged);
        // 
        // contextMenuStrip1
        // 
        this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
        this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.detailMenuItem,
        this.printPhotoMenuItem,
        this.printMenuItem,
        this.selectAllMenuItem,
        this.voidMenuItem,
        this.deleteMenuItem,
        this.editMenuItem,
        this.splitMenuItem});
        this.contextMenuStrip1.Name = "contextMenuStrip1";
        this.contextMenuStrip1.Size = new System.Drawing.Size(137, 180);
        // 
        // detailMenuItem
        // 
        this.detailMenuItem.Name = StringResources.gwx(1031720774);
        this.detailMenuItem.Size = new System.Drawing.Size(136, 22);
        this.detailMenuItem.Text = StringResources.gwx(1031720751);
        this.detailMenuItem.Click += new System.EventHandler(this.ShowDetail_Click);
        // 
        // printPhotoMenuItem
        // 
        this.printPhotoMenuItem.Name = StringResources.gwx(1031720732);
        this.printPhotoMenuItem.Size = new System.Drawing.Size(136, 22);
        this.printPhotoMenuItem.Text = StringResources.gwx(1031720706);
        this.printPhotoMenuItem.Click += new System.EventHandler(this.ShowPrintBTN);
        // 
        // printMenuItem
        // 
        this.printMenuItem.Name = StringResources.gwx(1031720947);
        this.printMenuItem.Size = new System.Drawing.Size(136, 22);
        this.printMenuItem.Text = StringResources.gwx(1031718262);
        this.printMenuItem.Click += new System.EventHandler(this.PrintChecked_Click);
        // 
        // selectAllMenuItem
        // 
        this.selectAllMenuItem.Name = StringResources.gwx(1031720927);
        this.selectAllMenuItem.Size = new System.Drawing.Size(136, 22);
        this.selectAllMenuItem.Text = StringResources.gwx(1031718399);
        this.selectAllMenuItem.Click += new System.EventHandler(this.SelectAll_Click);
        // 
        // voidMenuItem
        // 
        this.voidMenuItem.Name = StringResources.gwx(1031720903);
        this.voidMenuItem.Size = new System.Drawing.Size(136, 22);
        this.voidMenuItem.Text = StringResources.gwx(1031718201);
        this.voidMenuItem.Click += new System.EventHandler(this.AllVoid);
        // 
        // deleteMenuItem
        // 
        this.deleteMenuItem.Name = "删除ToolStripMenuItem";
        this.deleteMenuItem.Size = new System.Drawing.Size(136, 22);
        this.deleteMenuItem.Text = "删除";
        this.deleteMenuItem.Click += new System.EventHandler(this.AllDelete);
        // 
        // editMenuItem
        // 
        this.editMenuItem.Name = "修改ToolStripMenuItem";
        this.editMenuItem.Size = new System.Drawing.Size(136, 22);
        this.editMenuItem.Text = "修改";
        this.editMenuItem.Click += new System.EventHandler(this.AllUpdate);
        // 
        // splitMenuItem
        // 
        this.splitMenuItem.Name = StringResources.gwx(1031720572);
        this.splitMenuItem.Size = new System.Drawing.Size(136, 22);
        this.splitMenuItem.Text = StringResources.gwx(1031718362);
        this.splitMenuItem.Click += new System.EventHandler(this.ActionClick);
        // 
        // panel8
        // 
        this.panel8.BackColor = System.Drawing.Color.Transparent;
        this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.panel8.ForeColor = System.Drawing.Color.White;
        this.panel8.Location = new System.Drawing.Point(0, 359);
        this.panel8.Name = "panel8";
        this.panel8.Size = new System.Drawing.Size(1096, 32);
        this.panel8.TabIndex = 14;
        this.panel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.panel8.Paint += new System.Windows.Forms.PaintEventHandler(this.panel8_Paint);
        // 
        // WeighingRecordForm2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.ClientSize = new System.Drawing.Size(1096, 611);
        this.Controls.Add(this.panel4);
        this.Controls.Add(this.panel3);
        this.Controls.Add(this.panel1);
        this.ForeColor = System.Drawing.Color.White;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.gwx(1031702691))));
        this.KeyPreview = true;
        this.Name = "query";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringResources.gwx(1031720523);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WeighingRecordForm2_FormClosed);
        this.Load += new System.EventHandler(this.MainForm_Load);
        this.panel3.ResumeLayout(false);
        this.groupBox7.ResumeLayout(false);
        this.groupBox7.PerformLayout();
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        this.groupBox4.ResumeLayout(false);
        this.groupBox4.PerformLayout();
        this.groupBox10.ResumeLayout(false);
        this.groupBox10.PerformLayout();
        this.groupBox5.ResumeLayout(false);
        this.groupBox5.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.panel4.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.RecordGrid)).EndInit();
        this.contextMenuStrip1.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// The totals strip is drawn with the horizontal offset subtracted, so it must be redrawn
    /// whenever that offset changes.
    /// </summary>
    private void HScrollBarMove(object sender, EventArgs e)
    {
        panel8.Invalidate();
    }

    /// <summary>
    /// Redraws the totals strip on vertical scrolling as well.
    /// </summary>
    private void VScrollBarMove(object sender, EventArgs e)
    {
        panel8.Invalidate();
    }

    /// <summary>
    /// Attached only under the platform setting checked in MainForm_Load. It paints the plate
    /// cell's background before the row is drawn.
    /// </summary>
    private void MainGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
    {
        if (this.RecordGrid.Columns.Contains("plate_number"))
        {
            // On the "鸿程" platform, a plate containing "重" gets an OrangeRed background.
            if (RecordGrid.Rows[e.RowIndex].Cells["plate_number"].Value?.ToString().IndexOf("重") > -1)
            {
                RecordGrid.Rows[e.RowIndex].Cells["plate_number"].Style.BackColor = System.Drawing.Color.OrangeRed;
            }
        }
    }

    /// <summary>
    /// 刷新表格数据
    /// </summary>
    /// <param name="a">待刷新的数据源</param>
    private void GridviewRefesh(DataSet a)
    {
        RecordGrid.DataSource = null;
        RecordGrid.DataSource = a;
    }
}
