/*
 * Shows FastReport templates in a preview, with detail and statistical reports on two tabs.
 * Picking a tab points the form at one report folder and fills a single shared ListBox with that
 * folder's .rpx files. Picking a file builds a SQL query from the caller's filter and, for
 * statistical reports, from per-template INI settings. It then loads the rows into a reused
 * DataSet, passes the date range and in/out counts as report parameters, and renders into the
 * preview. The chosen tab and the default template are saved, so the next opening restores them.
 */
using FastReport;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;

public sealed partial class ReportViewerForm : Form
{
    private ReportKind _reportKind;
    /// <summary>
    /// Holds the SQL condition without a leading keyword; SetReportName strips one, and query
    /// building adds " where " itself.
    /// </summary>
    private string _filter;
    private string _reportDir;
    /// <summary>
    /// Name of the INI file inside _reportDir whose sections, keyed by template display name, hold
    /// per-template query settings.
    /// </summary>
    private string _tempReportDirName;
    /// <summary>
    /// Created on first render and then reused, with its tables replaced each time; the designer
    /// form receives this same instance.
    /// </summary>
    private DataSet _reportDataSet;
    /// <summary>
    /// Both dates are used only as the report's date-range parameters.
    /// </summary>
    private DateTime _startDate = DateTime.Now;
    private DateTime _endDate = DateTime.Now;

    private System.ComponentModel.IContainer components;
    private ContextMenuStrip contextMenuStrip;
    private ToolStripMenuItem menuItemDefault;
    private ToolStripMenuItem menuItemModify;
    private ListBox cmb;
    private FastReport.Preview.PreviewControl preview;
    private TabControl tabControl;
    private TabPage tabPageDetail;
    private TabPage tabPageStatistical;
    private ToolStripSeparator menuSeparator;
    private ToolStripMenuItem menuItemDelete;

    public ReportViewerForm(string title)
    {
        InitializeComponent();
        /*Toolbar override*/
        LocalizationHelper.AddToolButton(preview.ToolBar, ToolBar_Click);
        /*When opening*/
        MultiLanguage.Translate(this.Name, this, true);
        /*EscapeQuit*/
        this.EscapeToQuit();
        // Copying runs before any listing, so copied templates already appear in the first list.
        CopyIfNotExist();
        SetReportName(title);
        // Reads the saved tab index; the modulo keeps it in range, so a stored 3 with two pages
        // gives 1.
        int appIndex = new IniFile(GlobalVars.IniFilePath).Read("Report", "DefaultReport", "0").ToInt32();
        tabControl.SelectedIndex = appIndex % tabControl.TabPages.Count;
        /*Set the binding report*/
        AdjustBindingReport();
    }

    public DateTime GetStartDate()
    {
        return _startDate;
    }

    public void SetStartDate(DateTime value)
    {
        _startDate = value;
    }

    public DateTime GetEndDate()
    {
        return _endDate;
    }

    public void SetEndDate(DateTime value)
    {
        _endDate = value;
    }

    /// <summary>
    /// The filter text.
    /// </summary>
    /// <returns></returns>
    public string GetReportName()
    {
        return _filter;
    }

    /// <summary>
    /// Trims the value, then drops the prefixes "and", "or" and "where" in that order,
    /// case-insensitively, each at most once; "and where x=1" becomes "where x=1" and then "x=1".
    /// </summary>
    public void SetReportName(string value)
    {
        _filter = value.Trim();
        string[] delFields = { "and", "or", "where" };
        foreach (string field in delFields)
        {
            int length = field.Length;
            // The length check keeps Substring from throwing on filters shorter than the keyword.
            if (_filter.Length >= length)
            {
                if (_filter.Substring(0, length).ToLower().Equals(field))
                {
                    _filter = _filter.Substring(length, _filter.Length - length).Trim();
                }
            }
        }
    }

    /// <summary>
    /// The report mode.
    /// </summary>
    public ReportKind GetReportKind()
    {
        return _reportKind;
    }

    /// <summary>
    /// Chooses the template folder and the settings INI name; the statistical INI name includes
    /// DatabaseHelper.DbType, so each database type reads its own file.
    /// </summary>
    public void SetReportKind(ReportKind value)
    {
        _reportKind = value;
        switch (_reportKind)
        {
            case ReportKind.Statistical:
                _reportDir = GlobalVars.StatisticalReportDir;
                _tempReportDirName = string.Format("TempReportData{0}.ini", DatabaseHelper.DbType);
                break;
            default:
                _reportDir = GlobalVars.DetailReportDir;
                _tempReportDirName = "TempReportDataFolderName.ini";
                break;
        }
    }

    private void ReportViewerForm_Load(object sender, EventArgs e)
    {
        // Translates the form again at load, after the constructor's own pass.
        MultiLanguage.Translate(this.Name, this, true);
    }

    private void ReportViewerForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        // Stores the active tab so the constructor can reopen it next time.
        new IniFile(GlobalVars.IniFilePath).Write("Report", "DefaultReport", tabControl.SelectedIndex.ToString());
    }

    /// <summary>
    /// Binding the report with templates
    /// </summary>
    private void ReportTemplate_Changed(object sender, EventArgs e)
    {
        // Saves the displayed template name; AdjustBindingReport writes it back into cmb.Text to
        // restore the selection.
        OptionsHelper.Options.ReportTemplate = cmb.Text;
        OptionsHelper.Options.SaveOption(o => o.ReportTemplate);
    }

    /// <summary>
    /// Modify the report.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ReportTemplate_Modify(object sender, EventArgs e)
    {
        // SelectedValue is the template file path, because list keys are paths and display values
        // are translated names.
        string templateFile = cmb.SelectedValue?.ToString();
        // When ActivateForm returns true, a designer is already open and no second one is created.
        if (FormHelper.ActivateForm<ReportDesignerForm>())
        {
            return;
        }
        ReportDesignerForm frm = new ReportDesignerForm(templateFile, _reportDataSet);
        frm.Show();
    }

    /// <summary>
    /// Delete the report.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ReportTemplate_Delete(object sender, EventArgs e)
    {
        string templateFile = cmb.SelectedValue?.ToString();
        if (string.IsNullOrWhiteSpace(templateFile))
        {
            return;
        }
        // Waits up to 5000 ms for an answer; the second button is the default choice.
        if (TimeoutMessageBox.Show(templateFile, "删除样式", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2, 5000) == DialogResult.Yes)
        {
            if (FileHelper.DeleteFile(templateFile))
            {
                TimeoutMessageBox.Show("样式删除成功：" + templateFile);
            }
            else
            {
                TimeoutMessageBox.Show("样式删除失败");
            }
        }
    }

    /// <summary>
    /// Run the template.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ReportTemplate_Selected(object sender, EventArgs e)
    {
        ListBox listbox = sender as ListBox;
        //根据选中的记录设置打印的打印模板
        string currentReportFile = listbox?.SelectedValue?.ToString();

        if (string.IsNullOrWhiteSpace(currentReportFile))
        {
            return;
        }

        // The display text, not the path, is the INI section name, so the statistical settings
        // follow the translated name.
        string comName = listbox.Text;
        IniFile ini = new IniFile(_reportDir + "\\" + _tempReportDirName);
        string tableName = string.Empty;
        string orderBy = "ID";
        string filter = string.Empty;
        List<string> countFilters = new List<string>();
        string whereFilter = string.Empty;

        if (!_filter.IsNullOrEmpty())
        {
            whereFilter = " where " + _filter;
        }

        // Setting Preview sends ShowPrepared output into this form's preview control.
        Report report = new FastReport.Report()
        {
            Preview = preview
        };
        try
        {
            //不同记录集不同的数据源
            switch (GetReportKind())
            {
                case ReportKind.Detail:
                    //取数据
                    filter = "select *,MEMO1 ,(select ChildName from code_type join code_relation on code_type.ChildCode = code_relation.ChildCode where Column19 is not null and Column19 = code_relation.ChildRelationCode FOR XML PATH ('')) as Column19s from weight_informationview" + whereFilter;  //过滤条件
                    break;
                case ReportKind.Statistical:
                    //取数据
                    orderBy = ini.Read(comName, "OrderBy", "ID").Trim();
                    string condition = ini.Read(comName, "Condition", string.Empty).Trim();
                    tableName = ini.Read(comName, "TableName", string.Empty).Trim();  //数据视图
                    if (!condition.IsNullOrEmpty())
                    {
                        // The extra condition is joined with " where " when there is no filter and
                        // with " and " otherwise.
                        condition = (whereFilter.IsNullOrEmpty() ? " where " : " and ") + condition;
                    }
                    if (!tableName.IsNullOrEmpty())
                    {
                        // The extra table is appended with RowNo 0, so its rows can be told apart
                        // from the numbered main rows.
                        tableName = " union all select *, 0 as RowNo from " + tableName;
                    }

                    // With filter "A=1", condition "B=2" and no table, this gives "select ... from
                    // weight_informationview where A=1  and B=2 ".
                    filter = "select *, row_number() over(order by " + orderBy + ") as RowNo from weight_informationview" + whereFilter + " " + condition + " " + tableName;  //过滤条件
                    if (comName.Contains("汇总"))
                    {
                        // With no filter the text becomes " where InOut = 1"; with a filter it
                        // becomes "<filter> and InOut = 1".
                        countFilters.Add("select count(*) from weight_informationview" + (whereFilter.IsNullOrEmpty() ? " where" : whereFilter + " and") + " InOut = 1");
                        // The second count runs the same filter with InTime replaced by OutTime
                        // and counts InOut = 2.
                        countFilters.Add("select count(*) from weight_informationview" + (whereFilter.IsNullOrEmpty() ? " where" : whereFilter.Replace("InTime", "OutTime") + " and") + " InOut = 2");
                    }
                    break;
                default:
                    break;
            }

            DataTable dataSource = weight_informationBLL.Instance.GetDataTable(filter);

            if (_reportDataSet == null)
            {
                _reportDataSet = new DataSet();
            }

            // Clearing before adding keeps the main data at index 0 and the counts at indexes 1
            // and 2, as the parameter code below expects.
            _reportDataSet.Tables.Clear();
            _reportDataSet.Tables.Add(dataSource);
            foreach (string countFilter in countFilters)
            {
                DataTable countTable = weight_informationBLL.Instance.GetDataTable(countFilter);
                // Names come from the running table count, so the two count tables become Count1
                // and Count2.
                countTable.TableName = "Count" + _reportDataSet.Tables.Count;
                _reportDataSet.Tables.Add(countTable);
            }

            if (dataSource.Columns.Contains("MEMO1"))
            {
                //代码翻译转换
                for (int i = 0; i < dataSource.Rows.Count; i++)
                {
                    // Each MEMO1 value is replaced by its translation before the report binds the
                    // data.
                    dataSource.Rows[i]["MEMO1"] = MultiLanguage.Translate(dataSource.Rows[i]["MEMO1"].ToString());
                }
            }

            //加载rpx报表模板文件
            report.Load(currentReportFile);

            //动态设置参数值
            report.SetParameterValue("ReportDateTimeFrom", GetStartDate().ToString("yyyy-MM-dd HH:mm:ss"));
            report.SetParameterValue("ReportDateTimeTo", GetEndDate().ToString("yyyy-MM-dd HH:mm:ss"));
            int inCount = 0;
            int outCount = 0;
            // Count tables exist only for summary templates; otherwise both counts stay 0.
            if (_reportDataSet.Tables.Count > 1)
            {
                inCount = Convert.ToInt32(_reportDataSet.Tables[1].Rows[0][0]);
            }

            if (_reportDataSet.Tables.Count > 2)
            {
                outCount = Convert.ToInt32(_reportDataSet.Tables[2].Rows[0][0]);
            }
            report.SetParameterValue("InCount", inCount);
            report.SetParameterValue("OutCount", outCount);
            // The total is the sum of both counts, so 12 in and 8 out give ToCount 20.
            report.SetParameterValue("ToCount", inCount + outCount);
            //动态加载数据
            report.RegisterData(_reportDataSet);
            report.Prepare();
            report.ShowPrepared();
        }
        catch (Exception)
        {
            // Any failure in querying, loading or preparing clears the preview rather than showing
            // partial output.
            preview.Clear();
        }
    }

    private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Each tab switch rebinds the list to the other report folder.
        AdjustBindingReport();
    }

    /// <summary>
    /// Toolbar override.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ToolBar_Click(object sender, EventArgs e)
    {
        if (FormHelper.ActivateForm<ReportDesignerForm>())
        {
            return;
        }

        string comName = cmb.SelectedValue?.ToString();
        if (string.IsNullOrWhiteSpace(comName))
        {
            return;
        }

        ReportDesignerForm frm = new ReportDesignerForm(comName, _reportDataSet);
        frm.Show();
    }

    /// <summary>
    /// Copy the report templates to their new names, when not exist.
    /// </summary>
    private void CopyIfNotExist()
    {
        /*Pair the file (src,dest)*/
        Dictionary<string, string> fileFormats = new Dictionary<string, string>
        {
            {
                /*For the input file*/
                ("混凝土生产线发货汇总_混合"),
                ("特殊工程量统计")
            },
            {
                /*For the input file*/
                ("磅码单"),
                ("物料报表")
            }
        };

        /*Search the path file*/
        foreach (var file in fileFormats)
        {
            // Pairs are resolved in the statistical folder only; a copy happens only when the
            // source exists and the target does not, so nothing is ever overwritten.
            string srcFilePath = GlobalVars.StatisticalReportDir + "\\" + file.Key + ".rpx";
            string destFilePath = GlobalVars.StatisticalReportDir + "\\" + file.Value + ".rpx";
            if (!File.Exists(srcFilePath))
            {
                continue;
            }

            if (File.Exists(destFilePath))
            {
                continue;
            }

            /*Try copy*/
            try
            {
                // Copy errors are ignored, and the pair is left uncopied.
                File.Copy(srcFilePath, destFilePath);
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Adjust the report be in assigned.
    /// </summary>
    private void AdjustBindingReport()
    {
        // Tab indexes are compared with ReportKind's integer values, so the page order must match
        // the enum; any other index returns without rebinding.
        switch (tabControl.SelectedIndex)
        {
            case (int)ReportKind.Detail:
                SetReportKind(ReportKind.Detail);
                _reportDir = GlobalVars.DetailReportDir;
                break;
            case (int)ReportKind.Statistical:
                SetReportKind(ReportKind.Statistical);
                _reportDir = GlobalVars.StatisticalReportDir;
                break;
            default:
                return;
        }

        /*Binding the report*/
        cmb.Parent = tabControl.SelectedTab;

        /*Translate the external*/
        Dictionary<string, string> extDict =
        FileHelper.GetFiles(_reportDir, "*.rpx", SearchOption.TopDirectoryOnly).ToDictionary(
            item => item,
            item => MultiLanguage.Translate(item));
        // Keys are file paths (read back as SelectedValue) and values are the translated names
        // shown in the list.
        cmb.SetDataSouce(extDict);

        // Setting Text selects the matching item if one exists, which raises SelectedIndexChanged
        // and renders that template.
        cmb.Text = OptionsHelper.Options.ReportTemplate;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls and wires the handlers: the context menu's default, modify and delete
    /// items, list selection, tab change, load and close. The form Name is "FormReportPreview",
    /// which is the key the MultiLanguage.Translate calls pass.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportViewerForm));
        this.contextMenuStrip = new ContextMenuStrip(this.components);
        this.menuItemDefault = new ToolStripMenuItem();
        this.menuItemModify = new ToolStripMenuItem();
        this.cmb = new ListBox();
        this.preview = new FastReport.Preview.PreviewControl();
        this.tabControl = new TabControl();
        this.tabPageDetail = new TabPage();
        this.tabPageStatistical = new TabPage();
        this.menuSeparator = new ToolStripSeparator();
        this.menuItemDelete = new ToolStripMenuItem();
        this.contextMenuStrip.SuspendLayout();
        this.tabControl.SuspendLayout();
        this.tabPageDetail.SuspendLayout();
        this.SuspendLayout();
        // 
        // contextMenuStrip
        // 
        this.contextMenuStrip.ImageScalingSize = new Size(20, 20);
        this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.menuItemDefault,
            this.menuItemModify,
            this.menuSeparator,
            this.menuItemDelete});
        this.contextMenuStrip.Name = "contextMenuStrip";
        this.contextMenuStrip.Size = new Size(181, 98);
        // 
        // menuItemDefault
        // 
        this.menuItemDefault.Name = "menuItemDefault";
        this.menuItemDefault.Size = new Size(180, 22);
        this.menuItemDefault.Text = "设为默认样式";
        this.menuItemDefault.Click += new EventHandler(this.ReportTemplate_Changed);
        // 
        // menuItemModify
        // 
        this.menuItemModify.Name = "menuItemModify";
        this.menuItemModify.Size = new Size(180, 22);
        this.menuItemModify.Text = "修改样式";
        this.menuItemModify.Click += new EventHandler(this.ReportTemplate_Modify);
        // 
        // cmb
        // 
        this.cmb.ContextMenuStrip = this.contextMenuStrip;
        this.cmb.Dock = DockStyle.Fill;
        this.cmb.Font = new Font("宋体", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.cmb.FormattingEnabled = true;
        this.cmb.ItemHeight = 15;
        this.cmb.Location = new Point(3, 3);
        this.cmb.Name = "cmb";
        this.cmb.Size = new Size(267, 455);
        this.cmb.TabIndex = 2;
        this.cmb.SelectedIndexChanged += new EventHandler(this.ReportTemplate_Selected);
        // 
        // preview
        // 
        this.preview.BackColor = SystemColors.AppWorkspace;
        this.preview.Dock = DockStyle.Fill;
        this.preview.Font = new Font("宋体", 9F);
        this.preview.Location = new Point(281, 0);
        this.preview.Margin = new Padding(4, 2, 4, 2);
        this.preview.Name = "preview";
        this.preview.PageOffset = new Point(10, 10);
        this.preview.Size = new Size(610, 487);
        this.preview.TabIndex = 1;
        // 
        // tabControl
        // 
        this.tabControl.Controls.Add(this.tabPageDetail);
        this.tabControl.Controls.Add(this.tabPageStatistical);
        this.tabControl.Dock = DockStyle.Left;
        this.tabControl.Location = new Point(0, 0);
        this.tabControl.Name = "tabControl";
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new Size(281, 487);
        this.tabControl.TabIndex = 0;
        this.tabControl.SelectedIndexChanged += new EventHandler(this.TabControl_SelectedIndexChanged);
        // 
        // tabPageDetail
        // 
        this.tabPageDetail.Controls.Add(this.cmb);
        this.tabPageDetail.Location = new Point(4, 22);
        this.tabPageDetail.Name = "tabPageDetail";
        this.tabPageDetail.Padding = new Padding(3);
        this.tabPageDetail.Size = new Size(273, 461);
        this.tabPageDetail.TabIndex = 0;
        this.tabPageDetail.Text = "明细报表";
        this.tabPageDetail.UseVisualStyleBackColor = true;
        // 
        // tabPageStatistical
        // 
        this.tabPageStatistical.Location = new Point(4, 22);
        this.tabPageStatistical.Name = "tabPageStatistical";
        this.tabPageStatistical.Padding = new Padding(3);
        this.tabPageStatistical.Size = new Size(273, 461);
        this.tabPageStatistical.TabIndex = 1;
        this.tabPageStatistical.Text = "统计报表";
        this.tabPageStatistical.UseVisualStyleBackColor = true;
        // 
        // menuSeparator
        // 
        this.menuSeparator.Name = "menuSeparator";
        this.menuSeparator.Size = new Size(177, 6);
        // 
        // menuItemDelete
        // 
        this.menuItemDelete.Name = "menuItemDelete";
        this.menuItemDelete.Size = new Size(180, 22);
        this.menuItemDelete.Text = "删除样式";
        this.menuItemDelete.Click += new EventHandler(this.ReportTemplate_Delete);
        // 
        // ReportViewerForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.White;
        this.ClientSize = new Size(891, 487);
        this.Controls.Add(this.preview);
        this.Controls.Add(this.tabControl);
        this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.Name = "FormReportPreview";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "报表预览";
        this.FormClosed += new FormClosedEventHandler(this.ReportViewerForm_FormClosed);
        this.Load += new EventHandler(this.ReportViewerForm_Load);
        this.contextMenuStrip.ResumeLayout(false);
        this.tabControl.ResumeLayout(false);
        this.tabPageDetail.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
