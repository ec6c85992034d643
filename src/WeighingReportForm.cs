/*
 * Builds a printable data set of weighing records and lets the user preview, assign, copy, rename
 * and design FastReport templates, and choose receipt printers. On load, every weighing record
 * joined with its financial row becomes Tables[0] of ReportData, with extra byte[] and string
 * columns that are filled for the first row only, from photo files and formatted values. The same
 * ReportData instance is then registered into each preview and handed to the designer window.
 * LoadReports fills the template list and the three template boxes from the report folder, and it
 * must run before saved selections are applied. Template-per-type choices and the master-switch
 * reset are written through the shared options object, while the Save button writes printer
 * choices through PrinterSettingsBLL.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FastReport;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

/// <summary>
/// 称重记录报表打印设置窗体
/// </summary>
public sealed class WeighingReportForm : Form
{
    /// <summary>
    /// 报表数据
    /// </summary>
    public DataSet ReportData = null;

    /// <summary>
    /// 主窗体(只读)
    /// </summary>
    private readonly WeighingMainForm mainForm = Application.OpenForms["Form_BarcodeDesign"] as WeighingMainForm;

    /// <summary>
    /// 系统选项
    /// </summary>
    private readonly SysOptions so = OptionsHelper.Options;

    /// <summary>
    /// 构造函数
    /// </summary>
    public WeighingReportForm()
    {
        // Adds a designer button to the preview toolbar that runs the same handler as the context
        // menu item, so it needs a selected template.
        InitializeComponent();
        this.EscapeToQuit();

        LocalizationHelper.AddToolButton(Report2.ToolBar, Btn_BarcodeDesign_Click);
    }

    /// <summary>
    /// 窗体在加载前
    /// </summary>
    private void WeighingReportForm_Load(object sender, EventArgs e)
    {
        // Any failure while loading is logged and shown, and the rest of the setup is skipped.
        // That can leave the printer lists and options unfilled.
        try
        {
            // The title is translated here, and the controls and context menu are translated at
            // the end of Load, after all data and selections are set.
            this.Text = MultiLanguage.Translate("称重记录打印查看", string.Empty);

            string strConn = string.Empty;
            switch (DatabaseHelper.DbType)
            {
                // Oracle and SQL Server share one branch because the empty case label falls
                // through to the next one.
                case DatabaseType.Oracle:
                case DatabaseType.SqlServer:
                    strConn = @"Select * From weight_information i left join weight_financial f on i.FID=f.FID ";
                    break;
                case DatabaseType.Access:
                    strConn = @"Select * From weight_information i left join weight_financial f on i.FID=f.FID ";
                    break;
                default:
                    strConn = @"Select * From weight_information i left join weight_financial f on i.FID=f.FID ";
                    break;
            }
            // Loads every weighing record with its financial row joined on FID. The query text is
            // the same for every database type.
            DataTable dttable = weight_informationBLL.Instance.GetDataTable(strConn);
            // Any DataSet assigned to the public ReportData field before the form loads is
            // replaced here.
            ReportData = new DataSet();
            // The joined table becomes Tables[0], and every later step, including the preview and
            // the designer, reads it at that index.
            ReportData.Tables.Add(dttable);

            #region 创建Image字段
            // Template fields bind to these extra columns by name, so renaming one breaks any .frx
            // file that uses it.
            ReportData.Tables[0].Columns.Add("Vehicle_Image", typeof(byte[]));

            // Filled from the file ending in "-VehicleTare.jpg", as the entry photo column above
            // is filled from "-Vehicle.jpg".
            ReportData.Tables[0].Columns.Add("Vehicle_Image_Tare", typeof(byte[]));

            // Each group of four columns is filled from capture files further down, and the suffix
            // 1 to 4 is the slot counter used there.
            ReportData.Tables[0].Columns.Add("Weighing_Image1", typeof(byte[]));
            ReportData.Tables[0].Columns.Add("Weighing_Image2", typeof(byte[]));
            ReportData.Tables[0].Columns.Add("Weighing_Image3", typeof(byte[]));
            ReportData.Tables[0].Columns.Add("Weighing_Image4", typeof(byte[]));

            // Filled from files whose path contains "Direction1Capture".
            ReportData.Tables[0].Columns.Add("Direction1_Image1", typeof(byte[]));
            ReportData.Tables[0].Columns.Add("Direction1_Image2", typeof(byte[]));
            ReportData.Tables[0].Columns.Add("Direction1_Image3", typeof(byte[]));
            ReportData.Tables[0].Columns.Add("Direction1_Image4", typeof(byte[]));

            // Filled from files whose path contains "Direction2Capture".
            ReportData.Tables[0].Columns.Add("Direction2_Image1", typeof(byte[]));
            ReportData.Tables[0].Columns.Add("Direction2_Image2", typeof(byte[]));
            ReportData.Tables[0].Columns.Add("Direction2_Image3", typeof(byte[]));
            ReportData.Tables[0].Columns.Add("Direction2_Image4", typeof(byte[]));

            // Filled from files whose path contains "ADT".
            ReportData.Tables[0].Columns.Add("ADT1", typeof(byte[]));
            ReportData.Tables[0].Columns.Add("ADT2", typeof(byte[]));
            ReportData.Tables[0].Columns.Add("ADT3", typeof(byte[]));
            ReportData.Tables[0].Columns.Add("ADT4", typeof(byte[]));
            #endregion

            #region 创建Text字段
            // Added as strings so a template prints the formatted times and the amounts in words
            // exactly as computed below.
            ReportData.Tables[0].Columns.Add("Timefirst", typeof(string));
            ReportData.Tables[0].Columns.Add("Timelast", typeof(string));
            ReportData.Tables[0].Columns.Add("T_Price_Upper", typeof(string));
            ReportData.Tables[0].Columns.Add("N_Price_Upper", typeof(string));
            ReportData.Tables[0].Columns.Add("W_Price_Upper", typeof(string));

            // Times, photos and amounts in words are filled only for the first row. Other rows
            // keep these columns as DBNull.
            if (ReportData.Tables[0].Rows.Count > 0)
            {
                //首次称重时间
                if (DateTime.TryParse(ReportData.Tables[0].Rows[0]["Weighing_Time"].ToString(), out DateTime dtFirstTime))
                {
                    // The time is re-formatted as text, for example "2024/3/5 8:07:00" becomes
                    // "2024-03-05 08:07:00". If it can't be parsed, Timefirst stays DBNull.
                    ReportData.Tables[0].Rows[0]["Timefirst"] = dtFirstTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
                //二次称重时间
                if (DateTime.TryParse(ReportData.Tables[0].Rows[0]["Tare_Time"].ToString(), out DateTime dtTwoTime))
                {
                    // Tare_Time is handled like Weighing_Time, so an empty or unparseable value
                    // leaves Timelast as DBNull.
                    ReportData.Tables[0].Rows[0]["Timelast"] = dtTwoTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
                //返回车辆照片-首次
                try
                {
                    // Any file in the picture folder whose name contains the record Number counts
                    // as a match, whatever its extension.
                    List<string> liFullPath = FileHelper.GetFiles(so.PicturePath, @"*" + ReportData.Tables[0].Rows[0]["Number"].ToString() + @"*", SearchOption.TopDirectoryOnly).ToList();
                    // The entry photo is the file ending in "<Number>-Vehicle.jpg". If several
                    // files match, the first one returned is used.
                    List<string> liVehicleFullPath = FileHelper.GetFiles(so.PicturePath, @"*" + ReportData.Tables[0].Rows[0]["Number"].ToString() + @"-Vehicle.jpg", SearchOption.TopDirectoryOnly).ToList();
                    // With no matching file, Vehicle_Image stays DBNull and a template image bound
                    // to it has no data.
                    if (liVehicleFullPath.Count > 0)
                    {
                        // The bytes returned by KDImage.DecodeToBytes for the first matching path
                        // are stored in the byte[] column.
                        ReportData.Tables[0].Rows[0]["Vehicle_Image"] = KDImage.DecodeToBytes(liVehicleFullPath[0]);
                    }
                    //返回车辆照片-二次
                    liVehicleFullPath = FileHelper.GetFiles(so.PicturePath, @"*" + ReportData.Tables[0].Rows[0]["Number"].ToString() + @"-VehicleTare.jpg", SearchOption.TopDirectoryOnly).ToList();
                    // The same rule applies to the tare photo: the first match is used, and none
                    // leaves the column DBNull.
                    if (liVehicleFullPath.Count > 0)
                    {
                        ReportData.Tables[0].Rows[0]["Vehicle_Image_Tare"] = KDImage.DecodeToBytes(liVehicleFullPath[0]);
                    }
                    //过滤非地磅抓拍图片
                    for (int i = 0; i < liFullPath.Count; i++)
                    {
                        if (liFullPath[i].IndexOf("-Vehicle") > -1)
                        {
                            liFullPath.Remove(liFullPath[i]);
                        }
                    }
                    // Each capture kind has four slots, numbered 1 to 4. Files past the fourth of
                    // a kind are ignored.
                    int weighing = 1;
                    int direction1 = 1;
                    int direction2 = 1;
                    int adt = 1;
                    // Files are taken in the order GetFiles returns them, so that order decides
                    // which capture lands in slot 1. The markers are case-sensitive substring
                    // matches on the whole path, folder names included.
                    foreach (string fullPath in liFullPath)
                    {
                        // The checks are separate ifs, so a file name with more than one marker
                        // fills a slot in each matching kind.
                        if (fullPath.IndexOf("WeighingCapture") > -1)
                        {
                            // Example: after four WeighingCapture files the counter is 5, so a
                            // fifth such file is skipped without being read.
                            if (weighing <= 4)
                            {
                                // The column name comes from the counter, so a counter of 2 writes
                                // "Weighing_Image2".
                                ReportData.Tables[0].Rows[0]["Weighing_Image" + weighing.ToString()] = KDImage.DecodeToBytes(fullPath);
                                weighing++;
                            }
                        }
                        if (fullPath.IndexOf("Direction1Capture") > -1)
                        {
                            if (direction1 <= 4)
                            {
                                ReportData.Tables[0].Rows[0]["Direction1_Image" + direction1.ToString()] = KDImage.DecodeToBytes(fullPath);
                                direction1++;
                            }
                        }
                        if (fullPath.IndexOf("Direction2Capture") > -1)
                        {
                            if (direction2 <= 4)
                            {
                                ReportData.Tables[0].Rows[0]["Direction2_Image" + direction2.ToString()] = KDImage.DecodeToBytes(fullPath);
                                direction2++;
                            }
                        }
                        if (fullPath.IndexOf("ADT") > -1)
                        {
                            if (adt <= 4)
                            {
                                ReportData.Tables[0].Rows[0]["ADT" + adt.ToString()] = KDImage.DecodeToBytes(fullPath);
                                adt++;
                            }
                        }
                    }
                }
                catch (Exception es)
                {
                    // A photo error is only logged. The amounts below are still filled.
                    LogHelper.Error("加载图片-异常:" + es.Message);
                }

                //皮重
                if (ReportData.Tables[0].Columns.Contains("T_Price"))
                {
                    // A DBNull price gives an empty string, TryParse fails, and T_Price_Upper
                    // stays DBNull.
                    string tPrice = ReportData.Tables[0].Rows[0]["T_Price"].ToString();
                    // The parse only checks that the text is numeric. MoneyToUpper receives the
                    // original string, not the float.
                    if (float.TryParse(tPrice, out float tResultf))
                    {
                        ReportData.Tables[0].Rows[0]["T_Price_Upper"] = ConvertHelper.MoneyToUpper(tPrice);
                    }
                }
                //净重
                if (ReportData.Tables[0].Columns.Contains("N_Price"))
                {
                    // Net price follows the same rule as the tare price, filling N_Price_Upper
                    // only when N_Price parses as a number.
                    string nPrice = ReportData.Tables[0].Rows[0]["N_Price"].ToString();
                    if (float.TryParse(nPrice, out float nResultf))
                    {
                        ReportData.Tables[0].Rows[0]["N_Price_Upper"] = ConvertHelper.MoneyToUpper(nPrice);
                    }
                }
            }
            #endregion

            // Must run before the saved template names are selected, because cbRoomRpt and the
            // other template boxes get their items from here.
            LoadReports();

            // The four read-only boxes show the template names stored for each weighing type. The
            // context menu handlers below write the same options.
            txtWeight1Print.Text = so.Weighingtype1Print;
            txtDirection1Print.Text = so.Weighingtype2Print;
            txtDirection2Print.Text = so.Weighingtype3Print;
            txtDirection3Print.Text = so.Weighingtype4Print;

            new System.Drawing.Printing.PrintDocument();
            // The same installed printer names fill all three printer boxes, so each box offers
            // every printer.
            foreach (string s in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                cbRoomPrinter.Items.Add(s);
                cbDirection1Printer.Items.Add(s);
                cbDirection2Printer.Items.Add(s);
            }
            // Setting SelectedItem to a name that isn't in the list leaves the box with no
            // selection. This happens with a removed printer or an empty option.
            cbRoomPrinter.SelectedItem = so.WeighingRoomPrinterName;
            // The template boxes hold the full .frx paths added by LoadReports, so a stored name
            // selects an item only when it equals one of those paths exactly.
            cbRoomRpt.SelectedItem = so.WeighingRoomRptName;
            cbDirection1Printer.SelectedItem = so.Direction1PrinterName;
            cbDirection1Rpt.SelectedItem = so.Direction1RptName;
            cbDirection2Printer.SelectedItem = so.Direction2PrinterName;
            cbDirection2Rpt.SelectedItem = so.Direction2RptName;

            var settings = PrinterSettingsBLL.Instance.GetSettings();
            // The master switch shows as on when either room or lane printing is enabled.
            menu_IsPrintName.Checked = settings.IsDirectionPrint || settings.IsWeighingRoomPrint;
            // If the mode matches none of these three, no radio button is checked and the save
            // treats it as DirectionOnlyEnabled.
            rdo_Ponly.Checked = settings.EnabledMode == MorePrinterMode.DirectionOnlyEnabled;
            rdo_nb.Checked = settings.EnabledMode == MorePrinterMode.DirectionThenInside;
            rdo_bn.Checked = settings.EnabledMode == MorePrinterMode.InsideThenDirection;

            // The check box reflects the stored option, and its Click handler writes the option
            // back.
            chkLoadPictureInReport.Checked = so.LoadPictureInReport;

            // Enables or disables the printer groups, mode panel and Save button to match the
            // master switch just set from the stored settings.
            CloseControlSetting();

            MultiLanguage.Translate(this.Name, this, true);
            // The context menu is passed separately because it is attached to lstReport and is not
            // among the form's child controls.
            MultiLanguage.Translate(this.Name, contextMenuStrip1);
        }
        catch (Exception ex)
        {
            // The full exception, stack included, is logged, while the user sees only its message.
            LogHelper.Error("打印报表设计-加载异常：" + ex.ToString());
            MessageBox.Show("打印报表设计：" + ex.Message);
        }
    }

    /// <summary>
    /// 窗体在关闭后
    /// </summary>
    private void WeighingReportForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        // Resets the process working directory after this form closes.
        IoSignalHandler.SetWorkingDirectory();
    }

    /// <summary>
    /// 列表框，点击事件
    /// </summary>
    private void lstReport_SelectedIndexChanged(object sender, EventArgs e)
    {
        // SelectedValue is the full .frx path. The list shows only the file name.
        string path = lstReport.SelectedValue?.ToString();
        // With nothing selected, the handler returns and the preview keeps whatever it showed
        // before.
        if (string.IsNullOrWhiteSpace(path))
        {
            return;
        }
        try
        {
            // A new Report is built for each selection, so data and parameters from the previous
            // template don't carry over.
            Report report = new Report() { Preview = Report2 };
            report.Load(path);
            // The template is still prepared without data, but the lines below read ReportData and
            // throw if it is null. The empty catch then hides that error.
            if (ReportData != null)
            {
                report.RegisterData(ReportData);
            }

            //报表 参数设置
            ReportData.Tables[0].DefaultView.Sort = "Weighing_Time";
            // Sorted by Weighing_Time so the first and last rows give the range for the beginTime
            // and endTime parameters.
            DataTable dtPrint = ReportData.Tables[0].DefaultView.ToTable();
            // With no rows, both strings stay empty and both parameters fall back to 1753-01-01.
            string s1 = string.Empty;
            string s2 = string.Empty;
            if (dtPrint.Rows.Count > 0)
            {
                // The first row after sorting supplies the begin time.
                s1 = dtPrint.Rows[0]["Weighing_Time"].ToString();
                s2 = dtPrint.Rows[0]["Tare_Time"].ToString();
            }
            DateTime bPrintTime;
            // Takes the earlier of the two times in a row. For example, Weighing_Time 09:00 and
            // Tare_Time 08:30 give 08:30. If only one time exists, that one is used.
            if ((s1 != string.Empty) || (s2 != string.Empty))
            {
                if (s1 == string.Empty)
                {
                    // Convert.ToDateTime throws on text it can't parse, and the surrounding catch
                    // then ends the preview attempt.
                    bPrintTime = Convert.ToDateTime(s2);
                }
                else if (s2 == string.Empty)
                {
                    bPrintTime = Convert.ToDateTime(s1);
                }
                else
                {
                    // Equal times take the else branch and use Tare_Time, which gives the same
                    // value.
                    if (Convert.ToDateTime(s1) < Convert.ToDateTime(s2))
                    {
                        bPrintTime = Convert.ToDateTime(s1);
                    }
                    else
                    {
                        bPrintTime = Convert.ToDateTime(s2);
                    }
                }
            }
            else
            {
                // When both times are empty, 1753-01-01 is used as the fallback date.
                bPrintTime = Convert.ToDateTime("1753-01-01");
            }

            // The end time repeats the begin-time selection on the last sorted row.
            if (dtPrint.Rows.Count > 0)
            {
                // The end time comes from the last sorted row. It also takes the earlier of that
                // row's two times, not the later.
                s1 = dtPrint.Rows[dtPrint.Rows.Count - 1]["Weighing_Time"].ToString();
                s2 = dtPrint.Rows[dtPrint.Rows.Count - 1]["Tare_Time"].ToString();
            }
            DateTime ePrintTime;
            if ((s1 != string.Empty) || (s2 != string.Empty))
            {
                if (s1 == string.Empty)
                {
                    ePrintTime = Convert.ToDateTime(s2);
                }
                else if (s2 == string.Empty)
                {
                    ePrintTime = Convert.ToDateTime(s1);
                }
                else
                {
                    if (Convert.ToDateTime(s1) < Convert.ToDateTime(s2))
                    {
                        ePrintTime = Convert.ToDateTime(s1);
                    }
                    else
                    {
                        ePrintTime = Convert.ToDateTime(s2);
                    }
                }
            }
            else
            {
                // Falls back to the same date as the begin time when both end-row times are empty.
                ePrintTime = Convert.ToDateTime("1753-01-01");
            }

            // Templates read these values through the names beginTime and endTime, so renaming
            // them here breaks templates that use them.
            report.SetParameterValue("beginTime", bPrintTime);
            report.SetParameterValue("endTime", ePrintTime);

            // ShowPrepared renders into the embedded Report2 preview, set as Preview above. Any
            // error is swallowed, so a bad template just leaves the preview unchanged.
            report.Prepare();
            report.ShowPrepared();
        }
        catch (Exception)
        {
        }
    }

    #region menu菜单的方法
    /// <summary>
    /// 所有称重类型使用选中报表
    /// </summary>
    private void ts_main_Click(object sender, EventArgs e)
    {
        // lstReport.Text is the shown file name, not the full path. That name is what gets stored
        // for every weighing type.
        string path = lstReport.Text;
        // The four type options map to the four read-only boxes in order: type1 to
        // txtWeight1Print, then txtDirection1Print, txtDirection2Print and txtDirection3Print.
        so.Weighingtype1Print = path;
        so.Weighingtype2Print = path;
        so.Weighingtype3Print = path;
        so.Weighingtype4Print = path;

        txtWeight1Print.Text = path;
        txtDirection1Print.Text = path;
        txtDirection2Print.Text = path;
        txtDirection3Print.Text = path;
        // Saves every option, not only the ones changed here.
        OptionsHelper.SaveAllOptions();
    }

    /// <summary>
    /// 一次称重-普通
    /// </summary>
    private void ts_one_Click(object sender, EventArgs e)
    {
        // Works like ts_main_Click for a single type: the shown file name goes to
        // Weighingtype1Print and txtWeight1Print, then all options are saved. With no selection,
        // lstReport.Text is empty, so the stored template for the type is cleared.
        string path = lstReport.Text;
        so.Weighingtype1Print = path;
        txtWeight1Print.Text = path;
        OptionsHelper.SaveAllOptions();
    }

    /// <summary>
    /// 一次称重-入场
    /// </summary>
    private void ts_two_Click(object sender, EventArgs e)
    {
        // Weighing type 2 is shown in txtDirection1Print, one box off from its number.
        string path = lstReport.Text;
        so.Weighingtype2Print = path;
        txtDirection1Print.Text = path;
        OptionsHelper.SaveAllOptions();
    }

    /// <summary>
    /// 二次称重-普通
    /// </summary>
    private void ts_three_Click(object sender, EventArgs e)
    {
        // Weighing type 3 is shown in txtDirection2Print.
        string path = lstReport.Text;
        so.Weighingtype3Print = path;
        txtDirection2Print.Text = path;
        OptionsHelper.SaveAllOptions();
    }

    /// <summary>
    /// 二次称重-出场
    /// </summary>
    private void ts_four_Click(object sender, EventArgs e)
    {
        // Weighing type 4 is shown in txtDirection3Print.
        string path = lstReport.Text;
        so.Weighingtype4Print = path;
        txtDirection3Print.Text = path;
        OptionsHelper.SaveAllOptions();
    }

    /// <summary>
    /// 报表设计器-界面
    /// </summary>
    private void Btn_BarcodeDesign_Click(object sender, EventArgs e)
    {
        // Uses the full path from SelectedValue, unlike the type assignments above, which store
        // only the shown name.
        string s = lstReport.SelectedValue?.ToString();
        if (string.IsNullOrWhiteSpace(s))
        {
            return;
        }
        // If a designer window is already open, it is brought forward and the current selection is
        // not opened in it.
        if (FormHelper.ActivateForm<ReportDesignerForm>())
        {
            return;
        }
        // The designer receives the full path and the same ReportData instance that was built in
        // Load and is used by the preview.
        ReportDesignerForm bd = new ReportDesignerForm(s, ReportData);
        bd.Show();
    }

    /// <summary>
    /// 设计报表-克隆
    /// </summary>
    private void tsCloneReport_Click(object sender, EventArgs e)
    {
        // Uses the full path because the copy is made in the template's own folder.
        string fileFullPath = lstReport.SelectedValue?.ToString();
        if (string.IsNullOrEmpty(fileFullPath))
        {
            return;
        }
        // Appends "1" to the name in the same folder. For example, Ticket.frx becomes Ticket1.frx.
        string newFileFullPath = Path.GetDirectoryName(fileFullPath) + @"\" + Path.GetFileNameWithoutExtension(fileFullPath) + "1.frx";
        try
        {
            // File.Copy does not overwrite. If the copy name already exists, it throws and the
            // message is shown, so cloning the same template twice fails the second time.
            File.Copy(fileFullPath, newFileFullPath);
            // Reloading shows the copy in lstReport and refills the three template boxes.
            LoadReports();
        }
        catch (Exception ea)
        {
            // The error is only shown to the user and is not logged.
            MessageBox.Show(ea.Message);
        }
    }

    /// <summary>
    /// 设计报表-重命名
    /// </summary>
    private void tsRenameReport_Click(object sender, EventArgs e)
    {
        string fileFullPath = lstReport.SelectedValue?.ToString();
        if (string.IsNullOrEmpty(fileFullPath))
        {
            return;
        }
        string oldName = Path.GetFileNameWithoutExtension(fileFullPath);
        // The dialog starts with the old name filled in, so confirming it unchanged skips the
        // rename.
        string newName = InputDialog.ShowInputDialog("报表更名", "请输入报表新名称：" + oldName, oldName);
        // Skips an empty name, and a name that differs from the old one only in letter case.
        if (!string.IsNullOrWhiteSpace(newName) && !oldName.Equals(newName, StringComparison.OrdinalIgnoreCase))
        {
            // The entered name is used as typed, with .frx added and the original folder kept.
            string newFileFullPath = Path.GetDirectoryName(fileFullPath) + @"\" + newName + ".frx";
            try
            {
                // If the move fails, for example because the target exists or the name has invalid
                // characters, the error is swallowed and the list is not reloaded.
                File.Move(fileFullPath, newFileFullPath);
                // After a successful move the list is rebuilt, so the renamed file appears under
                // its new name.
                LoadReports();
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// 设计报表-设计
    /// </summary>
    private void ts_design_Click(object sender, EventArgs e)
    {
        string fileFullPath = lstReport.SelectedValue?.ToString();
        if (!string.IsNullOrWhiteSpace(fileFullPath))
        {
            Process p = new Process();
            // Quotes inside the path are removed before it is wrapped in quotes, so the path
            // reaches the program as one file="..." argument.
            ProcessStartInfo psi = new ProcessStartInfo
            {
                FileName = "fswddf.exe",
                Arguments = "file=\"" + fileFullPath.Replace("\"", string.Empty) + "\""
            };
            p.StartInfo = psi;
            p.Start();
        }
    }

    /// <summary>
    /// 保存打印机设置
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
        try
        {
            // DirectionOnlyEnabled applies when rdo_Ponly is checked or when no radio button is
            // checked.
            MorePrinterMode mode = MorePrinterMode.DirectionOnlyEnabled;
            // rdo_bn is tested before rdo_nb. All three radio buttons sit in gbMorePrinter, so the
            // UI lets only one of them be checked.
            if (rdo_bn.Checked)
            {
                mode = MorePrinterMode.InsideThenDirection;
            }
            else if (rdo_nb.Checked)
            {
                mode = MorePrinterMode.DirectionThenInside;
            }

            // A box with no selection is stored as an empty string. Printer values are names from
            // InstalledPrinters, and template values are full .frx paths.
            var settings = new PrinterSettings
            {
                WeighingRoomPrinter = (cbRoomPrinter.SelectedItem ?? string.Empty).ToString(),
                WeighingRoomRpt = (cbRoomRpt.SelectedItem ?? string.Empty).ToString(),
                Direction1Printer = (cbDirection1Printer.SelectedItem ?? string.Empty).ToString(),
                Direction1Rpt = (cbDirection1Rpt.SelectedItem ?? string.Empty).ToString(),
                Direction2Printer = (cbDirection2Printer.SelectedItem ?? string.Empty).ToString(),
                Direction2Rpt = (cbDirection2Rpt.SelectedItem ?? string.Empty).ToString(),
                EnabledMode = mode
            };
            PrinterSettingsBLL.Instance.UpdateSettings(settings);

            MessageBox.Show("保存完成");
        }
        catch (Exception ex1)
        {
            // The full exception is logged, while the user gets only a general message to check
            // the print settings.
            LogHelper.Error("打印模板-保存失败,异常:" + ex1.ToString());
            MessageBox.Show("保存异常，请检查各项打印设置");
        }
    }
    #endregion

    /// <summary>
    /// 决定是否设置
    /// </summary>
    private void menu_IsPrintName_Click(object sender, EventArgs e)
    {
        // The confirmation appears only when turning the switch off while room or lane printing is
        // already enabled. Turning it on just enables the controls.
        if (!menu_IsPrintName.Checked)
        {
            // Checked already holds the new state here, because the check box toggles before it
            // raises Click. The stored settings are read, not the current box selections.
            var settings = PrinterSettingsBLL.Instance.GetSettings();
            if (settings.IsWeighingRoomPrint || settings.IsDirectionPrint)
            {
                if (MessageBox.Show("取消此项后，将清除原来配置好的打印机和报表，确定执行无签发打印吗？", "清除打印设置", MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    // On cancel the check is restored, so the controls stay enabled and nothing is
                    // cleared.
                    menu_IsPrintName.Checked = true;
                    return;
                }
                else
                {
                    // Clears the on-screen selections so they match the emptied options written
                    // next.
                    cbRoomPrinter.SelectedItem = null;
                    cbRoomRpt.SelectedItem = null;
                    cbDirection1Printer.SelectedItem = null;
                    cbDirection1Rpt.SelectedItem = null;
                    cbDirection2Printer.SelectedItem = null;
                    cbDirection2Rpt.SelectedItem = null;
                    // Clearing writes to the options store and saves every option. It does not go
                    // through PrinterSettingsBLL.
                    so.WeighingRoomPrinterName = string.Empty;
                    so.WeighingRoomRptName = string.Empty;
                    so.Direction1PrinterName = string.Empty;
                    so.Direction1RptName = string.Empty;
                    so.Direction2PrinterName = string.Empty;
                    so.Direction2RptName = string.Empty;
                    // The mode is stored as the int value of the enum.
                    so.MorePrinterMode = (int)MorePrinterMode.DirectionOnlyEnabled;
                    OptionsHelper.SaveAllOptions();
                }
            }
        }
        // Runs after confirmation or when turning the switch on. When the switch ends up off, it
        // disables the printer groups and Save.
        CloseControlSetting();
    }

    /// <summary>
    /// 加载车辆图片到报表
    /// </summary>
    private void chkLoadPictureInReport_Click(object sender, EventArgs e)
    {
        // The check box toggles before Click is raised, so Checked is already the new value.
        so.LoadPictureInReport = chkLoadPictureInReport.Checked;
        // Saves only this one option.
        OptionsHelper.SaveOption(new string[] { nameof(so.LoadPictureInReport) });
    }

    /// <summary>
    /// 加载所有报表
    /// </summary>
    private void LoadReports()
    {
        // Keys are full paths and values are the shown file names, so the list's SelectedValue
        // gives the full path.
        Dictionary<string, string> inDict = FileHelper.GetFiles(GlobalVars.PrintReportDir, "*.frx", SearchOption.TopDirectoryOnly).ToDictionary(k => k, k => k.FileName());
        // The keys are full paths. They fill the three template boxes, so those boxes show full
        // paths while lstReport shows file names.
        string[] inSource = inDict.Keys.ToArray();

        ComboBoxExt.SetDataSouce(lstReport, inDict, false);

        // With no templates, the three template boxes keep their old items.
        if (inSource.Length != 0)
        {
            ComboBox[] cbs = new ComboBox[] { cbRoomRpt, cbDirection1Rpt, cbDirection2Rpt };
            foreach (ComboBox cb in cbs)
            {
                // Keeps the current choice after refilling, but only if a template with that same
                // text still exists.
                string text = cb.Text;
                // The old text is read before Clear, because Clear drops the current selection.
                cb.Items.Clear();
                cb.Items.AddRange(inSource);
                if (!string.IsNullOrEmpty(text))
                {
                    // Contains compares strings by value, so the old path must match exactly,
                    // letter case included.
                    if (cb.Items.Contains(text))
                    {
                        cb.Text = text;
                    }
                }
            }
        }
        lstReport.Refresh();
    }

    /// <summary>
    /// 控件状态
    /// </summary>
    private void CloseControlSetting()
    {
        // The printer groups, the print order panel and the save button are usable only while the
        // master switch is on.
        bool b = menu_IsPrintName.Checked;
        gbRoomPrinter.Enabled = b;
        gbDirection1Printer.Enabled = b;
        gbDirection2Printer.Enabled = b;
        btnOK.Enabled = b;
        gbMorePrinter.Enabled = b;
    }

    /// <summary>
    /// 资源释放器
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components owns the context menu, which was created with this container, so disposing it
        // releases the menu.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// 组件设计器生成的代码
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        var resources = new ComponentResourceManager(typeof(WeighingReportForm));

        this.Report2 = new FastReport.Preview.PreviewControl();
        this.lstReport = new ListBox();
        this.contextMenuStrip1 = new ContextMenuStrip(components);

        this.ts_main = new ToolStripMenuItem();
        this.ts_one = new ToolStripMenuItem();
        this.ts_two = new ToolStripMenuItem();
        this.ts_three = new ToolStripMenuItem();
        this.ts_four = new ToolStripMenuItem();

        this.toolStripSeparator__top = new ToolStripSeparator();
        this.tsCloneReport = new ToolStripMenuItem();
        this.toolStripSeparator__bottom = new ToolStripSeparator();

        this.ts_BarcodeDesign = new ToolStripMenuItem();

        this.txtDirection3Print = new TextBox();
        this.txtDirection2Print = new TextBox();
        this.txtDirection1Print = new TextBox();
        this.txtWeight1Print = new TextBox();
        this.label4 = new Label();
        this.label3 = new Label();
        this.label2 = new Label();
        this.label1 = new Label();
        this.gbRoomPrinter = new GroupBox();
        this.cbRoomPrinter = new ComboBox();
        this.cbRoomRpt = new ComboBox();
        this.label11 = new Label();
        this.label12 = new Label();
        this.gbDirection1Printer = new GroupBox();
        this.cbDirection1Printer = new ComboBox();
        this.cbDirection1Rpt = new ComboBox();
        this.label5 = new Label();
        this.label6 = new Label();
        this.gbDirection2Printer = new GroupBox();
        this.cbDirection2Printer = new ComboBox();
        this.cbDirection2Rpt = new ComboBox();
        this.label7 = new Label();
        this.label8 = new Label();
        this.btnOK = new Button();
        this.gbSetPrinter = new GroupBox();
        this.txtBarDescription = new Label();
        this.tbDescribe = new Label();
        this.menu_IsPrintName = new CheckBox();
        this.gbMorePrinter = new Panel();
        this.rdo_Ponly = new RadioButton();
        this.rdo_nb = new RadioButton();
        this.rdo_bn = new RadioButton();
        this.chkLoadPictureInReport = new CheckBox();
        this.panel1 = new Panel();
        this.tsReNameReport = new ToolStripMenuItem();
        this.toolStripSeparator3 = new ToolStripSeparator();
        this.tsDesignReport = new ToolStripMenuItem();
        this.contextMenuStrip1.SuspendLayout();
        this.gbRoomPrinter.SuspendLayout();
        this.gbDirection1Printer.SuspendLayout();
        this.gbDirection2Printer.SuspendLayout();
        this.gbSetPrinter.SuspendLayout();
        this.gbMorePrinter.SuspendLayout();
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        //
        // Report2
        //
        this.Report2.BackColor = System.Drawing.SystemColors.AppWorkspace;
        this.Report2.Dock = DockStyle.Fill;
        this.Report2.Font = new Font("微软雅黑", 9F);
        this.Report2.Location = new Point(438, 0);
        this.Report2.Margin = new Padding(4, 2, 4, 2);
        this.Report2.Name = "Report2";
        this.Report2.PageOffset = new Point(10, 10);
        this.Report2.Size = new Size(615, 667);
        this.Report2.TabIndex = 0;
        //
        // lstReport
        //
        this.lstReport.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
        this.lstReport.ContextMenuStrip = this.contextMenuStrip1;
        this.lstReport.FormattingEnabled = true;
        this.lstReport.ItemHeight = 12;
        this.lstReport.Location = new Point(5, 17);
        this.lstReport.Name = "lstReport";
        this.lstReport.Size = new Size(188, 376);
        this.lstReport.TabIndex = 1;
        this.lstReport.SelectedIndexChanged += new System.EventHandler(this.lstReport_SelectedIndexChanged);
        //
        // contextMenuStrip1
        //
        this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
        this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
        this.ts_main,
        this.ts_one,
        this.ts_two,
        this.ts_three,
        this.ts_four,
        this.toolStripSeparator3,
        this.ts_BarcodeDesign,
        this.toolStripSeparator__top,
        this.tsReNameReport,
        this.tsCloneReport,
        this.toolStripSeparator__bottom,
        this.tsDesignReport});
        this.contextMenuStrip1.Name = "contextMenuStrip1";
        this.contextMenuStrip1.Size = new Size(181, 242);
        //
        // ts_main
        //
        this.ts_main.Name = "ts_main";
        this.ts_main.Size = new Size(180, 22);
        this.ts_main.Text = "打印所有";
        this.ts_main.Click += new System.EventHandler(this.ts_main_Click);
        //
        // ts_one
        //
        this.ts_one.Name = "ts_one";
        this.ts_one.Size = new Size(180, 22);
        this.ts_one.Text = "一次称重-普通";
        this.ts_one.Click += new System.EventHandler(this.ts_one_Click);
        //
        // ts_two
        //
        this.ts_two.Name = "ts_two";
        this.ts_two.Size = new Size(180, 22);
        this.ts_two.Text = "一次称重-入场";
        this.ts_two.Click += new System.EventHandler(this.ts_two_Click);
        //
        // ts_three
        //
        this.ts_three.Name = "ts_three";
        this.ts_three.Size = new Size(180, 22);
        this.ts_three.Text = "二次称重-普通";
        this.ts_three.Click += new System.EventHandler(this.ts_three_Click);
        //
        // ts_four
        //
        this.ts_four.Name = "ts_four";
        this.ts_four.Size = new Size(180, 22);
        this.ts_four.Text = "二次称重-出场";
        this.ts_four.Click += new System.EventHandler(this.ts_four_Click);
        //
        // toolStripSeparator__top
        //
        this.toolStripSeparator__top.Name = "toolStripSeparator__top";
        this.toolStripSeparator__top.Size = new Size(177, 6);
        //
        // tsCloneReport
        //
        this.tsCloneReport.Name = "tsCloneReport";
        this.tsCloneReport.Size = new Size(180, 22);
        this.tsCloneReport.Text = "设计报表-克隆";
        this.tsCloneReport.Click += new System.EventHandler(this.tsCloneReport_Click);
        //
        // toolStripSeparator__bottom
        //
        this.toolStripSeparator__bottom.Name = "toolStripSeparator__bottom";
        this.toolStripSeparator__bottom.Size = new Size(177, 6);
        //
        // ts_BarcodeDesign
        //
        this.ts_BarcodeDesign.Name = "ts_BarcodeDesign";
        this.ts_BarcodeDesign.Size = new Size(180, 22);
        this.ts_BarcodeDesign.Text = "打开条码设计窗口";
        this.ts_BarcodeDesign.Click += new System.EventHandler(this.Btn_BarcodeDesign_Click);
        //
        // txtDirection3Print
        //
        this.txtDirection3Print.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.txtDirection3Print.Location = new Point(89, 514);
        this.txtDirection3Print.Name = "txtDirection3Print";
        this.txtDirection3Print.ReadOnly = true;
        this.txtDirection3Print.Size = new Size(100, 21);
        this.txtDirection3Print.TabIndex = 23;
        //
        // txtDirection2Print
        //
        this.txtDirection2Print.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.txtDirection2Print.Location = new Point(89, 487);
        this.txtDirection2Print.Name = "txtDirection2Print";
        this.txtDirection2Print.ReadOnly = true;
        this.txtDirection2Print.Size = new Size(100, 21);
        this.txtDirection2Print.TabIndex = 22;
        //
        // txtDirection1Print
        //
        this.txtDirection1Print.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.txtDirection1Print.Location = new Point(89, 460);
        this.txtDirection1Print.Name = "txtDirection1Print";
        this.txtDirection1Print.ReadOnly = true;
        this.txtDirection1Print.Size = new Size(100, 21);
        this.txtDirection1Print.TabIndex = 21;
        //
        // txtWeight1Print
        //
        this.txtWeight1Print.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.txtWeight1Print.Location = new Point(89, 433);
        this.txtWeight1Print.Name = "txtWeight1Print";
        this.txtWeight1Print.ReadOnly = true;
        this.txtWeight1Print.Size = new Size(100, 21);
        this.txtWeight1Print.TabIndex = 20;
        //
        // label4
        //
        this.label4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.label4.AutoSize = true;
        this.label4.Location = new Point(22, 518);
        this.label4.Name = "label4";
        this.label4.Size = new Size(53, 12);
        this.label4.TabIndex = 19;
        this.label4.Text = "二次称重-出";
        //
        // label3
        //
        this.label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.label3.AutoSize = true;
        this.label3.Location = new Point(22, 491);
        this.label3.Name = "label3";
        this.label3.Size = new Size(53, 12);
        this.label3.TabIndex = 18;
        this.label3.Text = "二次称重-入";
        //
        // label2
        //
        this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.label2.AutoSize = true;
        this.label2.Location = new Point(22, 464);
        this.label2.Name = "label2";
        this.label2.Size = new Size(53, 12);
        this.label2.TabIndex = 17;
        this.label2.Text = "一次称重";
        //
        // label1
        //
        this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.label1.AutoSize = true;
        this.label1.Location = new Point(22, 437);
        this.label1.Name = "label1";
        this.label1.Size = new Size(53, 12);
        this.label1.TabIndex = 16;
        this.label1.Text = "一次称重";
        //
        // gbRoomPrinter
        //
        this.gbRoomPrinter.Controls.Add(this.cbRoomPrinter);
        this.gbRoomPrinter.Controls.Add(this.cbRoomRpt);
        this.gbRoomPrinter.Controls.Add(this.label11);
        this.gbRoomPrinter.Controls.Add(this.label12);
        this.gbRoomPrinter.Enabled = false;
        this.gbRoomPrinter.Location = new Point(7, 54);
        this.gbRoomPrinter.Name = "gbRoomPrinter";
        this.gbRoomPrinter.Size = new Size(182, 124);
        this.gbRoomPrinter.TabIndex = 26;
        this.gbRoomPrinter.TabStop = false;
        this.gbRoomPrinter.Text = "启用后，称重完成时打印签发小票";
        //
        // cbRoomPrinter
        //
        this.cbRoomPrinter.FormattingEnabled = true;
        this.cbRoomPrinter.Location = new Point(6, 38);
        this.cbRoomPrinter.Name = "cbRoomPrinter";
        this.cbRoomPrinter.Size = new Size(170, 20);
        this.cbRoomPrinter.TabIndex = 4;
        //
        // cbRoomRpt
        //
        this.cbRoomRpt.FormattingEnabled = true;
        this.cbRoomRpt.Location = new Point(9, 88);
        this.cbRoomRpt.Name = "cbRoomRpt";
        this.cbRoomRpt.Size = new Size(167, 20);
        this.cbRoomRpt.TabIndex = 3;
        //
        // label11
        //
        this.label11.AutoSize = true;
        this.label11.Location = new Point(9, 68);
        this.label11.Name = "label11";
        this.label11.Size = new Size(53, 12);
        this.label11.TabIndex = 2;
        this.label11.Text = "选择报表";
        //
        // label12
        //
        this.label12.AutoSize = true;
        this.label12.Location = new Point(7, 21);
        this.label12.Name = "label12";
        this.label12.Size = new Size(65, 12);
        this.label12.TabIndex = 0;
        this.label12.Text = "选择打印机";
        //
        // gbDirection1Printer
        //
        this.gbDirection1Printer.Controls.Add(this.cbDirection1Printer);
        this.gbDirection1Printer.Controls.Add(this.cbDirection1Rpt);
        this.gbDirection1Printer.Controls.Add(this.label5);
        this.gbDirection1Printer.Controls.Add(this.label6);
        this.gbDirection1Printer.Enabled = false;
        this.gbDirection1Printer.Location = new Point(7, 187);
        this.gbDirection1Printer.Name = "gbDirection1Printer";
        this.gbDirection1Printer.Size = new Size(182, 130);
        this.gbDirection1Printer.TabIndex = 27;
        this.gbDirection1Printer.TabStop = false;
        this.gbDirection1Printer.Text = "进磅的重量小票";
        //
        // cbDirection1Printer
        //
        this.cbDirection1Printer.FormattingEnabled = true;
        this.cbDirection1Printer.Location = new Point(6, 44);
        this.cbDirection1Printer.Name = "cbDirection1Printer";
        this.cbDirection1Printer.Size = new Size(170, 20);
        this.cbDirection1Printer.TabIndex = 5;
        //
        // cbDirection1Rpt
        //
        this.cbDirection1Rpt.FormattingEnabled = true;
        this.cbDirection1Rpt.Location = new Point(9, 95);
        this.cbDirection1Rpt.Name = "cbDirection1Rpt";
        this.cbDirection1Rpt.Size = new Size(167, 20);
        this.cbDirection1Rpt.TabIndex = 3;
        //
        // label5
        //
        this.label5.AutoSize = true;
        this.label5.Location = new Point(9, 75);
        this.label5.Name = "label5";
        this.label5.Size = new Size(53, 12);
        this.label5.TabIndex = 2;
        this.label5.Text = "选择报表";
        //
        // label6
        //
        this.label6.AutoSize = true;
        this.label6.Location = new Point(7, 21);
        this.label6.Name = "label6";
        this.label6.Size = new Size(65, 12);
        this.label6.TabIndex = 0;
        this.label6.Text = "选择打印机";
        //
        // gbDirection2Printer
        //
        this.gbDirection2Printer.Controls.Add(this.cbDirection2Printer);
        this.gbDirection2Printer.Controls.Add(this.cbDirection2Rpt);
        this.gbDirection2Printer.Controls.Add(this.label7);
        this.gbDirection2Printer.Controls.Add(this.label8);
        this.gbDirection2Printer.Enabled = false;
        this.gbDirection2Printer.Location = new Point(7, 338);
        this.gbDirection2Printer.Name = "gbDirection2Printer";
        this.gbDirection2Printer.Size = new Size(182, 130);
        this.gbDirection2Printer.TabIndex = 28;
        this.gbDirection2Printer.TabStop = false;
        this.gbDirection2Printer.Text = "出磅的重量小票";
        //
        // cbDirection2Printer
        //
        this.cbDirection2Printer.FormattingEnabled = true;
        this.cbDirection2Printer.Location = new Point(8, 43);
        this.cbDirection2Printer.Name = "cbDirection2Printer";
        this.cbDirection2Printer.Size = new Size(170, 20);
        this.cbDirection2Printer.TabIndex = 6;
        //
        // cbDirection2Rpt
        //
        this.cbDirection2Rpt.FormattingEnabled = true;
        this.cbDirection2Rpt.Location = new Point(9, 95);
        this.cbDirection2Rpt.Name = "cbDirection2Rpt";
        this.cbDirection2Rpt.Size = new Size(167, 20);
        this.cbDirection2Rpt.TabIndex = 3;
        //
        // label7
        //
        this.label7.AutoSize = true;
        this.label7.Location = new Point(9, 75);
        this.label7.Name = "label7";
        this.label7.Size = new Size(53, 12);
        this.label7.TabIndex = 2;
        this.label7.Text = "选择报表";
        //
        // label8
        //
        this.label8.AutoSize = true;
        this.label8.Location = new Point(7, 21);
        this.label8.Name = "label8";
        this.label8.Size = new Size(65, 12);
        this.label8.TabIndex = 0;
        this.label8.Text = "选择打印机";
        //
        // btnOK
        //
        this.btnOK.Enabled = false;
        this.btnOK.Font = new Font("微软雅黑", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        this.btnOK.Location = new Point(52, 555);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new Size(75, 38);
        this.btnOK.TabIndex = 29;
        this.btnOK.Text = "保存";
        this.btnOK.UseVisualStyleBackColor = true;
        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        //
        // gbSetPrinter
        //
        this.gbSetPrinter.Controls.Add(this.txtBarDescription);
        this.gbSetPrinter.Controls.Add(this.lstReport);
        this.gbSetPrinter.Controls.Add(this.label1);
        this.gbSetPrinter.Controls.Add(this.label2);
        this.gbSetPrinter.Controls.Add(this.label3);
        this.gbSetPrinter.Controls.Add(this.label4);
        this.gbSetPrinter.Controls.Add(this.txtWeight1Print);
        this.gbSetPrinter.Controls.Add(this.txtDirection1Print);
        this.gbSetPrinter.Controls.Add(this.txtDirection3Print);
        this.gbSetPrinter.Controls.Add(this.txtDirection2Print);
        this.gbSetPrinter.Location = new Point(215, 13);
        this.gbSetPrinter.Name = "gbSetPrinter";
        this.gbSetPrinter.Size = new Size(200, 544);
        this.gbSetPrinter.TabIndex = 30;
        this.gbSetPrinter.TabStop = false;
        this.gbSetPrinter.Text = "本地报表";
        //
        // txtBarDescription
        //
        this.txtBarDescription.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.txtBarDescription.ForeColor = System.Drawing.Color.Red;
        this.txtBarDescription.Location = new Point(12, 403);
        this.txtBarDescription.Name = "txtBarDescription";
        this.txtBarDescription.Size = new Size(183, 27);
        this.txtBarDescription.TabIndex = 32;
        this.txtBarDescription.Text = "报表仅显示主选项卡界面支持的所有表头、表体和系统变量字段";
        this.txtBarDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // tbDescribe
        //
        this.tbDescribe.Location = new Point(7, 623);
        this.tbDescribe.Name = "tbDescribe";
        this.tbDescribe.Size = new Size(408, 34);
        this.tbDescribe.TabIndex = 31;
        this.tbDescribe.Text = "说明:请在称重界面中,选择打印机,以及选择打印报表";
        //
        // menu_IsPrintName
        //
        this.menu_IsPrintName.AutoSize = true;
        this.menu_IsPrintName.Location = new Point(7, 13);
        this.menu_IsPrintName.Name = "menu_IsPrintName";
        this.menu_IsPrintName.Size = new Size(120, 16);
        this.menu_IsPrintName.TabIndex = 32;
        this.menu_IsPrintName.Text = "开启磅单签发打印（总开关）";
        this.menu_IsPrintName.UseVisualStyleBackColor = true;
        this.menu_IsPrintName.Click += new System.EventHandler(this.menu_IsPrintName_Click);
        //
        // gbMorePrinter
        //
        this.gbMorePrinter.Controls.Add(this.rdo_Ponly);
        this.gbMorePrinter.Controls.Add(this.rdo_nb);
        this.gbMorePrinter.Controls.Add(this.rdo_bn);
        this.gbMorePrinter.Location = new Point(9, 485);
        this.gbMorePrinter.Name = "gbMorePrinter";
        this.gbMorePrinter.Size = new Size(200, 60);
        this.gbMorePrinter.TabIndex = 33;
        //
        // rdo_Ponly
        //
        this.rdo_Ponly.AutoSize = true;
        this.rdo_Ponly.Location = new Point(126, 11);
        this.rdo_Ponly.Name = "rdo_Ponly";
        this.rdo_Ponly.Size = new Size(71, 16);
        this.rdo_Ponly.TabIndex = 2;
        this.rdo_Ponly.TabStop = true;
        this.rdo_Ponly.Text = "单开";
        this.rdo_Ponly.UseVisualStyleBackColor = true;
        //
        // rdo_nb
        //
        this.rdo_nb.AutoSize = true;
        this.rdo_nb.Location = new Point(3, 33);
        this.rdo_nb.Name = "rdo_nb";
        this.rdo_nb.Size = new Size(107, 16);
        this.rdo_nb.TabIndex = 1;
        this.rdo_nb.TabStop = true;
        this.rdo_nb.Text = "进磅小票 + 称重房小票";
        this.rdo_nb.UseVisualStyleBackColor = true;
        //
        // rdo_bn
        //
        this.rdo_bn.AutoSize = true;
        this.rdo_bn.Location = new Point(4, 11);
        this.rdo_bn.Name = "rdo_bn";
        this.rdo_bn.Size = new Size(107, 16);
        this.rdo_bn.TabIndex = 0;
        this.rdo_bn.TabStop = true;
        this.rdo_bn.Text = "称重房小票 + 进磅小票";
        this.rdo_bn.UseVisualStyleBackColor = true;
        //
        // chkLoadPictureInReport
        //
        this.chkLoadPictureInReport.AutoSize = true;
        this.chkLoadPictureInReport.Location = new Point(215, 569);
        this.chkLoadPictureInReport.Name = "chkLoadPictureInReport";
        this.chkLoadPictureInReport.Size = new Size(120, 16);
        this.chkLoadPictureInReport.TabIndex = 34;
        this.chkLoadPictureInReport.Text = "加载车辆图片到报表打印";
        this.chkLoadPictureInReport.UseVisualStyleBackColor = true;
        this.chkLoadPictureInReport.Click += new System.EventHandler(this.chkLoadPictureInReport_Click);
        //
        // panel1
        //
        this.panel1.Controls.Add(this.chkLoadPictureInReport);
        this.panel1.Controls.Add(this.gbMorePrinter);
        this.panel1.Controls.Add(this.menu_IsPrintName);
        this.panel1.Controls.Add(this.tbDescribe);
        this.panel1.Controls.Add(this.gbSetPrinter);
        this.panel1.Controls.Add(this.btnOK);
        this.panel1.Controls.Add(this.gbDirection2Printer);
        this.panel1.Controls.Add(this.gbDirection1Printer);
        this.panel1.Controls.Add(this.gbRoomPrinter);
        this.panel1.Dock = DockStyle.Left;
        this.panel1.Location = new Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new Size(438, 667);
        this.panel1.TabIndex = 35;
        //
        // tsReNameReport
        //
        this.tsReNameReport.Name = "tsReNameReport";
        this.tsReNameReport.Size = new Size(180, 22);
        this.tsReNameReport.Text = "设计报表-重命名";
        this.tsReNameReport.Click += new System.EventHandler(this.tsRenameReport_Click);
        //
        // toolStripSeparator3
        //
        this.toolStripSeparator3.Name = "toolStripSeparator2";
        this.toolStripSeparator3.Size = new Size(177, 6);
        //
        // tsDesignReport
        //
        this.tsDesignReport.Name = "tsDesignReport";
        this.tsDesignReport.Size = new Size(180, 22);
        this.tsDesignReport.Text = "设计报表-设计";
        this.tsDesignReport.Click += new System.EventHandler(this.ts_design_Click);
        //
        // WeighingReportForm
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(1053, 667);
        this.Controls.Add(this.Report2);
        this.Controls.Add(this.panel1);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.Name = "WeighingReportForm";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "称重记录打印查看";
        this.FormClosed += new FormClosedEventHandler(this.WeighingReportForm_FormClosed);
        this.Load += new System.EventHandler(this.WeighingReportForm_Load);
        this.contextMenuStrip1.ResumeLayout(false);
        this.gbRoomPrinter.ResumeLayout(false);
        this.gbRoomPrinter.PerformLayout();
        this.gbDirection1Printer.ResumeLayout(false);
        this.gbDirection1Printer.PerformLayout();
        this.gbDirection2Printer.ResumeLayout(false);
        this.gbDirection2Printer.PerformLayout();
        this.gbSetPrinter.ResumeLayout(false);
        this.gbSetPrinter.PerformLayout();
        this.gbMorePrinter.ResumeLayout(false);
        this.gbMorePrinter.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Container for components created with it, here the context menu, which Dispose releases.
    /// </summary>
    private IContainer components;
    /// <summary>
    /// Embedded preview that lstReport_SelectedIndexChanged renders into, and whose toolbar gets
    /// the designer button in the constructor.
    /// </summary>
    private FastReport.Preview.PreviewControl Report2;
    /// <summary>
    /// Shows .frx file names, while SelectedValue gives the full path used for preview, clone,
    /// rename and design.
    /// </summary>
    private ListBox lstReport;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem ts_main;
    private ToolStripMenuItem ts_one;
    private ToolStripMenuItem ts_two;
    private ToolStripMenuItem ts_three;
    private ToolStripMenuItem ts_four;
    /// <summary>
    /// Wired to Btn_BarcodeDesign_Click, the same handler as the preview toolbar button.
    /// </summary>
    private ToolStripMenuItem ts_BarcodeDesign;
    /// <summary>
    /// Read-only box for Weighingtype4Print.
    /// </summary>
    private TextBox txtDirection3Print;
    /// <summary>
    /// Read-only box for Weighingtype3Print.
    /// </summary>
    private TextBox txtDirection2Print;
    /// <summary>
    /// Read-only box for Weighingtype2Print.
    /// </summary>
    private TextBox txtDirection1Print;
    /// <summary>
    /// Read-only box for Weighingtype1Print.
    /// </summary>
    private TextBox txtWeight1Print;
    private Label label4;
    private Label label3;
    private Label label2;
    private Label label1;
    private GroupBox gbRoomPrinter;
    /// <summary>
    /// Template box for the room receipt. Its items are full .frx paths from LoadReports.
    /// </summary>
    private ComboBox cbRoomRpt;
    private Label label11;
    private Label label12;
    private GroupBox gbDirection1Printer;
    private ComboBox cbDirection1Rpt;
    private Label label5;
    private Label label6;
    private GroupBox gbDirection2Printer;
    private ComboBox cbDirection2Rpt;
    private Label label7;
    private Label label8;
    private Button btnOK;
    private GroupBox gbSetPrinter;
    private Label tbDescribe;
    /// <summary>
    /// Printer box for the room receipt, filled with installed printer names in Load.
    /// </summary>
    private ComboBox cbRoomPrinter;
    private ComboBox cbDirection1Printer;
    private ComboBox cbDirection2Printer;
    private Label txtBarDescription;
    private ToolStripSeparator toolStripSeparator__top;
    private ToolStripMenuItem tsCloneReport;
    private ToolStripSeparator toolStripSeparator__bottom;
    /// <summary>
    /// Master switch. Its state drives CloseControlSetting, and turning it off can clear the stored
    /// printer options.
    /// </summary>
    private CheckBox menu_IsPrintName;
    /// <summary>
    /// Panel holding the three print-order radio buttons, which makes them exclusive and lets
    /// CloseControlSetting disable them together.
    /// </summary>
    private Panel gbMorePrinter;
    private RadioButton rdo_Ponly;
    private RadioButton rdo_nb;
    private RadioButton rdo_bn;
    /// <summary>
    /// Mirrors the LoadPictureInReport option, which its Click handler saves on its own.
    /// </summary>
    private CheckBox chkLoadPictureInReport;
    private Panel panel1;
    private ToolStripMenuItem tsReNameReport;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripMenuItem tsDesignReport;
}
