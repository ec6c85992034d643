/*
 * Shows plan records from the View_PLAN_RECORD view in a grid, filtered by up to four field
 * conditions, a time range and a vehicle type, and lets the user choose which columns appear. Load
 * fills the combo boxes and the condition field lists, then restores each condition's saved field
 * and operator indexes from an ini file. Shown sets isShown and runs the first query. Each later
 * change builds a "select top 200 ... order by xh desc" statement and passes it to LoadData, which
 * hands the result to the page control tied to the grid. The grid's DataSourceChanged handler
 * translates headers and turns status numbers into text, and closing the form writes the condition
 * indexes back to the ini file.
 */
using DeviceKit.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

public sealed class CarPlanQueryForm : Form
{
    /// <summary>
    /// Gates SQLFieldCondition1_ValueChanged. Setting SelectedIndex on the combo boxes during Load
    /// raises SelectedIndexChanged, and while this is false those events return without querying.
    /// </summary>
    private bool isShown;
    /// <summary>
    /// The as-cast yields null when no open form has that name or the form is not a
    /// WeighingMainForm.
    /// </summary>
    private readonly WeighingMainForm mainForm = Application.OpenForms[StringResources.gwx(1031706480)] as WeighingMainForm;
    /// <summary>
    /// Holds the condition rows top to bottom (4, 3, 2, 1), matching layout rows 0 to 3; a row's
    /// position is the suffix of its ini keys. It stays null until InitControlesValue runs, so
    /// restoresearchcond and the query handlers depend on that call coming first.
    /// </summary>
    private SQLFieldCondition[] conditions;
    private DetailDialog dialogDetail;
    /// <summary>
    /// Row count used for the last row-header width, so the text is measured again only when the
    /// count changes.
    /// </summary>
    private int rowcount;
    /// <summary>
    /// Fields whose condition value becomes a drop-down filled with the view's distinct values.
    /// </summary>
    private string[] RecordNoFields = new string[] { StringResources.gwx(1031706807), StringResources.gwx(1031727533), StringResources.gwx(1031730631), StringResources.gwx(1031730615), StringResources.gwx(1031713592) };
    /// <summary>
    /// Fields whose condition value becomes a date-time editor.
    /// </summary>
    private string[] TimeFields = new string[] { StringResources.gwx(1031730586), StringResources.gwx(1031730575), StringResources.gwx(1031705036), StringResources.gwx(1031730289),
        StringResources.gwx(1031730277), StringResources.gwx(1031730248) };
    /// <summary>
    /// Backs restoresearchcond and SaveConditions, so condition choices carry over between
    /// sessions.
    /// </summary>
    private IniFile ini;
    private SysOptions options = OptionsHelper.Options;
    private IContainer components;
    private DataGridView GridView;
    private Button button1;
    private ComboBox cbTimeRange;
    private ComboBox cbVehicleStatus;
    private GroupBox groupBox2;
    private GroupBox groupBox1;
    private Button btPlantQuery;
    private TableLayoutPanel tableLayoutPanel2;
    private SQLFieldCondition SQLFieldCondition4;
    private SQLFieldCondition SQLFieldCondition3;
    private SQLFieldCondition SQLFieldCondition2;
    private SQLFieldCondition SQLFieldCondition1;
    private Panel panel1;
    private Panel panel2;
    private DTPageControl PageControl;
    private TableLayoutPanel tableLayoutPanel1;
    private TableLayoutPanel tableLayoutPanel3;
    private Button btAdd;

    public CarPlanQueryForm()
    {
        InitializeComponent();
        FormExt.EscapeToQuit(this);
        SkinManager.ApplySkin(this, true, new Control[] { PageControl });
        ini = new IniFile(StringResources.gwx(1031730235), 10240);
    }

    private void RecordQuery_Load(object sender, EventArgs e)
    {
        // InitControlesValue must run before restoresearchcond, because it creates the conditions
        // array that restoresearchcond walks.
        MultiLanguage.Translate(this.Name, this, true);
        FormHelper.FormZooming(this, 0.5, 0.7);
        InitControls();
        InitControlesValue();
        restoresearchcond();
    }

    private void GridView_DataSourceChanged(object sender, EventArgs e)
    {
        // Also runs for the null source that LoadData sets first; FomatDataGrid returns early in
        // that case.
        Translate();
        FomatDataGrid();
    }

    private void GridView_DoubleClick(object sender, EventArgs e)
    {
        if (GridView.SelectedRows.Count > 0)
        {
            DataGridViewRow row = GridView.CurrentRow;
            // Opens a non-modal dialog owned by this form for the current row; each double-click
            // replaces the stored dialog reference.
            dialogDetail = new DetailDialog(row);
            dialogDetail.Opacity = 0.95;
            dialogDetail.Show(this);
        }
    }

    private void SQLFieldConditionValueChanged(object sender, EventArgs e)
    {
        // Conditions with no text are dropped. For example, two filled rows "A" and "B" plus a
        // time clause "T" give " where A and B and T".
        string[] strArray1 = conditions
            .Select(c => c.ToString())
            .Where(s => !string.IsNullOrEmpty(s)).ToArray();
        string str = string.Join(" and ", strArray1);
        if (str.Length > 0)
        {
            str = " where " + str;
            string temp = GetTimeString();
            if (!string.IsNullOrEmpty(temp)) str += " and " + temp;
            // GetCurrentRecordFields returns null when no saved column matches the view, so the
            // query falls back to all columns.
            string fieldsClause = GetCurrentRecordFields() == null ? "*" : string.Join(",", GetCurrentRecordFields());
            if (string.IsNullOrEmpty(fieldsClause)) fieldsClause = "*";
            string sql = "select top 200 " + fieldsClause + " from View_PLAN_RECORD" + str + " order by xh desc";
            LoadData(sql);
        }
        else
            SQLFieldCondition1_ValueChanged(null, null);
    }

    private void btPlantQuery_Click(object sender, EventArgs e)
    {
        OptionsDialog dialog = new OptionsDialog();
        string[] selected;
        string fieldStr;
        // Lists every column of the view with translated labels; the currently saved columns come
        // up preselected.
        Dictionary<string, string> fields = car_planBLL.Instance.GetFields("View_PLAN_RECORD")
            .ToDictionary(k => k, v => MultiLanguage.Translate(v, string.Empty));
        string[] current = options.CarPlanFields.Split(new char[] { '|' });
        dialog.OptionList.SetListItems(fields, current, true);
        dialog.ShowDialog();
        if (dialog.DialogResult == DialogResult.OK)
        {
            // Stays empty when the user selects nothing, so GetCurrentRecordFields returns null
            // and every column is shown.
            fieldStr = string.Empty;
            if (dialog.OptionList.RightItems.Count > 0)
            {
                selected = dialog.OptionList.RightItems.Cast<KeyValuePair<string, string>>().Select(p => p.Key).ToArray();
                if (selected != null && selected.Length != 0)
                {
                    fieldStr = string.Join(StringResources.gwx(1031728682), selected);
                }
            }
            options.CarPlanFields = fieldStr;
            OptionsHelper.SaveOption(new string[] { StringResources.gwx(1031730363) });
            // Re-runs the query so the grid picks up the new column set at once.
            SQLFieldCondition1_ValueChanged(null, null);
        }
    }

    private void SQLFieldCondition1_ValueChanged(object sender, EventArgs e)
    {
        if (!isShown)
        {
            return;
        }
        string[] temp = GetCurrentRecordFields();
        // Example: time range index 6 and vehicle index 0 leave where empty, giving "select top
        // 200 * from View_PLAN_RECORD order by xh desc" when no columns are saved.
        string fields = temp == null ? "*" : string.Join(",", temp);
        string where = GetTimeString();
        if (!string.IsNullOrEmpty(where))
        {
            where = " where " + where;
        }
        string sql = "select top 200 " + fields + " from View_PLAN_RECORD" + where + " order by xh desc";
        LoadData(sql);
    }

    private void SQLFieldCondition1_FieldChanged(object sender, string field)
    {
        SQLFieldCondition condition = sender as SQLFieldCondition;
        // RecordNoFields is checked before TimeFields, so a field in both lists gets the
        // drop-down; any other field gets a text box.
        if (RecordNoFields.Contains(field))
        {
            condition.ValueType = SQLFieldCondition.ValueControlType.ComboBox;
            string[] values = car_planBLL.Instance.GetFieldDistinct("View_PLAN_RECORD", field);
            condition.SetValueDropDownList(1, values);
            return;
        }
        if (TimeFields.Contains(field))
        {
            condition.ValueType = SQLFieldCondition.ValueControlType.DateTime;
            return;
        }
        condition.ValueType = SQLFieldCondition.ValueControlType.TextBox;
    }

    private void FomatDataGrid()
    {
        DataTable data = GridView.DataSource as DataTable;
        if (data == null || data.Rows.Count < 1) return;
        // Rewrites the status column in the DataTable itself. A stored 1 becomes the first
        // translated label and 4 the fourth, while 0, 5 and 6 become empty.
        string column = StringResources.gwx(1031713592);
        string[] statusNames = new string[] { string.Empty, MultiLanguage.Translate("未上磅", string.Empty), MultiLanguage.Translate("已上磅", string.Empty),
            MultiLanguage.Translate("已卸载", string.Empty), MultiLanguage.Translate("空车出厂", string.Empty), string.Empty, string.Empty };
        if (data.Columns.Contains(column))
        {
            for (int i = 0; i < data.Rows.Count; i++)
            {
                int status = data.Rows[i][column].ToInt32();
                data.Rows[i][column] = statusNames[status];
            }
        }
    }

    private void Translate()
    {
        // Auto-sizing is switched off while the headers are rewritten and switched back on at the
        // end.
        this.GridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        for (int i = 0; i < this.GridView.Columns.Count; i++)
        {
            string columnName = this.GridView.Columns[i].HeaderText;
            this.GridView.Columns[i].HeaderText = MultiLanguage.Translate(columnName, string.Empty);
        }
        int rowCount = this.GridView.Rows.Count;
        if (rowCount != this.rowcount)
        {
            // The width fits the widest row number plus 40 pixels. For example, 150 rows measures
            // "000".
            this.GridView.RowHeadersWidth = TextRenderer.MeasureText(new string('0', rowCount.ToString().Length), GridView.Font).Width + 40;
            this.rowcount = rowCount;
        }
        this.GridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
    }

    /// <summary>
    /// 初始化控件样式
    /// </summary>
    private void InitControls()
    {
        DataGridViewExt.ShowRowNumberInHeader(GridView);
        DataGridViewExt.SetManualScrollMode(GridView);
        this.GridView.AllowUserToAddRows = false;
        this.GridView.AllowUserToDeleteRows = false;
        this.GridView.ReadOnly = true;
        this.GridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.GridView.MultiSelect = false;
        this.GridView.BorderStyle = BorderStyle.None;
        this.GridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        this.GridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        this.GridView.EnableHeadersVisualStyles = false;

        // The grid font is one point larger than the form font.
        this.GridView.Font = new Font(this.Font.Name, this.Font.Size + 1);
        this.GridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        this.GridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
    }

    private void InitControlesValue()
    {
        // The order of these seven entries must match cases 0 to 6 of GetTimeString, because the
        // selected index chooses the start date.
        string[] conditions = new string[]
        {
           StringResources.gwx(1031730330),
           StringResources.gwx(1031730315),
           StringResources.gwx(1031730043),
           StringResources.gwx(1031730029),
           StringResources.gwx(1031730015),
           StringResources.gwx(1031729984),
           StringResources.gwx(1031729970)
        };

        ComboBox.ObjectCollection items = this.cbTimeRange.Items;
        items.AddRange(conditions.Select(s => MultiLanguage.Translate(s, string.Empty)).ToArray());
        // This raises SelectedIndexChanged, but isShown is still false, so no query runs.
        this.cbTimeRange.SelectedIndex = 0;

        // These three entries map to cases 0 to 2 of the vehicle switch in GetTimeString.
        string[] arr = new string[] { StringResources.gwx(1031729970), StringResources.gwx(1031729953), StringResources.gwx(1031729937) };

        ComboBox.ObjectCollection items1 = this.cbVehicleStatus.Items;
        items1.AddRange(arr.Select(s => MultiLanguage.Translate(s, string.Empty)).ToArray());
        this.cbVehicleStatus.SelectedIndex = 0;
        // Build the list of fields for the user to select
        Dictionary<string, string> fieldsDic = new Dictionary<string, string>();
        string[] arr1 = car_planBLL.Instance.GetFields("View_PLAN_RECORD");
        // This field is left out of the condition choices but can still be picked as a column.
        string[] excludedFields = new string[] { StringResources.gwx(1031729921) };
        arr1 = arr1.Where(f => !excludedFields.Contains(f)).ToArray();
        fieldsDic = arr1.ToDictionary(k => k, v => MultiLanguage.Translate(v, string.Empty));
        this.conditions = new SQLFieldCondition[] { SQLFieldCondition4, SQLFieldCondition3, SQLFieldCondition2, SQLFieldCondition1 };
        int i = 0;
        foreach (SQLFieldCondition c in this.conditions)
        {
            c.FieldItems = fieldsDic;
            // Gives each row a different default field, 0 to 3, until restoresearchcond applies
            // the saved indexes.
            c.FieldIndex = i++;
        }
    }

    private void LoadData(string sql)
    {
        // Clearing the source first means the grid raises DataSourceChanged even when the page
        // control rebinds it.
        GridView.DataSource = null;
        DataTable data = car_planBLL.Instance.GetDataTable(sql);
        PageControl.DataSource = data;
    }

    /// <summary>
    /// Returns the time clause and the vehicle clause joined by " and ", or an empty string when
    /// both are empty. For example, index 3 gives a clause starting seven days before today, and
    /// vehicle index 1 adds " CarType = '1' ".
    /// </summary>
    private string GetTimeString()
    {
        string TimeString = string.Empty;

        DateTime now = DateTime.Now;
        // Cases 0 to 5 give today, yesterday, two days ago, seven days ago, the first of the month
        // and the first of the year. Index 6 or -1 leaves no time filter.
        switch (cbTimeRange.SelectedIndex)
        {
            case 0:
                TimeString = DateTime.Today.ToString(StringResources.gwx(1031713358));
                break;

            case 1:
                TimeString = DateTime.Today.AddDays(-1).ToString(StringResources.gwx(1031713358));
                break;

            case 2:
                TimeString = DateTime.Today.AddDays(-2).ToString(StringResources.gwx(1031713358));
                break;

            case 3:
                TimeString = DateTime.Today.AddDays(-7).ToString(StringResources.gwx(1031713358));
                break;

            case 4:
                TimeString = new DateTime(now.Year, now.Month, 1).ToString(StringResources.gwx(1031713358));
                break;

            case 5:
                TimeString = new DateTime(now.Year, 1, 1).ToString(StringResources.gwx(1031713358));
                break;

            case 6:
                TimeString = "";
                break;
        }
        if (!string.IsNullOrEmpty(TimeString))
        {
            // The formatted date is wrapped between two resource strings to form the clause.
            TimeString = StringResources.gwx(1031730173) + TimeString + StringResources.gwx(1031701449);
        }
        List<string> list = new List<string>();
        if (!string.IsNullOrEmpty(TimeString))
        {
            list.Add(TimeString);
        }
        string cartype = string.Empty;
        switch (cbVehicleStatus.SelectedIndex)
        {
            case 0:
                break;

            case 1:
                cartype = " CarType = '1' ";
                break;

            case 2:
                cartype = " CarType = '2' ";
                break;
        }
        if (!string.IsNullOrEmpty(cartype))
        {
            list.Add(cartype);
        }
        return string.Join(" and ", list) ?? string.Empty;
    }

    private string[] GetCurrentRecordFields()
    {
        // Keeps only the saved names that still exist in the view, in their saved order. For
        // example, "A|X|B" with view fields A and B gives [A, B].
        string[] strArray = car_planBLL.Instance.GetFields("View_PLAN_RECORD");
        string fieldStr = OptionsHelper.Options.CarPlanFields;
        if (!string.IsNullOrWhiteSpace(fieldStr))
        {
            string[] array = fieldStr.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            array = array.Where(c => strArray.Contains(c)).ToArray();
            if (array == null || array.Length == 0)
            {
                // Null tells callers to select "*".
                return null;
            }
            return array;
        }
        return null;
    }

    private void restoresearchcond()
    {
        for (int i = 0; i < conditions.Length; i++)
        {
            try
            {
                SQLFieldCondition c = conditions[i];
                // Defaults are field index i and operator index 2. If a row fails to read or
                // apply, it keeps its current values and the loop moves on to the next row.
                int value = ini.Read(StringResources.gwx(1031730105), $"fieldindex{i}", i.ToString()).ToInt32();
                int value2 = ini.Read(StringResources.gwx(1031730105), $"comboindex{i}", "2").ToInt32();
                c.FieldIndex = value;
                c.OperatorIndex = value2;
            }
            catch
            {
            }
        }
    }

    private void SaveConditions()
    {
        for (int i = 0; i < conditions.Length; i++)
        {
            try
            {
                SQLFieldCondition c = conditions[i];
                // Uses the same keys that restoresearchcond reads.
                ini.Write(StringResources.gwx(1031730105), $"fieldindex{i}", c.FieldIndex.ToString());
                ini.Write(StringResources.gwx(1031730105), $"comboindex{i}", c.OperatorIndex.ToString());
            }
            catch
            {
            }
        }
    }

    private void btAdd_Click(object sender, EventArgs e)
    {
        CarPlanEditForm form = new CarPlanEditForm();
        try
        {
            // Plan id 0 is passed to the edit form, which is shown modally; finally disposes it
            // even if ShowDialog throws.
            form.SetPlanId(0);
            form.Text = StringResources.gwx(1031729787);
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Location = new Point(500, 500);
            form.Owner = this;
            form.ShowDialog();
        }
        finally
        {
            form.Dispose();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Wires both combo boxes to SQLFieldCondition1_ValueChanged, button1 to
    /// SQLFieldConditionValueChanged, all four condition rows to SQLFieldCondition1_FieldChanged,
    /// and the form's Load, Shown and FormClosed events. It also links PageControl to GridView with
    /// a page size of 1000.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CarPlanQueryForm));
        this.cbVehicleStatus = new System.Windows.Forms.ComboBox();
        this.cbTimeRange = new System.Windows.Forms.ComboBox();
        this.button1 = new System.Windows.Forms.Button();
        this.GridView = new System.Windows.Forms.DataGridView();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.btPlantQuery = new System.Windows.Forms.Button();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
        this.SQLFieldCondition1 = new DeviceKit.Controls.SQLFieldCondition();
        this.SQLFieldCondition2 = new DeviceKit.Controls.SQLFieldCondition();
        this.SQLFieldCondition3 = new DeviceKit.Controls.SQLFieldCondition();
        this.SQLFieldCondition4 = new DeviceKit.Controls.SQLFieldCondition();
        this.panel1 = new System.Windows.Forms.Panel();
        this.panel2 = new System.Windows.Forms.Panel();
        this.PageControl = new DeviceKit.Controls.DTPageControl();
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
        this.btAdd = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.GridView)).BeginInit();
        this.groupBox2.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.tableLayoutPanel2.SuspendLayout();
        this.panel1.SuspendLayout();
        this.panel2.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.tableLayoutPanel3.SuspendLayout();
        this.SuspendLayout();
        // 
        // cbVehicleStatus
        // 
        this.cbVehicleStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbVehicleStatus.FormattingEnabled = true;
        this.cbVehicleStatus.Location = new System.Drawing.Point(10, 55);
        this.cbVehicleStatus.Name = "cbVehicleStatus";
        this.cbVehicleStatus.Size = new System.Drawing.Size(120, 20);
        this.cbVehicleStatus.TabIndex = 23;
        this.cbVehicleStatus.SelectedIndexChanged += new System.EventHandler(this.SQLFieldCondition1_ValueChanged);
        // 
        // cbTimeRange
        // 
        this.cbTimeRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbTimeRange.FormattingEnabled = true;
        this.cbTimeRange.Location = new System.Drawing.Point(9, 24);
        this.cbTimeRange.Name = "cbTimeRange";
        this.cbTimeRange.Size = new System.Drawing.Size(121, 20);
        this.cbTimeRange.TabIndex = 20;
        this.cbTimeRange.SelectedIndexChanged += new System.EventHandler(this.SQLFieldCondition1_ValueChanged);
        // 
        // button1
        // 
        this.button1.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.button1.ForeColor = System.Drawing.SystemColors.ControlText;
        this.button1.Location = new System.Drawing.Point(3, 37);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(75, 64);
        this.button1.TabIndex = 0;
        this.button1.Text = "查询(&Q)";
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new System.EventHandler(this.SQLFieldConditionValueChanged);
        // 
        // GridView
        // 
        this.GridView.BackgroundColor = System.Drawing.Color.FromArgb(224, 224, 224);
        this.GridView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.GridView.GridColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.GridView.Location = new System.Drawing.Point(0, 0);
        this.GridView.Name = "GridView";
        this.GridView.RowTemplate.Height = 23;
        this.GridView.Size = new System.Drawing.Size(976, 322);
        this.GridView.TabIndex = 0;
        this.GridView.DataSourceChanged += new System.EventHandler(this.GridView_DataSourceChanged);
        this.GridView.DoubleClick += new System.EventHandler(this.GridView_DoubleClick);
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.btPlantQuery);
        this.groupBox2.Controls.Add(this.cbVehicleStatus);
        this.groupBox2.Controls.Add(this.cbTimeRange);
        this.groupBox2.Location = new System.Drawing.Point(3, 3);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new System.Drawing.Size(141, 139);
        this.groupBox2.TabIndex = 27;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "选项";
        // 
        // btPlantQuery
        // 
        this.btPlantQuery.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btPlantQuery.Location = new System.Drawing.Point(10, 86);
        this.btPlantQuery.Name = "btPlantQuery";
        this.btPlantQuery.Size = new System.Drawing.Size(120, 33);
        this.btPlantQuery.TabIndex = 29;
        this.btPlantQuery.Text = "进厂查询";
        this.btPlantQuery.UseVisualStyleBackColor = true;
        this.btPlantQuery.Click += new System.EventHandler(this.btPlantQuery_Click);
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.tableLayoutPanel2);
        this.groupBox1.Location = new System.Drawing.Point(150, 3);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(608, 139);
        this.groupBox1.TabIndex = 28;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "查询";
        // 
        // tableLayoutPanel2
        // 
        this.tableLayoutPanel2.ColumnCount = 1;
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel2.Controls.Add(this.SQLFieldCondition1, 0, 3);
        this.tableLayoutPanel2.Controls.Add(this.SQLFieldCondition2, 0, 2);
        this.tableLayoutPanel2.Controls.Add(this.SQLFieldCondition3, 0, 1);
        this.tableLayoutPanel2.Controls.Add(this.SQLFieldCondition4, 0, 0);
        this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 12);
        this.tableLayoutPanel2.Name = "tableLayoutPanel2";
        this.tableLayoutPanel2.RowCount = 4;
        this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.tableLayoutPanel2.Size = new System.Drawing.Size(599, 112);
        this.tableLayoutPanel2.TabIndex = 1;
        // 
        // SQLFieldCondition1
        // 
        this.SQLFieldCondition1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.SQLFieldCondition1.FieldIndex = -1;
        this.SQLFieldCondition1.FieldItems = ((System.Collections.Generic.Dictionary<string, string>)(resources.GetObject("SQLFieldCondition1.FieldItems")));
        this.SQLFieldCondition1.Location = new System.Drawing.Point(3, 87);
        this.SQLFieldCondition1.MinimumSize = new System.Drawing.Size(400, 25);
        this.SQLFieldCondition1.Name = "SQLFieldCondition1";
        this.SQLFieldCondition1.OperatorIndex = 0;
        this.SQLFieldCondition1.Size = new System.Drawing.Size(593, 25);
        this.SQLFieldCondition1.SqlOperator = DeviceKit.Controls.SQLFieldCondition.SqlOperators.None;
        this.SQLFieldCondition1.TabIndex = 3;
        this.SQLFieldCondition1.ValueType = DeviceKit.Controls.SQLFieldCondition.ValueControlType.ComboBox;
        this.SQLFieldCondition1.FieldChanged += new DeviceKit.Controls.SQLFieldCondition.FieldChangedEventHandler(this.SQLFieldCondition1_FieldChanged);
        // 
        // SQLFieldCondition2
        // 
        this.SQLFieldCondition2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.SQLFieldCondition2.FieldIndex = -1;
        this.SQLFieldCondition2.FieldItems = ((System.Collections.Generic.Dictionary<string, string>)(resources.GetObject("SQLFieldCondition2.FieldItems")));
        this.SQLFieldCondition2.Location = new System.Drawing.Point(3, 59);
        this.SQLFieldCondition2.MinimumSize = new System.Drawing.Size(400, 25);
        this.SQLFieldCondition2.Name = "SQLFieldCondition2";
        this.SQLFieldCondition2.OperatorIndex = 0;
        this.SQLFieldCondition2.Size = new System.Drawing.Size(593, 25);
        this.SQLFieldCondition2.SqlOperator = DeviceKit.Controls.SQLFieldCondition.SqlOperators.None;
        this.SQLFieldCondition2.TabIndex = 2;
        this.SQLFieldCondition2.ValueType = DeviceKit.Controls.SQLFieldCondition.ValueControlType.ComboBox;
        this.SQLFieldCondition2.FieldChanged += new DeviceKit.Controls.SQLFieldCondition.FieldChangedEventHandler(this.SQLFieldCondition1_FieldChanged);
        // 
        // SQLFieldCondition3
        // 
        this.SQLFieldCondition3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.SQLFieldCondition3.FieldIndex = -1;
        this.SQLFieldCondition3.FieldItems = ((System.Collections.Generic.Dictionary<string, string>)(resources.GetObject("SQLFieldCondition3.FieldItems")));
        this.SQLFieldCondition3.Location = new System.Drawing.Point(3, 31);
        this.SQLFieldCondition3.MinimumSize = new System.Drawing.Size(400, 25);
        this.SQLFieldCondition3.Name = "SQLFieldCondition3";
        this.SQLFieldCondition3.OperatorIndex = 0;
        this.SQLFieldCondition3.Size = new System.Drawing.Size(593, 25);
        this.SQLFieldCondition3.SqlOperator = DeviceKit.Controls.SQLFieldCondition.SqlOperators.None;
        this.SQLFieldCondition3.TabIndex = 1;
        this.SQLFieldCondition3.ValueType = DeviceKit.Controls.SQLFieldCondition.ValueControlType.ComboBox;
        this.SQLFieldCondition3.FieldChanged += new DeviceKit.Controls.SQLFieldCondition.FieldChangedEventHandler(this.SQLFieldCondition1_FieldChanged);
        // 
        // SQLFieldCondition4
        // 
        this.SQLFieldCondition4.Dock = System.Windows.Forms.DockStyle.Fill;
        this.SQLFieldCondition4.FieldIndex = -1;
        this.SQLFieldCondition4.FieldItems = ((System.Collections.Generic.Dictionary<string, string>)(resources.GetObject("SQLFieldCondition4.FieldItems")));
        this.SQLFieldCondition4.Location = new System.Drawing.Point(3, 3);
        this.SQLFieldCondition4.MinimumSize = new System.Drawing.Size(400, 25);
        this.SQLFieldCondition4.Name = "SQLFieldCondition4";
        this.SQLFieldCondition4.OperatorIndex = 0;
        this.SQLFieldCondition4.Size = new System.Drawing.Size(593, 25);
        this.SQLFieldCondition4.SqlOperator = DeviceKit.Controls.SQLFieldCondition.SqlOperators.None;
        this.SQLFieldCondition4.TabIndex = 0;
        this.SQLFieldCondition4.ValueType = DeviceKit.Controls.SQLFieldCondition.ValueControlType.ComboBox;
        this.SQLFieldCondition4.FieldChanged += new DeviceKit.Controls.SQLFieldCondition.FieldChangedEventHandler(this.SQLFieldCondition1_FieldChanged);
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.GridView);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel1.Location = new System.Drawing.Point(0, 145);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(976, 322);
        this.panel1.TabIndex = 30;
        // 
        // panel2
        // 
        this.panel2.Controls.Add(this.PageControl);
        this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel2.Location = new System.Drawing.Point(0, 467);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(976, 36);
        this.panel2.TabIndex = 31;
        // 
        // PageControl
        // 
        this.PageControl.DataSource = null;
        this.PageControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.PageControl.Grid = this.GridView;
        this.PageControl.Location = new System.Drawing.Point(0, 0);
        this.PageControl.MinimumSize = new System.Drawing.Size(650, 36);
        this.PageControl.Name = "PageControl";
        this.PageControl.PageSize = 1000;
        this.PageControl.Size = new System.Drawing.Size(976, 36);
        this.PageControl.TabIndex = 0;
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 3;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 147F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 614F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
        this.tableLayoutPanel1.Controls.Add(this.groupBox1, 1, 0);
        this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 2, 0);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 1;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(976, 145);
        this.tableLayoutPanel1.TabIndex = 32;
        // 
        // tableLayoutPanel3
        // 
        this.tableLayoutPanel3.ColumnCount = 2;
        this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel3.Controls.Add(this.btAdd, 1, 0);
        this.tableLayoutPanel3.Controls.Add(this.button1, 0, 0);
        this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel3.Location = new System.Drawing.Point(764, 3);
        this.tableLayoutPanel3.Name = "tableLayoutPanel3";
        this.tableLayoutPanel3.RowCount = 1;
        this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel3.Size = new System.Drawing.Size(209, 139);
        this.tableLayoutPanel3.TabIndex = 29;
        // 
        // btAdd
        // 
        this.btAdd.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.btAdd.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btAdd.Location = new System.Drawing.Point(107, 37);
        this.btAdd.Name = "tableLayoutPanel4";
        this.btAdd.Size = new System.Drawing.Size(75, 64);
        this.btAdd.TabIndex = 1;
        this.btAdd.Text = "自定义列(&I)";
        this.btAdd.UseVisualStyleBackColor = true;
        this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
        // 
        // CarPlanQueryForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(976, 503);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.tableLayoutPanel1);
        this.Controls.Add(this.panel2);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.Name = "RecordQuery";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringResources.gwx(1031730105);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RecordQuery_FormClosed);
        this.Load += new System.EventHandler(this.RecordQuery_Load);
        this.Shown += new System.EventHandler(this.RecordQuery_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.GridView)).EndInit();
        this.groupBox2.ResumeLayout(false);
        this.groupBox1.ResumeLayout(false);
        this.tableLayoutPanel2.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        this.panel2.ResumeLayout(false);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel3.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    private void RecordQuery_Shown(object sender, EventArgs e)
    {
        // Set before the call so the first query runs. Shown comes after Load, so the restored
        // conditions and the combo defaults are already in place.
        isShown = true;
        SQLFieldCondition1_ValueChanged(null, null);
    }

    private void RecordQuery_FormClosed(object sender, FormClosedEventArgs e)
    {
        // Stores each row's field and operator indexes for the next time the form opens.
        SaveConditions();
    }
}
