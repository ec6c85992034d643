/*
 * Shows a statistics report for a query handed in by the main form. The constructor rewrites the
 * query to SELECT *, and Load runs it through Main.DatabaseCmd. Load then lists the .frx templates
 * in a relative folder and selects the stored default, and that selection triggers the preview
 * handler. The handler loads the chosen template, registers the data and passes the first and last
 * record times as startDate and endDate. The right-click menu either saves the selected template
 * as the default in SystemSettings or opens it in the Fastreport editor. FDataSet must be filled
 * before a template is selected, because the preview reads it.
 */
using FastReport;
using FastReport.Preview;
using NLog;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Weighing
{
    public class StatisticalReport : Form
    {
        public DataSet FDataSet;
        public string cmdstr;
        private PreviewControl Pvc_PoundPreview;
        private ListBox Lst_TemplateList;
        private ContextMenuStrip Ctm_Right;
        private ToolStripMenuItem Cms_Default;
        private ToolStripMenuItem Cms_Edit;
        private System.ComponentModel.IContainer components = null;

        public StatisticalReport(string cmdstr)
        {
            // Only the column list is replaced: "select id, weight from Pound where x=1" becomes
            // "SELECT * from Pound where x=1". A query with no FROM makes Substring throw
            // ArgumentOutOfRangeException.
            this.cmdstr = "SELECT * " + cmdstr.Substring(cmdstr.ToUpper().IndexOf("FROM"));
            InitializeComponent();
        }

        private void Fastreportsetting_Load(object sender, EventArgs e)
        {
            // This needs an open form named Main; otherwise the cast yields null and the next line
            // throws NullReferenceException.
            Main FwinForm = (Main)Application.OpenForms["Main"];
            DataSet Dst = FwinForm.DatabaseCmd(cmdstr, FwinForm.DatabasePath, true);

            // DatabaseCmd reports failure as a table named Error. The first three cells of its
            // first row are joined into the log message, and loading stops with the template list
            // left empty.
            if (Dst.Tables.Contains("Error"))
            {
                Logger LodSystemError = LogManager.GetLogger("Error_Nlog");
                LodSystemError.Error(Dst.Tables["Error"].Rows[0][0].ToString() + Dst.Tables["Error"].Rows[0][1].ToString() + Dst.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            FDataSet = new DataSet();
            FDataSet = Dst;
            // The path is resolved against the current working directory.
            string[] File = Directory.GetFiles(@"..\..\report\StatisticalReport", "*.frx");
            foreach (string LstOther in File)
            {
                Lst_TemplateList.Items.Add(Path.GetFileNameWithoutExtension(LstOther) + ".frx");
            }
            string strTempLateFile = "SELECT * FROM SystemSettings WHERE Options='ReportTemplate'";
            Dst = FwinForm.DatabaseCmd(strTempLateFile, FwinForm.DatabasePath, true);
            if (Dst.Tables.Contains("Error"))
            {
                Logger LodSystemError = LogManager.GetLogger("Error_Nlog");
                LodSystemError.Error(Dst.Tables["Error"].Rows[0][0].ToString() + Dst.Tables["Error"].Rows[0][1].ToString() + Dst.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            // Setting SelectedItem to a listed name fires ListBox1_SelectedIndexChanged, so the
            // default report is previewed at once. A stored name with no matching file leaves
            // nothing selected, and a missing ReportTemplate row makes Rows[0] throw.
            Lst_TemplateList.SelectedItem = Dst.Tables[0].Rows[0]["string"].ToString();
        }

        private void ListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((Lst_TemplateList.SelectedIndex < 0) || (Lst_TemplateList.SelectedIndex >= Lst_TemplateList.Items.Count))
                return;
            try
            {
                Report MyReport = new Report();
                MyReport.Preview = Pvc_PoundPreview;
                //----------------------------------------------------------------指定
                string strpath = @"..\..\report\StatisticalReport\" + (string)Lst_TemplateList.SelectedItem;
                MyReport.Load(strpath);
                MyReport.RegisterData(FDataSet);
                // Sorting by serial_number makes row 0 and the last row the first and last
                // records, which set the report's date range.
                FDataSet.Tables[0].DefaultView.Sort = "serial_number ASC";//先排序，然后再转回表
                DataTable Dsd = FDataSet.Tables[0].DefaultView.ToTable();
                DateTime dt1, dt2;
                string strGrossTime = Dsd.Rows[0]["gross_weight_time"].ToString();
                string strTareTime = Dsd.Rows[0]["tare_weight_time"].ToString();
                // For each end row, the earlier of the gross and tare times is used, or whichever
                // one is present; gross 08:00 and tare 07:30 give 07:30. When both are empty, the
                // fixed fallback is used.
                if ((strGrossTime != "") || (strTareTime != ""))
                {
                    if (strGrossTime == "") dt1 = Convert.ToDateTime(strTareTime);
                    else if (strTareTime == "") dt1 = Convert.ToDateTime(strGrossTime);
                    else if (Convert.ToDateTime(strGrossTime) < Convert.ToDateTime(strTareTime)) dt1 = Convert.ToDateTime(strGrossTime);
                    else dt1 = Convert.ToDateTime(strTareTime);
                }
                else dt1 = Convert.ToDateTime("2020-01-01 00:00:00");

                // The end date applies the same earlier-of-two rule to the last row.
                strGrossTime = Dsd.Rows[Dsd.Rows.Count - 1]["gross_weight_time"].ToString();
                strTareTime = Dsd.Rows[Dsd.Rows.Count - 1]["tare_weight_time"].ToString();
                if ((strGrossTime != "") || (strTareTime != ""))
                {
                    if (strGrossTime == "") dt2 = Convert.ToDateTime(strTareTime);
                    else if (strTareTime == "") dt2 = Convert.ToDateTime(strGrossTime);
                    else if (Convert.ToDateTime(strGrossTime) < Convert.ToDateTime(strTareTime)) dt2 = Convert.ToDateTime(strGrossTime);
                    else dt2 = Convert.ToDateTime(strTareTime);
                }
                else dt2 = Convert.ToDateTime("2020-01-01 00:00:00");

                MyReport.SetParameterValue("startDate", dt1);
                MyReport.SetParameterValue("endDate", dt2);
                MyReport.Prepare();
                MyReport.ShowPrepared();
            }
            catch (Exception ex)
            {
                // Any failure, including an empty result where Rows[0] throws, is shown as a
                // message box with the full exception text.
                MessageBox.Show(ex.ToString());
            }
        }

        private void Cms_Default_Click(object sender, EventArgs e)      //右键菜单  设为默认报表
        {
            if (Lst_TemplateList.SelectedItem == null)
                return;
            Main FwinForm = (Main)Application.OpenForms["Main"];
            // Single quotes are doubled for the SQL literal, so a'b.frx is stored through the text
            // a''b.frx.
            string strsql = "UPDATE SystemSettings SET string='" + Lst_TemplateList.SelectedItem.ToString().Replace("'", "''") +
                "' WHERE Options='ReportTemplate'";
            DataSet Dst = FwinForm.DatabaseCmd(strsql, FwinForm.DatabasePath, false);
            if (Dst.Tables.Contains("Error"))
            {
                Logger LodSystemError = LogManager.GetLogger("Error_Nlog");
                LodSystemError.Error(Dst.Tables["Error"].Rows[0][0].ToString() + Dst.Tables["Error"].Rows[0][1].ToString() + Dst.Tables["Error"].Rows[0][2].ToString());
                return;
            }
        }

        private void Cms_Edit_Click(object sender, EventArgs e)     //右键菜单  编辑报表
        {
            if ((Lst_TemplateList.SelectedIndex < 0) || (Lst_TemplateList.SelectedIndex >= Lst_TemplateList.Items.Count))
                return;
            // If a form named FastReport is already open, it is brought forward instead of opening
            // a second editor.
            for (int i = 0; i < Application.OpenForms.Count; i++) //查找是否有已经打开的窗体
            {
                if (Application.OpenForms[i].Name == "FastReport")
                {
                    Application.OpenForms[i].Activate();
                    return;
                }
            }
            // The editor runs modally and is disposed once its dialog closes.
            using (Fastreport insert = new Fastreport(@"..\..\report\StatisticalReport\" + Lst_TemplateList.SelectedItem.ToString()))
            {
                insert.ShowDialog();
            }
        }
        private void Fastreportsetting_SizeChanged(object sender, EventArgs e)
        {
            // The preview is anchored only to the top, bottom and left, so its width is set here
            // to stretch it toward the form's right edge.
            Pvc_PoundPreview.Width = this.Width - Pvc_PoundPreview.Location.X;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatisticalReport));
            this.Pvc_PoundPreview = new FastReport.Preview.PreviewControl();
            this.Lst_TemplateList = new System.Windows.Forms.ListBox();
            this.Cms_Default = new System.Windows.Forms.ToolStripMenuItem();
            this.Cms_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.Ctm_Right = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Ctm_Right.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pvc_PoundPreview
            // 
            this.Pvc_PoundPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Pvc_PoundPreview.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Pvc_PoundPreview.Font = new System.Drawing.Font("宋体", 9F);
            this.Pvc_PoundPreview.Location = new System.Drawing.Point(185, 3);
            this.Pvc_PoundPreview.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.Pvc_PoundPreview.Name = "Pvc_PoundPreview";
            this.Pvc_PoundPreview.PageOffset = new System.Drawing.Point(10, 10);
            this.Pvc_PoundPreview.Size = new System.Drawing.Size(543, 446);
            this.Pvc_PoundPreview.TabIndex = 0;
            // 
            // Lst_TemplateList
            // 
            this.Lst_TemplateList.ContextMenuStrip = this.Ctm_Right;
            this.Lst_TemplateList.FormattingEnabled = true;
            this.Lst_TemplateList.ItemHeight = 12;
            this.Lst_TemplateList.Location = new System.Drawing.Point(2, 3);
            this.Lst_TemplateList.Name = "Lst_TemplateList";
            this.Lst_TemplateList.Size = new System.Drawing.Size(177, 244);
            this.Lst_TemplateList.TabIndex = 1;
            this.Lst_TemplateList.SelectedIndexChanged += new System.EventHandler(this.ListBox1_SelectedIndexChanged);
            // 
            // Cms_Default
            // 
            this.Cms_Default.Name = "Cms_Default";
            this.Cms_Default.Size = new System.Drawing.Size(180, 22);
            this.Cms_Default.Text = "设为默认报表";
            this.Cms_Default.Click += new System.EventHandler(this.Cms_Default_Click);
            // 
            // Cms_Edit
            // 
            this.Cms_Edit.Name = "Cms_Edit";
            this.Cms_Edit.Size = new System.Drawing.Size(180, 22);
            this.Cms_Edit.Text = "编辑报表";
            this.Cms_Edit.Click += new System.EventHandler(this.Cms_Edit_Click);
            // 
            // Ctm_Right
            // 
            this.Ctm_Right.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.Ctm_Right.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Cms_Default,
            this.Cms_Edit});
            this.Ctm_Right.Name = "contextMenuStrip1";
            this.Ctm_Right.Size = new System.Drawing.Size(181, 70);
            // 
            // StatisticalReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 450);
            this.Controls.Add(this.Lst_TemplateList);
            this.Controls.Add(this.Pvc_PoundPreview);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StatisticalReport";
            this.Text = "打印设置";
            this.Load += new System.EventHandler(this.Fastreportsetting_Load);
            this.SizeChanged += new System.EventHandler(this.Fastreportsetting_SizeChanged);
            this.Ctm_Right.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
