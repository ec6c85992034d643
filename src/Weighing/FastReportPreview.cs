/*
 * Shows a print preview of one weighing record's ticket. On load it asks the owning Main form to
 * query weight_information for the serial number passed to the constructor. It then reads
 * SystemSettings to pick a report template from the record's pound_type, loads that template with
 * FastReport, binds the record data and displays the prepared pages in the embedded preview
 * control. Database failures come back as an "Error" table and are logged, while exceptions during
 * report building are shown in a message box. Resize keeps the preview control sized to the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NLog;
using FastReport;
using FastReport.Utils;

namespace Weighing
{
    public class FastReportPreview : Form
    {
        /// <summary>
        /// Serial number of the weighing record to preview; set by the constructor and read once
        /// when the form loads.
        /// </summary>
        public string FlowSheet;
        /// <summary>
        /// Holds the record query result, which is registered with the report as its data source.
        /// </summary>
        private DataSet FDataSet;
        private Report FReport;
        private FastReport.Preview.PreviewControl Pvc_PoundPreview;
        private IContainer components = null;

        public FastReportPreview(string FlowSheet)
        {
            this.FlowSheet = FlowSheet;
            InitializeComponent();
        }

        private void Fastreportpreview_Load(object sender, EventArgs e)
        {
            Main parentForm;
            // The cast requires the form to be shown with a Main owner, since the database call
            // and path both come from it.
            parentForm = (Main)this.Owner;
            // Single quotes in the serial number are doubled so the value stays inside the SQL
            // string literal; a null serial is queried as an empty string.
            string cmd = "select * from weight_information where serial_number='" + (this.FlowSheet ?? "").Replace("'", "''") + "'";
            DataSet ds = parentForm.DatabaseCmd(cmd, parentForm.DatabasePath, true);//磅单打印数据
            // DatabaseCmd signals failure by returning a table named "Error"; the first three
            // cells of its first row are joined into one log message and no preview is built.
            if (ds.Tables.Contains("Error"))
            {
                Logger logger = LogManager.GetLogger("Error_Nlog");
                logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() +
                    ds.Tables["Error"].Rows[0][2].ToString());
            }
            else
            {
                FDataSet = new DataSet();
                FDataSet = ds;
                try
                {
                    FReport = new Report();
                    // Attaching the preview control before ShowPrepared makes the report render
                    // inside this form instead of a separate window.
                    FReport.Preview = Pvc_PoundPreview;
                    // This path is relative to the working directory, and the template file name
                    // is appended to it below.
                    string FilePath = @"..\..\report\";

                    //根据报表设置加载相应的报表
                    cmd = "select * from SystemSettings";
                    ds = parentForm.DatabaseCmd(cmd, parentForm.DatabasePath, false);
                    if (ds.Tables.Contains("Error"))
                    {
                        Logger logger = LogManager.GetLogger("Error_Nlog");
                        logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() +
                            ds.Tables["Error"].Rows[0][2].ToString());
                        // Returning here leaves the form open with an empty preview.
                        return;
                    }
                    // Only the first record row is consulted, and an empty result throws here and
                    // is shown by the catch below. For example, pound_type "Sales" selects the
                    // SystemSettings row whose Options is 'Saleprint' and appends its "string"
                    // column to the path.
                    switch (FDataSet.Tables[0].Rows[0]["pound_type"].ToString())
                    {
                        // Each case takes the first matching settings row; when none exists, the
                        // fixed default template name is used.
                        case "Purchase":
                            //根据数据库中的内容加载相应的打印报表
                            DataRow[] dr = ds.Tables[0].Select("Options='Purchaseprint'");
                            if (dr.Length != 0)
                            {
                                FilePath = FilePath + dr[0]["string"].ToString();
                            }
                            else
                            {
                                FilePath = FilePath + "福建科达衡器标准磅单.frx";
                            }
                            break;
                        case "Sales":
                            DataRow[] dr1 = ds.Tables[0].Select("Options='Saleprint'");
                            if (dr1.Length != 0)
                            {
                                FilePath = FilePath + dr1[0]["string"].ToString();
                            }
                            else
                            {
                                FilePath = FilePath + "福建科达衡器标准磅单.frx";
                            }
                            break;
                        case "Turnover":
                            DataRow[] dr2 = ds.Tables[0].Select("Options='Insideprint'");
                            if (dr2.Length != 0)
                            {
                                FilePath = FilePath + dr2[0]["string"].ToString();
                            }
                            else
                            {
                                FilePath = FilePath + "福建科达衡器标准磅单.frx";
                            }
                            break;
                        case "Other":
                            DataRow[] dr3 = ds.Tables[0].Select("Options='Otherprint'");
                            if (dr3.Length != 0)
                            {
                                FilePath = FilePath + dr3[0]["string"].ToString();
                            }
                            else
                            {
                                FilePath = FilePath + "福建科达衡器标准磅单.frx";
                            }
                            break;
                        // Unrecognised pound types use the Purchase template setting.
                        default:
                            DataRow[] dr4 = ds.Tables[0].Select("Options='Purchaseprint'");
                            if (dr4.Length != 0)
                            {
                                FilePath = FilePath + dr4[0]["string"].ToString();
                            }
                            else
                            {
                                FilePath = FilePath + "福建科达衡器标准磅单.frx";
                            }
                            break;
                    }

                    // The order matters: load the template, register the data, then Prepare builds
                    // the pages before ShowPrepared displays them.
                    FReport.Load(FilePath);
                    FReport.RegisterData(FDataSet);
                    FReport.Prepare();
                    FReport.ShowPrepared();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        private void Fastreportpreview_Resize(object sender, EventArgs e)
        {
            // The control is sized to the whole window, not just the client area.
            Pvc_PoundPreview.Width = this.Width;
            Pvc_PoundPreview.Height = this.Height;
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
        /// The form opens maximized, and its Load and Resize handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.Pvc_PoundPreview = new FastReport.Preview.PreviewControl();
            this.SuspendLayout();
            // 
            // Pvc_PoundPreview
            // 
            this.Pvc_PoundPreview.BackColor = SystemColors.AppWorkspace;
            this.Pvc_PoundPreview.Font = new Font("宋体", 9F);
            this.Pvc_PoundPreview.Location = new Point(-3, 0);
            this.Pvc_PoundPreview.Margin = new Padding(5, 2, 5, 2);
            this.Pvc_PoundPreview.Name = "Pvc_PoundPreview";
            this.Pvc_PoundPreview.PageOffset = new Point(10, 10);
            this.Pvc_PoundPreview.Size = new Size(1069, 562);
            this.Pvc_PoundPreview.TabIndex = 0;
            // 
            // FastReportPreview
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1067, 562);
            this.Controls.Add(this.Pvc_PoundPreview);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "FastReportPreview";
            this.Text = "打印预览";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.Fastreportpreview_Load);
            this.Resize += new EventHandler(this.Fastreportpreview_Resize);
            this.ResumeLayout(false);
        }
    }
}
