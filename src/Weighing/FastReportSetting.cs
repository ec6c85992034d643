/*
 * Form that lists the .frx report templates found in the report folder, previews the selected one
 * against the weighing records, and lets the user assign a template to each of four print slots.
 * Load reads the weight_information table into FDataSet, and reads the Weighingtype1Print to
 * Weighingtype4Print rows of SystemSettings into the read-only text boxes. Selecting a list item
 * loads that template, binds FDataSet to it and renders it into the preview control. The
 * context-menu handlers write the selected file name into SystemSettings through the owning Main
 * form's DatabaseCmd. They copy it into the matching text box only after the update succeeds. The
 * form must be shown with a Main instance as its Owner, because Load and the menu handlers cast
 * Owner to Main.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Weighing
{
    public partial class FastReportSetting : Form
    {
        /// <summary>
        /// Weighing records loaded on Load and read by the preview handler; it stays null if the
        /// weighing query returns an Error table.
        /// </summary>
        public DataSet FDataSet = null;
        public FastReportSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The template scan and the settings read run only when the weighing query succeeds, so a
        /// failed first query leaves the list empty and the text boxes blank.
        /// </summary>
        private void Fastreportsetting_Load(object sender, EventArgs e)
        {
            Main parent = (Main)this.Owner;
            string sql = "select * from weight_information";
            var _DataSet = parent.DatabaseCmd(sql, parent.DatabasePath, true);
            // DatabaseCmd reports failure by returning a DataSet that holds a table named Error;
            // the first three columns of its first row are joined without separators into one log
            // entry.
            if (_DataSet.Tables.Contains("Error"))
            {
                var logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(_DataSet.Tables["Error"].Rows[0][0].ToString() + _DataSet.Tables["Error"].Rows[0][1].ToString() + _DataSet.Tables["Error"].Rows[0][2].ToString());
            }
            else
            {
                FDataSet = new DataSet();
                FDataSet = _DataSet;
                //新增报表下拉框选项
                string[] SFiles = Directory.GetFiles(@"..\..\report", "*.frx");
                // Templates are looked up two folders above the working directory. Each list entry
                // is the bare file name plus .frx, and the preview and edit handlers append it to
                // that same relative folder.
                foreach (string str in SFiles)
                {
                    Lst_TemplateList.Items.Add(Path.GetFileNameWithoutExtension(str) + ".frx");
                }
                sql = "select * from SystemSettings";
                _DataSet = parent.DatabaseCmd(sql, parent.DatabasePath, false);
                if (_DataSet.Tables.Contains("Error"))
                {
                    var logger = NLog.LogManager.GetLogger("Error_Nlog");
                    logger.Error(_DataSet.Tables["Error"].Rows[0][0].ToString() + _DataSet.Tables["Error"].Rows[0][1].ToString() + _DataSet.Tables["Error"].Rows[0][2].ToString());
                }
                else
                {
                    // Each print slot is one SystemSettings row keyed by Options, with the
                    // template name held in its string column; a missing row leaves that text box
                    // unchanged.
                    DataRow[] row = _DataSet.Tables[0].Select("Options='Weighingtype1Print'");
                    if (row.Length > 0)
                    {
                        Txt_Purchaseprint.Text = row[0]["string"].ToString();
                    }
                    row = _DataSet.Tables[0].Select("Options='Weighingtype2Print'");
                    if (row.Length > 0)
                    {
                        Txt_Saleprint.Text = row[0]["string"].ToString();
                    }
                    row = _DataSet.Tables[0].Select("Options='Weighingtype3Print'");
                    if (row.Length > 0)
                    {
                        Txt_Insideprint.Text = row[0]["string"].ToString();
                    }
                    row = _DataSet.Tables[0].Select("Options='Weighingtype4Print'");
                    if (row.Length > 0)
                    {
                        Txt_Otherprint.Text = row[0]["string"].ToString();
                    }
                }
            }
        }

        private void ListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selection is checked because this event also fires when the selection is cleared
            // and the index drops to -1.
            if (Lst_TemplateList.SelectedIndex >= 0 && Lst_TemplateList.SelectedIndex < Lst_TemplateList.Items.Count)
            {
                try
                {
                    FastReport.Report fastReport = new FastReport.Report();
                    fastReport.Preview = Pvc_PoundPreview;
                    // The selected entry is only a file name, so the path is rebuilt from the same
                    // relative report folder used when the list was filled.
                    string file = @"..\..\report\" + (string)Lst_TemplateList.SelectedItem;
                    fastReport.Load(file);
                    fastReport.RegisterData(FDataSet);
                    // Setting Sort on DefaultView changes the shared table's view for later
                    // selections too. ToTable copies the rows in serial_number order, so row 0 has
                    // the lowest serial number and the last row the highest.
                    FDataSet.Tables[0].DefaultView.Sort = "serial_number ASC";
                    DataTable dt = FDataSet.Tables[0].DefaultView.ToTable();

                    DateTime startDate, endDate;
                    // An empty table makes this indexing throw, and the catch below shows it in a
                    // message box. For each boundary row the earlier of gross and tare time is
                    // used, or the non-empty one if the other is blank. For example, gross 08:30
                    // with tare 08:10 gives 08:10. If both are blank, a fixed fallback date is
                    // used.
                    string gDate = dt.Rows[0]["gross_weight_time"].ToString();
                    string tDate = dt.Rows[0]["tare_weight_time"].ToString();
                    if (gDate != "" || tDate != "")
                    {
                        if (gDate == "")
                            startDate = Convert.ToDateTime(tDate);
                        else if (tDate == "")
                            startDate = Convert.ToDateTime(gDate);
                        else if (Convert.ToDateTime(gDate) < Convert.ToDateTime(tDate))
                            startDate = Convert.ToDateTime(gDate);
                        else
                            startDate = Convert.ToDateTime(tDate);
                    }
                    else
                        startDate = Convert.ToDateTime("2020-01-01 00:00:00");

                    // The end date applies the same earlier-of-two rule to the last sorted row, so
                    // it is not the later of that row's two times.
                    gDate = dt.Rows[dt.Rows.Count-1]["gross_weight_time"].ToString();
                    tDate = dt.Rows[dt.Rows.Count-1]["tare_weight_time"].ToString();
                    if (gDate != "" || tDate != "")
                    {
                        if (gDate == "")
                            endDate = Convert.ToDateTime(tDate);
                        else if (tDate == "")
                            endDate = Convert.ToDateTime(gDate);
                        else if (Convert.ToDateTime(gDate) < Convert.ToDateTime(tDate))
                            endDate = Convert.ToDateTime(gDate);
                        else
                            endDate = Convert.ToDateTime(tDate);
                    }
                    else
                        endDate = Convert.ToDateTime("2020-01-01 00:00:00");

                    // Prepare builds the pages using these parameter values before ShowPrepared
                    // draws them in the preview control assigned above.
                    fastReport.SetParameterValue("startDate", startDate);
                    fastReport.SetParameterValue("endDate", endDate);
                    fastReport.Prepare();
                    fastReport.ShowPrepared();
                }
                catch (Exception ex)
                {
                    // Any failure while loading the template, parsing a date or preparing the
                    // report is shown as the full exception text instead of being logged.
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Assigns the selected template to all four slots in order 1 to 4, each update running
        /// only if the previous one succeeded. A failure stops the chain, keeping the earlier
        /// updates and their refreshed text boxes.
        /// </summary>
        private void Cms_Default_Click(object sender, EventArgs e)
        {
            if (Lst_TemplateList.SelectedItem == null)
                return;
            Main parent = (Main)this.Owner;
            // Single quotes in the file name are doubled so the name stays inside the SQL string
            // literal.
            string sql = "UPDATE SystemSettings SET string='" + Lst_TemplateList.SelectedItem.ToString().Replace("'", "''") + "' WHERE Options='Weighingtype1Print'";
            var _DataSet = parent.DatabaseCmd(sql, parent.DatabasePath, false);
            if (_DataSet.Tables.Contains("Error"))
            {
                var logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(_DataSet.Tables["Error"].Rows[0][0].ToString() + _DataSet.Tables["Error"].Rows[0][1].ToString() + _DataSet.Tables["Error"].Rows[0][2].ToString());
            }
            else
            {
                Txt_Purchaseprint.Text = Lst_TemplateList.SelectedItem.ToString();
                sql = "UPDATE SystemSettings SET string='" + Lst_TemplateList.SelectedItem.ToString().Replace("'", "''") + "' WHERE Options='Weighingtype2Print'";
                _DataSet = parent.DatabaseCmd(sql, parent.DatabasePath, false);
                if (_DataSet.Tables.Contains("Error"))
                {
                    var logger = NLog.LogManager.GetLogger("Error_Nlog");
                    logger.Error(_DataSet.Tables["Error"].Rows[0][0].ToString() + _DataSet.Tables["Error"].Rows[0][1].ToString() + _DataSet.Tables["Error"].Rows[0][2].ToString());
                }
                else
                {
                    Txt_Saleprint.Text = Lst_TemplateList.SelectedItem.ToString();
                    sql = "UPDATE SystemSettings SET string='" + Lst_TemplateList.SelectedItem.ToString().Replace("'", "''") + "' WHERE Options='Weighingtype3Print'";
                    _DataSet = parent.DatabaseCmd(sql, parent.DatabasePath, false);
                    if (_DataSet.Tables.Contains("Error"))
                    {
                        var logger = NLog.LogManager.GetLogger("Error_Nlog");
                        logger.Error(_DataSet.Tables["Error"].Rows[0][0].ToString() + _DataSet.Tables["Error"].Rows[0][1].ToString() + _DataSet.Tables["Error"].Rows[0][2].ToString());
                    }
                    else
                    {
                        Txt_Insideprint.Text = Lst_TemplateList.SelectedItem.ToString();
                        sql = "UPDATE SystemSettings SET string='" + Lst_TemplateList.SelectedItem.ToString().Replace("'", "''") + "' WHERE Options='Weighingtype4Print'";
                        _DataSet = parent.DatabaseCmd(sql, parent.DatabasePath, false);
                        if (_DataSet.Tables.Contains("Error"))
                        {
                            var logger = NLog.LogManager.GetLogger("Error_Nlog");
                            logger.Error(_DataSet.Tables["Error"].Rows[0][0].ToString() + _DataSet.Tables["Error"].Rows[0][1].ToString() + _DataSet.Tables["Error"].Rows[0][2].ToString());
                        }
                        else
                            Txt_Otherprint.Text = Lst_TemplateList.SelectedItem.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// This handler and the next three each update one slot, Weighingtype1Print to
        /// Weighingtype4Print respectively. Each refreshes its text box only when DatabaseCmd
        /// returns no Error table.
        /// </summary>
        private void Cms_Purchaseprint_Click(object sender, EventArgs e)
        {
            if (Lst_TemplateList.SelectedItem == null)
                return;
            Main parent = (Main)this.Owner;
            string sql = "UPDATE SystemSettings SET string='" + Lst_TemplateList.SelectedItem.ToString().Replace("'", "''") + "' WHERE Options='Weighingtype1Print'";
            var _DataSet = parent.DatabaseCmd(sql, parent.DatabasePath, false);
            if (_DataSet.Tables.Contains("Error"))
            {
                var logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(_DataSet.Tables["Error"].Rows[0][0].ToString() + _DataSet.Tables["Error"].Rows[0][1].ToString() + _DataSet.Tables["Error"].Rows[0][2].ToString());
            }
            else
                Txt_Purchaseprint.Text = Lst_TemplateList.SelectedItem.ToString();
        }

        private void Cms_Saleprint_Click(object sender, EventArgs e)
        {
            if (Lst_TemplateList.SelectedItem == null)
                return;
            Main parent = (Main)this.Owner;
            string sql = "UPDATE SystemSettings SET string='" + Lst_TemplateList.SelectedItem.ToString().Replace("'", "''") + "' WHERE Options='Weighingtype2Print'";
            var _DataSet = parent.DatabaseCmd(sql, parent.DatabasePath, false);
            if (_DataSet.Tables.Contains("Error"))
            {
                var logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(_DataSet.Tables["Error"].Rows[0][0].ToString() + _DataSet.Tables["Error"].Rows[0][1].ToString() + _DataSet.Tables["Error"].Rows[0][2].ToString());
            }
            else
                Txt_Saleprint.Text = Lst_TemplateList.SelectedItem.ToString();
        }

        private void Cms_Insideprint_Click(object sender, EventArgs e)
        {
            if (Lst_TemplateList.SelectedItem == null)
                return;
            Main parent = (Main)this.Owner;
            string sql = "UPDATE SystemSettings SET string='" + Lst_TemplateList.SelectedItem.ToString().Replace("'", "''") + "' WHERE Options='Weighingtype3Print'";
            var _DataSet = parent.DatabaseCmd(sql, parent.DatabasePath, false);
            if (_DataSet.Tables.Contains("Error"))
            {
                var logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(_DataSet.Tables["Error"].Rows[0][0].ToString() + _DataSet.Tables["Error"].Rows[0][1].ToString() + _DataSet.Tables["Error"].Rows[0][2].ToString());
            }
            else
                Txt_Insideprint.Text = Lst_TemplateList.SelectedItem.ToString();
        }

        private void Cms_Otherprint_Click(object sender, EventArgs e)
        {
            if (Lst_TemplateList.SelectedItem == null)
                return;
            Main parent = (Main)this.Owner;
            string sql = "UPDATE SystemSettings SET string='" + Lst_TemplateList.SelectedItem.ToString().Replace("'", "''") + "' WHERE Options='Weighingtype4Print'";
            var _DataSet = parent.DatabaseCmd(sql, parent.DatabasePath, false);
            if (_DataSet.Tables.Contains("Error"))
            {
                var logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(_DataSet.Tables["Error"].Rows[0][0].ToString() + _DataSet.Tables["Error"].Rows[0][1].ToString() + _DataSet.Tables["Error"].Rows[0][2].ToString());
            }
            else
                Txt_Otherprint.Text = Lst_TemplateList.SelectedItem.ToString();
        }

        private void Cms_Edit_Click(object sender, EventArgs e)
        {
            // Nothing is opened when no template is selected.
            if (Lst_TemplateList.SelectedIndex < 0 || Lst_TemplateList.SelectedIndex >= Lst_TemplateList.Items.Count)
            {
                return;
            }
            // If a form named FastReport is already open, it is brought to the front and no second
            // editor is created.
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name=="FastReport")
                {
                    form.Activate();
                    return;
                }
            }
            // The editor gets the same relative template path as the preview. It is shown modally
            // and disposed when it closes, and the list and preview are not reloaded afterwards.
            using (Fastreport fastReport = new Fastreport(@"..\..\report\" + Lst_TemplateList.SelectedItem.ToString()))
            {
                fastReport.ShowDialog();
            }
        }

        private void Fastreportsetting_SizeChanged(object sender, EventArgs e)
        {
            // Stretches the preview from its fixed left position to the form's outer width; for
            // example, a form 1000 wide with the preview at X 247 gives a width of 753.
            Pvc_PoundPreview.Width = this.Width - Pvc_PoundPreview.Location.X;
        }
    }
}
