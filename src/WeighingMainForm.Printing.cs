/*
 * Prints weighing tickets and provides the main form's smaller UI helpers. PrintDirectionally
 * decides between direction-specific printers, which go through PrintReportToPrinter, and the
 * general PrintWeighingReport. Both print paths first call AddPrintColumns, which adds picture and
 * text columns to the first table and fills them for row 0. Both then load a FastReport template
 * while holding GlobalLock, raise PrintCnt on row 0 and print. PrintWeighingReport also writes the
 * print count back to weight_information, and it can send row 0 to a serial receipt printer
 * through PrintWithPrinter. The other members build the record-date and option menus, scale the
 * layout, reach controls across threads, drive the on-screen keypad and colour grid rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using FastReport;
using Weighing;
using Weighing.BLL;
using Weighing.BLL.Process;
using Weighing.Entity;
using Weighing.printer;

/// <summary>
/// 主窗口
/// </summary>
public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    // Hidden strings of the ticket pictures: the name parts of the vehicle, capture and signature
    // pictures and the clerk-name separator. Their ids are not in the code, so each reads through
    // the hidden-string table (an empty string).
    private static readonly string ReportVehPhoto = StringResources.gwx(0);
    private static readonly string ReportCapturePhoto = StringResources.gwx(0);
    private static readonly string ReportSignPrefix = StringResources.gwx(0);
    private static readonly string ReportClerkNameSplit = StringResources.gwx(0);

    /// <summary>
    /// 鼠标点击时显示选择日历菜单
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ShowRecordMenu(object sender, EventArgs e)
    {
        //菜单位置
        Point point;

        // The button's client rectangle is converted to screen coordinates, so the menu opens at
        // the button's bottom-left corner.
        System.Drawing.Rectangle buttonRect = (sender as Button).RectangleToScreen((sender as Button).DisplayRectangle);
        point = new Point(buttonRect.Left, buttonRect.Bottom);

        // The menu is created on first use and kept in a field, so later clicks reuse the same
        // menu.
        if (contextMenu == null)
        {
            contextMenu = new ContextMenuStrip();
        }

        // The date query runs only while the menu is empty. After the first successful build, each
        // click just shows the items that were built then.
        if (contextMenu.Items.Count > 0)
        {
            contextMenu.Show(point);
            return;
        }

        string sql = SQLConst.StatisticQuery2;
        DataTable dt = weight_informationBLL.Instance.GetDataTable(sql);
        // When no rows come back, nothing is added and the menu is not shown. The menu stays
        // empty, so the next click queries again.
        if (dt.Rows.Count == 0)
        {
            MessageBox.Show(MultiLanguage.Translate("Main_NotExistsData", "Main_NotifyText"));
            return;
        }

        // Adds one item per result row, using its cDate value as the text. Every date item shares
        // the OnMenuItemClick2 handler.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(dt.Rows[i]["cDate"].ToString());
            toolStripMenuItem.Click += OnMenuItemClick2;
            contextMenu.Items.Add(toolStripMenuItem);
        }

        // Two fixed entries follow the dates: the translated NowYear text, wired to
        // ClearCachedSource, and NowMonth, wired to OnOpenByInputClick.
        ToolStripMenuItem toolStripMenuItem1 = new ToolStripMenuItem("《   " + MultiLanguage.Translate("arge_NowYear", "NowYear") + "   》");
        toolStripMenuItem1.Click += ClearCachedSource;
        contextMenu.Items.Add(toolStripMenuItem1);

        toolStripMenuItem1 = new ToolStripMenuItem("《   " + MultiLanguage.Translate("arge_NowMonth", "NowMonth") + "   》");
        toolStripMenuItem1.Click += OnOpenByInputClick;
        contextMenu.Items.Add(toolStripMenuItem1);

        contextMenu.Show(point);
    }

    /// <summary>
    /// 建立菜单栏
    /// </summary>
    private ToolStripMenuItem BuildLanguageMenu()
    {
        // Returns an Option menu with two children. The item labelled Skin restarts the
        // application, and the item labelled DefaultSkin opens the settings dialog through
        // OpenSettingsDialog.
        var weigh = new ToolStripMenuItem(MultiLanguage.Translate("Main_MenuOption", "Option"));
        var play = new ToolStripMenuItem(MultiLanguage.Translate("Main_MenuSkin", "Skin"));
        var dance = new ToolStripMenuItem(MultiLanguage.Translate("Main_MenuSkin_Default", "DefaultSkin"));
        play.Click += (s, e) =>
        {
            // Copies the skinpath appSettings value into the config through ConfigHelper. This
            // happens before a new instance is started and the current one exits.
            ConfigHelper.SetConfigValue("skinpath", System.Configuration.ConfigurationManager.AppSettings["skinpath"]);
            Process.Start(Application.ExecutablePath);
            Application.Exit();
        };
        dance.Click += OpenSettingsDialog;

        weigh.DropDownItems.Add(play);
        weigh.DropDownItems.Add(dance);

        // The path resolves against the current working directory. The folder is created if it is
        // missing, but no language items are added here; StartMenuTask adds them to a given item.
        string languageDirPath = System.IO.Path.GetFullPath("Config/language");
        if (!System.IO.Directory.Exists(languageDirPath))
        {
            System.IO.Directory.CreateDirectory(languageDirPath);
        }

        return weigh;
    }

    /// <summary>
    /// Because of Conditional("DEBUG"), calls to this method are removed from builds compiled
    /// without the DEBUG symbol. These two items therefore appear only in debug builds.
    /// </summary>
    [Conditional("DEBUG")]
    private void AddDebugMenuItems(ToolStripMenuItem languageItem)
    {
        var ms = new ToolStripMenuItem
        {
            Text = "values-zh-CN"
        };
        ms.Click += OnDecompressFileClick;
        languageItem.DropDownItems.Add(ms);

        ms = new ToolStripMenuItem
        {
            Text = "values-en"
        };
        ms.Click += OnCompressFileClick;
        languageItem.DropDownItems.Add(ms);
    }

    /// <summary>
    /// 检索所有语言资源
    /// </summary>
    /// <param name="languageItem"></param>
    private void StartMenuTask(ToolStripMenuItem languageItem)
    {
        // The language files are scanned on a worker thread, and one menu item is added per file
        // on the thread that started the scan.
        var uiContext = SynchronizationContext.Current;
        Task.Run(() =>
        {
            // Only files directly in the language directory that match LanguageResourceSuffix are
            // listed. An empty result adds nothing.
            var files = FileHelper.GetFiles(MultiLanguage.LanguageResourceDir, MultiLanguage.LanguageResourceSuffix, SearchOption.TopDirectoryOnly);
            if (files.Length > 0)
            {
                foreach (var file in files)
                {
                    // The text is the file name without its extension, with LanguageResourceDicKey
                    // removed. The full path goes in Tag so that ChangeLanguage can derive the
                    // same code.
                    var value = new ToolStripMenuItem
                    {
                        Text = Path.GetFileNameWithoutExtension(file).Replace(MultiLanguage.LanguageResourceDicKey, string.Empty),
                        Tag = file
                    };
                    value.Click += ChangeLanguage;
                    // When no synchronization context was captured, for example when called from a
                    // non-UI thread, the item is added directly from the worker thread.
                    if (uiContext != null)
                        uiContext.Post(_ => languageItem.DropDownItems.Add(value), null);
                    else
                        languageItem.DropDownItems.Add(value);
                }
            }
        });
    }

    /// <summary>
    /// Resets the same activeMenuItem field that ChangeLanguage clears after a switch.
    /// </summary>
    private void ClearActiveMenuItem(object sender, EventArgs e)
    {
        activeMenuItem = null;
    }

    /// <summary>
    /// 语言切换
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ChangeLanguage(object sender, EventArgs e)
    {
        // Applies the same name-stripping as StartMenuTask to the Tag path, so the language code
        // matches the clicked item's text.
        var language = Path.GetFileNameWithoutExtension((sender as ToolStripMenuItem).Tag.ToString()).Replace(MultiLanguage.LanguageResourceDicKey, string.Empty);

        sysOptions.LanguageCode = language;

        // Persists only the LanguageCode property of the options.
        sysOptions.SaveOption(o => o.LanguageCode);

        // The language is switched before LoadSettingsAndDevices runs. The reload therefore
        // happens with the new language active, using the form's current width and height.
        MultiLanguage.SwitchLanguage(language);
        LoadSettingsAndDevices(this.Width, this.Height, true);
        activeMenuItem = null;
    }

    /// <summary>
    /// 打印业务
    /// </summary>
    /// <param name="ds">DataSet</param>
    /// <param name="printerName">打印机名称</param>
    /// <param name="reportFileName">报表文件名</param>
    private void PrintReportToPrinter(DataSet ds, string printerName, string reportFileName)
    {
        // Any exception is logged and swallowed, so callers such as PrintDirectionally continue
        // with their next step.
        try
        {
            // AddPrintColumns returns early once String5 exists. When PrintDirectionally calls
            // this method twice with the same DataSet, the second call reuses the columns and
            // values filled by the first.
            AddPrintColumns(ds);
            // GlobalLock serializes template loading and printing with the other print path in
            // this file.
            lock (GlobalLock)
            {
                Report report = new Report();
                // When the template file is missing, the report is disposed and the method returns
                // without printing or logging.
                string reportPath = GlobalVars.PrintReportDir + "\\" + reportFileName;
                if (!File.Exists(reportPath))
                {
                    report.Dispose();
                    return;
                }

                report.Load(reportPath);
                report.RegisterData(ds);

                // With ShowDialog set from SelectPrinter, the user can still choose another
                // printer in the print dialog.
                report.PrintSettings.Printer = printerName;

                if (sysOptions.SelectPrinter)
                {
                    report.PrintSettings.ShowDialog = true;
                }
                else
                {
                    report.PrintSettings.ShowDialog = false;
                }
                //是否打印份数选项
                if (sysOptions.IsPrintCopies)
                {
                    // Copies is overridden only when IsPrintCopies is set; otherwise the
                    // template's own copy count applies.
                    report.PrintSettings.Copies = sysOptions.PrintCopies;
                }

                // PrintCnt is kept as a string and raised before Print, so the printed ticket
                // shows the new count: DBNull becomes "1", and "2" becomes "3". This method
                // changes only the in-memory row and never writes the count to the database.
                if (Convert.IsDBNull(ds.Tables[0].Rows[0]["PrintCnt"]))
                {
                    ds.Tables[0].Rows[0]["PrintCnt"] = "1";
                }
                else
                {
                    ds.Tables[0].Rows[0]["PrintCnt"] = (Convert.ToInt32(ds.Tables[0].Rows[0]["PrintCnt"]) + 1).ToString();
                }

                report.Print();

            }
            // Runs only when no exception occurred, after the lock has been released.
            IoSignalHandler.SetWorkingDirectory();
        }
        catch (Exception ex)
        {
            LogHelper.Error("smallsetup0000:" + ex.ToString());
        }
    }

    /// <summary>
    /// 打印业务
    /// </summary>
    /// <param name="ds">DataSet</param>
    /// <param name="printType">打印方式</param>
    public void PrintWeighingReport(DataSet ds, int printType)
    {
        try
        {
            // Chooses the report name from row 0's 成品名称. The four known names map to their
            // reports, for example 客流票据 maps to 客流业务票据模板. Any other value falls back to 公路磅单.
            var reportfile = new string[] { "一卡通票据模板", "客流票据", "散车业务票据模板", "一卡通票据模板计重称量" };

            var report = string.Empty;
            if (ds.Tables[0].Rows[0]["成品名称"].ToString() == reportfile[0])
                report = "公路磅单";
            if (ds.Tables[0].Rows[0]["成品名称"].ToString() == reportfile[1])
                report = "客流业务票据模板";
            if (ds.Tables[0].Rows[0]["成品名称"].ToString() == reportfile[2])
                report = "委托票据";
            if (ds.Tables[0].Rows[0]["成品名称"].ToString() == reportfile[3])
                report = "公路磅单计重称量";

            if (report == string.Empty)
                report = "公路磅单";

            //20190617修改调整打印内容
            string sqlreport = @"SELECT top 1 [ReportPath]
                  ,[IsDefault]
                  ,[OrderNO]
                  ,c_name
              FROM [Weighing].[dbo].[SystemSettings] where ReportName='" + report + "'";

            // Only ReportPath from the first matching SystemSettings row is used.
            DataTable dt = SystemSettingsBLL.Instance.GetDataTable(sqlreport);
            // If no setting row exists, the query is logged and the method returns. Nothing is
            // printed, and the record is not updated.
            if (dt.Rows.Count < 1)
            {
                LogHelper.Error("打印单据方法出错：{0}", sqlreport);
                return;
            }

            // Columns are added only after a template setting has been found, so an early return
            // leaves the DataSet unchanged.
            AddPrintColumns(ds);

            lock (GlobalLock)
            {
                Report rpt = new Report();
                // Unlike PrintReportToPrinter, no printer name is set here. The printer comes from
                // the template settings or from the print dialog.
                string path = string.Format(@"{0}\{1}", GlobalVars.PrintReportDir, dt.Rows[0]["ReportPath"]);
                if (!File.Exists(path))
                {
                    rpt.Dispose();
                    return;
                }

                rpt.Load(path);
                rpt.RegisterData(ds);

                if (sysOptions.SelectPrinter)
                {
                    rpt.PrintSettings.ShowDialog = true;
                }
                else
                {
                    rpt.PrintSettings.ShowDialog = false;
                }

                //是否打印份数选项
                if (sysOptions.IsPrintCopies)
                {
                    rpt.PrintSettings.Copies = sysOptions.PrintCopies;
                }

                // Raises PrintCnt in the row before printing, following the same string rule as
                // PrintReportToPrinter. Below, the raised value is also stored in the database.
                if (Convert.IsDBNull(ds.Tables[0].Rows[0]["PrintCnt"]))
                {
                    ds.Tables[0].Rows[0]["PrintCnt"] = "1";
                }
                else
                {
                    ds.Tables[0].Rows[0]["PrintCnt"] = (Convert.ToInt32(ds.Tables[0].Rows[0]["PrintCnt"]) + 1).ToString();
                }

                // printType 1 either shows a prepared preview (when PrintDefault is set) or
                // prints. Value 2 opens ReportPreviewForm, and 3 always prints. Any other value
                // prints nothing, but the record is still updated below.
                switch (printType)
                {
                    case 1://票据打印
                        if (sysOptions.PrintDefault)
                        {
                            try
                            {
                                // Prepare builds the pages and ShowPrepared displays them; no
                                // printing or paper counting happens on this branch.
                                rpt.Prepare();
                                rpt.ShowPrepared();
                            }
                            catch (Exception ex)
                            {
                                LogHelper.Error("smallsetup0000！" + ex.Message);
                            }
                        }
                        else
                        {
                            rpt.Print();

                            // The paper counter grows by the effective copy count: PrintCopies
                            // when IsPrintCopies is set, otherwise the template's value.
                            changePaperBll.CurrentPaperCnt += rpt.PrintSettings.Copies;
                            if (PlcClient != null)
                            {
                                // GetSerialPort returns -1 when no port is configured under the
                                // 小票打印机 name, and then no receipt is sent.
                                var printport = PlcClient.GetSerialPort("小票打印机");
                                if (printport > -1)
                                {
                                    var p = new PrinterYSDA(PlcClient, printport);
                                    PrintWithPrinter(p, ds.Tables[0].Rows[0]);
                                }
                            }
                        }
                        break;
                    case 2:
                        // The preview form is shown modally while GlobalLock is still held, so
                        // other printing waits until it closes.
                        ReportPreviewForm sign = new ReportPreviewForm(ds, path);
                        sign.ShowDialog();
                        break;

                    case 3:
                        rpt.Print();
                        changePaperBll.CurrentPaperCnt += rpt.PrintSettings.Copies;
                        if (PlcClient != null)
                        {
                            var printport = PlcClient.GetSerialPort("小票打印机");
                            if (printport > -1)
                            {
                                var p = new PrinterYSDA(PlcClient, printport);
                                PrintWithPrinter(p, ds.Tables[0].Rows[0]);
                            }
                        }
                        break;
                }
                IoSignalHandler.SetWorkingDirectory();
            }

            //记录磅单打印历史记录
            LogHelper.Trace("打印磅单记录：" + ds.Tables[0].Rows[0]["磅单号"].ToString());

            // Reads the count that was raised above. The DBNull branch yields "1", matching the
            // first-print value.
            string count;
            if (Convert.IsDBNull(ds.Tables[0].Rows[0]["PrintCnt"]))
                count = "1";
            else
                count = Convert.ToInt32(ds.Tables[0].Rows[0]["PrintCnt"]).ToString();

            // Stamps 成品运离 with the database server's current time and stores the count. Single
            // quotes in 磅单号 are doubled for the SQL literal, so A'1 becomes A''1.
            string sql = $"Update weight_information set 成品运离=getdate(),PrintCnt='{count}' where 磅单号='{ds.Tables[0].Rows[0]["磅单号"].ToString().Replace("'", "''")}'";
            weight_informationBLL.Instance.Execute(sql);


            // This receipt print runs after the switch only when case 1 or case 3 did not already
            // print the receipt.
            if (PlcClient != null && printType != 3 && !(printType == 1 && !sysOptions.PrintDefault))
            {
                // The cases that reach this point are printType 2, the preview branch of printType
                // 1, and any printType other than 1 to 3.
                var yp = PlcClient.GetSerialPort("小票打印机");
                if (yp > -1)
                {
                    var p = new PrinterYSDA(PlcClient, yp);
                    PrintWithPrinter(p, ds.Tables[0].Rows[0]);
                }

            }

            // Logged only when every earlier step finished without an exception.
            AppendLog("打印磅单完成");
        }
        catch (Exception ex)
        {
            LogHelper.Error("smallsetup0000:" + ex.ToString());
        }
    }

    /// <summary>
    /// 打印业务
    /// </summary>
    /// <param name="create_time">created_time</param>
    private void PrintRecordById(string create_time)
    {
        // Only null is checked here. A table with no rows reaches PrintWeighingReport, where the
        // Rows[0] access throws and is logged.
        DataTable dt = weight_informationBLL.Instance.GetDataTable(SQLConst.DataPrintStatementsV2, create_time);
        if (dt != null)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);

            // Uses printType 1, so PrintDefault decides between preview and print.
            PrintWeighingReport(ds, 1);
        }
    }

    /// <summary>
    /// 打印业务
    /// </summary>
    /// <param name="printer">打印机</param>
    /// <param name="dr">DataRow</param>
    public void PrintWithPrinter(Printer printer, System.Data.DataRow dr)
    {
        // Working directory is restored after every receipt print, as after the report prints.
        printer.Print(dr);
        IoSignalHandler.SetWorkingDirectory();
    }

    /// <summary>
    /// 打印选项
    /// </summary>
    /// <param name="ds"></param>
    /// <param name="type">1进，2出</param>
    public void PrintDirectionally(DataSet ds, int type)
    {
        // The delay is at most five sleeps of DelayPrintSeconds each; for example, 2 seconds gives
        // up to 10 s. delayCanceled is checked only before each sleep, and the calling thread is
        // blocked throughout.
        if (sysOptions.IsDelayPrint)
        {
            for (int i = 0; !delayCanceled && i < 5; ++i)
            {
                Thread.Sleep(sysOptions.DelayPrintSeconds * 1000);
            }
        }

        PrinterSettings printerSettings = PrinterSettingsBLL.Instance.GetSettings();
        // Directional printing needs settings with IsDirectionPrint enabled, plus one of these:
        // Directional mode; DisabledDirectional with cardRadio checked; or PossibleDirectional
        // without pound type 6. Every other case uses PrintWeighingReport.
        if (printerSettings != null
            && printerSettings.IsDirectionPrint
            && (printerSettings.EnabledMode == MorePrinterMode.Directional
            || (printerSettings.EnabledMode == MorePrinterMode.DisabledDirectional && cardRadio.Checked)
            || (printerSettings.EnabledMode == MorePrinterMode.PossibleDirectional && !IsPoundType6Selected())))
        {
            // type 1 selects the Direction1 printer and template; any other value selects
            // Direction2.
            string printer = type == 1 ? printerSettings.Direction1Printer : printerSettings.Direction2Printer;
            string reportFileName = type == 1 ? printerSettings.Direction1Rpt : printerSettings.Direction2Rpt;

            //检查方向相关打印机状态
            if (!IsPrinterAvailable(printer) && sysOptions.IsEquipmentAbnormalAlarm)
            {
                this.downloadData.AlarmMessageUpload(AlarmTypeEnum.Printer, "设备：" + printer + "，不存在");
            }

            LogHelper.Trace(string.Format("方向：{0}", type));
            LogHelper.Trace(string.Format("打印磅单方向打印机：{0}", type));
            // This path never updates weight_information, unlike PrintWeighingReport.
            PrintReportToPrinter(ds, printer, reportFileName);
            if (printerSettings.IsWeighingRoomPrint)
            {
                if (!IsPrinterAvailable(printerSettings.WeighingRoomPrinter) && sysOptions.IsEquipmentAbnormalAlarm)
                {
                    this.downloadData.AlarmMessageUpload(AlarmTypeEnum.Printer, "设备：" + printerSettings.WeighingRoomPrinter + "，不存在");
                }

                LogHelper.Trace("打印地磅间报表");
                // Reuses the same DataSet, so PrintCnt is raised a second time in memory. A row
                // starting at DBNull ends at "2".
                PrintReportToPrinter(ds, printerSettings.WeighingRoomPrinter, printerSettings.WeighingRoomRpt);
            }
        }
        else
        {
            LogHelper.Trace("打印地磅间报表");
            // printType 1 means PrintDefault decides between preview and direct print.
            PrintWeighingReport(ds, 1);
        }

    }

    /// <summary>
    /// 检查打印机是否能使用
    /// </summary>
    /// <param name="printerName"></param>
    /// <returns></returns>
    private bool IsPrinterAvailable(string printerName)
    {
        // IsValid is true only when the name matches an installed printer.
        System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument();
        printDoc.PrinterSettings.PrinterName = printerName;
        return printDoc.PrinterSettings.IsValid;
    }

    /// <summary>
    /// 组装报表数据
    /// </summary>
    /// <param name="ds"></param>
    private void AddPrintColumns(System.Data.DataSet ds)
    {
        // Exceptions are logged and swallowed, so any columns added before a failure remain, and
        // printing continues with partial data.
        try
        {
            // String5 serves as a marker. Once it exists, the whole method is skipped, including
            // refreshing the values.
            if (ds.Tables[0].Columns.Contains("String5"))
            {
                return;
            }
            // Picture columns are byte arrays that hold decoded image bytes. The last five columns
            // added are strings.
            ds.Tables[0].Columns.Add("String5", typeof(System.Byte[]));
            ds.Tables[0].Columns.Add("BitmapIndex5", typeof(System.Byte[]));
            ds.Tables[0].Columns.Add("BitmapIndex10", typeof(System.Byte[]));
            ds.Tables[0].Columns.Add("String2", typeof(System.Byte[]));
            ds.Tables[0].Columns.Add("Comment_4", typeof(System.Byte[]));
            ds.Tables[0].Columns.Add("Number", typeof(System.Byte[]));
            ds.Tables[0].Columns.Add("EntryTime", typeof(System.Byte[]));
            ds.Tables[0].Columns.Add("Onroadweight", typeof(System.Byte[]));
            ds.Tables[0].Columns.Add("String1", typeof(System.Byte[]));
            ds.Tables[0].Columns.Add("CarNumber", typeof(System.Byte[]));
            ds.Tables[0].Columns.Add("String3", typeof(System.Byte[]));
            ds.Tables[0].Columns.Add("String4", typeof(System.Byte[]));
            ds.Tables[0].Columns.Add("String6", typeof(System.Byte[]));
            ds.Tables[0].Columns.Add("String", typeof(System.Byte[]));
            ds.Tables[0].Columns.Add("BitmapIndex2", typeof(System.Byte[]));
            ds.Tables[0].Columns.Add("BitmapIndex1", typeof(System.Byte[]));
            ds.Tables[0].Columns.Add("BitmapIndex4", typeof(System.Byte[]));
            ds.Tables[0].Columns.Add("BitmapIndex3", typeof(System.Byte[]));
            ds.Tables[0].Columns.Add("ExtendField", typeof(string));
            ds.Tables[0].Columns.Add("Extend1", typeof(string));
            ds.Tables[0].Columns.Add("CapitalWord", typeof(string));
            ds.Tables[0].Columns.Add("CapitalDelivery", typeof(string));
            ds.Tables[0].Columns.Add("PreCarNumber", typeof(string));

            int i;
            List<string> fileNames;
            string productCode = ds.Tables[0].Rows[0]["成品代号"]?.ToString();

            // PreCarNumber is filled only when the option is on, row 0's state is CANCEL and the
            // product code is not blank. 毛重过磅时间 is used as the reference time, or the current time
            // if it does not parse.
            if (sysOptions.IsPrintPreCarNumber)
            {
                if (ds.Tables[0].Rows[0]["称重状态"]?.ToString() == WeightState.CANCEL
                    && !string.IsNullOrWhiteSpace(productCode)
                    )
                {
                    //查询产品代号最近一条记录前置车牌
                    if (!DateTime.TryParse(ds.Tables[0].Rows[0]["毛重过磅时间"]?.ToString(), out var dateTime))
                    {
                        dateTime = DateTime.Now;
                    }
                    ds.Tables[0].Rows[0]["PreCarNumber"] = weight_informationBLL.Instance.GetPreCarNumber(productCode, dateTime);
                }
            }

            // The folder comes from the 4-, 6- and 8-character prefixes of 磅单号; for example,
            // ABCDEFGH123 gives ABCD\ABCDEF\ABCDEFGH\. A number shorter than 8 characters throws
            // in Substring, which is caught, so everything after this point is skipped.
            string partPath = ds.Tables[0].Rows[0]["磅单号"].ToString();
            if (sysOptions.LoadPictureInReport)
            {
                // GetFullPath(PicturePath) is concatenated without adding a separator, so
                // PicturePath must end with one for the subfolders to join correctly.
                string picturePath = Path.GetFullPath(sysOptions.PicturePath)
                    + $@"{partPath.Substring(0, 4)}\{partPath.Substring(0, 6)}\{partPath.Substring(0, 8)}\";

                if (!Directory.Exists(picturePath))
                {
                    Directory.CreateDirectory(picturePath);
                }

                // Lists only top-level files whose names match the ticket number wrapped in
                // underscores.
                fileNames = FileHelper.GetFiles(picturePath, "_" + ds.Tables[0].Rows[0]["磅单号"].ToString() + "_", SearchOption.TopDirectoryOnly)
                    .ToList();

                //过磅抓拍，磅单抓拍 START
                string vehFullPath = fileNames.FirstOrDefault(x => x.Contains(@"\" + ReportVehPhoto));
                if (vehFullPath != null)
                {
                    ds.Tables[0].Rows[0]["String5"] = KDImage.DecodeToBytes(vehFullPath);
                }
                string captureFullPath = fileNames.FirstOrDefault(x => x.Contains(@"\" + ReportCapturePhoto));
                if (captureFullPath != null)
                {
                    ds.Tables[0].Rows[0]["BitmapIndex5"] = KDImage.DecodeToBytes(captureFullPath);
                }
                //过磅抓拍，磅单抓拍 END

                for (i = fileNames.Count - 1; i >= 0; i--)
                {
                    if (fileNames[i].IndexOf(ReportClerkNameSplit) > -1)
                    {
                        fileNames.Remove(fileNames[i]);
                    }
                }

                // Slots 1–8 fold onto columns 1–4: slot i uses i when i is 4 or less, and i-4
                // otherwise. Slot 6 therefore fills BitmapIndex2, and when both _2 and _6 exist,
                // _6 overwrites it.
                for (i = 1; i <= 8; i++)
                {
                    // Matching needs the exact full path: folder + number + "_" + slot, with no
                    // extension.
                    string photoFile = string.Format("{0}{1}_{2}", picturePath, partPath, i);
                    if (fileNames.Contains(photoFile))
                    {
                        if (i <= 4)
                        {
                            ds.Tables[0].Rows[0]["BitmapIndex" + i.ToString()] = KDImage.DecodeToBytes(photoFile);
                        }
                        else
                        {
                            ds.Tables[0].Rows[0]["BitmapIndex" + (i - 4).ToString()] = KDImage.DecodeToBytes(photoFile);
                        }
                    }
                    // Signature files follow the same slot folding and fill String1 to String4.
                    string signFile = string.Format("{0}" + ReportSignPrefix + "{1}_{2}", picturePath, partPath, i);
                    if (fileNames.Contains(signFile))
                    {
                        if (i <= 4)
                        {
                            ds.Tables[0].Rows[0]["String" + i.ToString()] = KDImage.DecodeToBytes(signFile);
                        }
                        else
                        {
                            ds.Tables[0].Rows[0]["String" + (i - 4).ToString()] = KDImage.DecodeToBytes(signFile);
                        }
                    }
                }
            }


            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                // Dates that do not parse leave ExtendField and Extend1 as DBNull.
                if (DateTime.TryParse(ds.Tables[0].Rows[0]["毛重过磅时间"].ToString(), out var _timestring))
                {
                    ds.Tables[0].Rows[0]["ExtendField"] = _timestring.ToString("yyyy年MM月dd日 HH时mm分ss秒");
                }
                if (DateTime.TryParse(ds.Tables[0].Rows[0]["过皮时间"].ToString(), out var _entryTime))
                {
                    ds.Tables[0].Rows[0]["Extend1"] = _entryTime.ToString("yyyy年MM月dd日 HH时mm分ss秒");
                }

                // The amount-in-words columns are filled only when the source column exists and
                // its text parses as a float. MoneyToUpper receives the original string, not the
                // parsed number.
                if (ds.Tables[0].Columns.Contains("实发数量"))
                {
                    var _SendNumber = ds.Tables[0].Rows[0]["实发数量"].ToString();
                    if (float.TryParse(_SendNumber, out var _SendNumbers))
                    { ds.Tables[0].Rows[0]["CapitalWord"] = Weighing.ConvertHelper.MoneyToUpper(_SendNumber); }
                }
                if (ds.Tables[0].Columns.Contains("现付金额"))
                {
                    var _SendNumber = ds.Tables[0].Rows[0]["现付金额"].ToString();
                    if (float.TryParse(_SendNumber, out var _SendNumbers))
                    { ds.Tables[0].Rows[0]["CapitalDelivery"] = Weighing.ConvertHelper.MoneyToUpper(_SendNumber); }
                }
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error("组装报啊风阀都麻烦各个j错误--" + ex.ToString());
        }
    }

    /// <summary>
    /// 切换布局
    /// </summary>
    /// <param name="normal"></param>
    private void ApplyLayout(bool normal)
    {
        // Sizes scale from a 1920×1080 design. A form 1920 wide gives a 23-pixel bar and a
        // 1632-pixel frame when not normal, and 288 and 1898 when normal. The heights are 142 and
        // 938 of 1080.
        if (!normal)
        {
            navigationBar.Size = new Size(this.Size.Width * 23 / 1920, this.Height);//1080
            menuStrip.Size = new Size(this.Width * 1632 / 1920, this.Height * 142 / 1080);
            menuStrip.SoftSize = this.Size;
            menuStrip.LeftMenuDispaly = navigationBar.LeftMenuDispaly;
            // Each location uses navigationBar.Right, so the bar must be resized before menuStrip
            // and mainFrame are placed.
            menuStrip.Location = new Point(navigationBar.Right, menuStrip.Location.Y);
            mainFrame.Size = new Size(this.Width * 1632 / 1920, this.Height * (938) / 1080);
            mainFrame.SoftSize = this.Size;
            mainFrame.LeftMenuDispaly = navigationBar.LeftMenuDispaly;
            mainFrame.Location = new Point(navigationBar.Right, mainFrame.Location.Y);

            // Divides the frame's actual size by the requested size. The ratio is 1 when the
            // control accepted the size it was given.
            float wscale = mainFrame.Width / (float)(this.Width * 1632 / 1920);
            float hscale = mainFrame.Height / (float)(this.Height * (938) / 1080);
            ScaleLayout(wscale, hscale);
        }
        else
        {
            navigationBar.Size = new Size(this.Size.Width * 288 / 1920, this.Height);//1080
            menuStrip.Size = new Size(this.Width * 1898 / 1920, this.Height * 142 / 1080);
            menuStrip.SoftSize = this.Size;
            menuStrip.LeftMenuDispaly = navigationBar.LeftMenuDispaly;
            menuStrip.Location = new Point(navigationBar.Right, menuStrip.Location.Y);
            mainFrame.Size = new Size(this.Width * 1898 / 1920, this.Height * (938) / 1080);
            mainFrame.SoftSize = this.Size;
            mainFrame.LeftMenuDispaly = navigationBar.LeftMenuDispaly;
            mainFrame.Location = new Point(navigationBar.Right, mainFrame.Location.Y);

            float wscale = mainFrame.Width / (float)(this.Width * 1898 / 1920);
            float hscale = mainFrame.Height / (float)(this.Height * (938) / 1080);
            ScaleLayout(wscale, hscale);
        }

    }

    private T FindControlOnUi<T>(string strFindName) where T : Control
    {

        // Searches all nested controls by name and returns the first match cast to T. A match of
        // another type gives null.
        Func<DoubleBufferedPanel, T> getCon = p =>
        {
            Control[] found = p.Controls.Find(strFindName, true);
            return found.Length > 0 ? found[0] as T : null;
        };

        // Invoke runs the search on the panel's UI thread and blocks until the result returns.
        if (contentPanel2.InvokeRequired)
        {
            var T1 = contentPanel2.Invoke(getCon, new object[] { contentPanel2 });
            if (T1 != null)
            {
                return T1 as T;
            }
            else
            {
                return null;
            }
        }
        else
        {
            return getCon(contentPanel2);
        }

    }

    /// <summary>
    /// 设置label  text 属性
    /// </summary>
    /// <param name="con"></param>
    private void SetControlTextSafe(Control con, string text)
    {

        // Off the UI thread, Invoke marshals the assignment and waits for it to finish.
        if (con.InvokeRequired)
        {
            Action<string> actionDelegate = (xValue) => { con.Text = xValue; };
            con.Invoke(actionDelegate, text);
        }
        else
        {
            con.Text = text;
        }

    }
    /// <summary>
    /// Sets Checked on the control's own thread, marshalling through Invoke when called from
    /// another thread.
    /// </summary>
    private void SetRadioCheckedSafe(RadioButton c1, bool isChecked)
    {
        if (c1.InvokeRequired)
        {
            Action<bool> actionDelegate = (xValue) => { c1.Checked = xValue; };
            c1.Invoke(actionDelegate, isChecked);
        }
        else
        {
            c1.Checked = isChecked;
        }
    }

    /// <summary>
    /// 键盘按下
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OpenKeypadForCombo(object sender, EventArgs e)
    {
        Button btn = (Button)sender;
        // A new keypad is created and stored in the keypad field on every click.
        keypad = new SoftKey.softkey { Name = "softKey1", Size = new Size(600, 540) };

        //（父容器Location  + 子容器Location + 按钮rightleft）
        //键盘加载位置 在按钮的 的最右边
        int X = contentPanel2.Location.X + contentPanel.Location.X + mainFrame.Location.X + btn.Right;
        int Y = contentPanel2.Location.Y + contentPanel.Location.Y + mainFrame.Location.Y + btn.Top;

        // With 18 or fewer controls in the panel, the keypad moves left by its width. X = 900
        // becomes 300, which puts its right edge at the button's right.
        if (contentPanel2.Controls.Count <= 18)
        {
            X = X - keypad.Width;
        }

        keypad.Location = new Point(X, Y);
        this.Controls.Add(keypad);
        // This keypad types into tp_tdlistcustom, while the keypad from OpenKeypad types into
        // tp_tdlistplate.
        keypad.UserControlBtnClicked += HandleKeypadKey;
        keypad.Leave += CloseKeypad;
        keypad.BringToFront();
        keypad.Focus();
    }

    /// <summary>
    /// 键盘按下 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OpenKeypad(object sender, EventArgs e)
    {
        Button btn = (Button)sender;
        keypad = new SoftKey.softkey { Name = "softKey1", Size = new Size(600, 540) };

        //（父容器Location  + 子容器Location + 按钮rightleft）
        //键盘加载位置 在按钮的 的最右边
        int X = contentPanel2.Location.X + contentPanel.Location.X + mainFrame.Location.X + btn.Right;
        int Y = contentPanel2.Location.Y + contentPanel.Location.Y + mainFrame.Location.Y + btn.Top;

        keypad.Location = new Point(X, Y);
        this.Controls.Add(keypad);
        keypad.UserControlBtnClicked += HandleKeypadKeyAlt;
        keypad.Leave += CloseKeypad;
        keypad.BringToFront();
        keypad.Focus();
    }

    /// <summary>
    /// 软键盘离开
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CloseKeypad(object sender, EventArgs e)
    {
        // Runs for both keypads. It looks up tp_tdlistcustom as a direct child by name, which
        // gives null when absent, and reloads the weight and car file for its text before removing
        // the keypad.
        ComboBox txt = (ComboBox)contentPanel2.Controls["tp_tdlistcustom"];
        if (txt != null)
        { LoadWeightByCarNumber(txt.Text); ApplyCarFileData(txt.Text); }
        this.Controls.Remove(keypad);

    }

    /// <summary>
    /// 软键盘
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void HandleKeypadKey(object sender, EventArgs e)
    {
        ComboBox cost = (ComboBox)contentPanel2.Controls["tp_tdlistcustom"];

        // The key 退格 removes the keypad from the form, and 删除 drops the last character; any other
        // key text is appended. A Text of any length is appended as a whole.
        if (keypad.Txt == "退格")
        {
            this.Controls.Remove(keypad);
        }
        else if (keypad.Txt == "删除")
        {
            if (cost.Text.Length > 0)
            {
                cost.Text = cost.Text.Substring(0, cost.Text.Length - 1);
            }
        }
        else
        {
            cost.Text += keypad.Txt;
        }
    }

    /// <summary>
    /// 键盘按键取值 赋值给汽车牌号
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void HandleKeypadKeyAlt(object sender, EventArgs e)
    {
        // Same key handling as HandleKeypadKey, but it targets the tp_tdlistplate combo.
        ComboBox cost = (ComboBox)contentPanel2.Controls["tp_tdlistplate"];

        if (keypad.Txt == "退格")
        {
            this.Controls.Remove(keypad);
        }
        else if (keypad.Txt == "删除")
        {
            if (cost.Text.Length > 0)
            {
                cost.Text = cost.Text.Substring(0, cost.Text.Length - 1);
            }
        }
        else
        {
            cost.Text += keypad.Txt;
        }
    }

    /// <summary>
    /// 底色改变
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ColorGridRow(object sender, DataGridViewRowPostPaintEventArgs e)
    {

        // Any exception, such as a missing column or a null cell value, is swallowed, and the row
        // keeps its current colour.
        if (e.RowIndex < RecordGrid.Rows.Count)
        {
            //行颜色color 
            DataGridViewRow row = RecordGrid.Rows[e.RowIndex];

            //实时库存
            try
            {
                string mz;
                if (IsWeighingModeTwoSelected())
                {
                    string CapitalDelivery = "本次库存";
                    mz = row.Cells[CapitalDelivery].Value.ToString();
                    string CapitalWord = "需求数量";
                    string xq = row.Cells[CapitalWord].Value.ToString();
                    // Values that fail to parse become 0. With stock 30 and demand 50 the row
                    // turns yellow, and with 60 and 50 it turns red. A stock of 0 or below leaves
                    // the colour unchanged.
                    float.TryParse(mz, out float f1);
                    float.TryParse(xq, out float f2);

                    if (f1 > 0 && f1 <= f2)
                    {
                        row.DefaultCellStyle.ForeColor = Color.Yellow;
                    }
                    else if (f1 > f2)
                    {
                        row.DefaultCellStyle.ForeColor = Color.Red;
                    }
                }
                else
                {
                    string CapitalDelivery = "称重状态";
                    bool isCarCancel = false;

                    if (RecordGrid.Columns.Contains(CapitalDelivery))
                    {
                        string mkw = row.Cells[CapitalDelivery].Value.ToString();
                        // Cancelled or invalid rows stay red and skip the product-name colouring
                        // below.
                        if (mkw == WeightState.CANCEL || mkw == WeightState.INVALID)
                        {
                            row.DefaultCellStyle.ForeColor = Color.Red;
                            isCarCancel = true;
                        }
                    }

                    if (!isCarCancel)
                    {
                        string ss = "成品名称";
                        if (RecordGrid.Columns.Contains(ss))
                        {
                            mz = row.Cells[ss].Value.ToString();
                            // Rows are coloured by matching the product name against the radio
                            // buttons' texts; rows matching none keep their colour.
                            if (mz == modeTwoRadio.Text)
                            {
                                row.DefaultCellStyle.ForeColor = System.Drawing.Color.Yellow;
                            }
                            else if (mz == modeThreeRadio.Text)
                            {
                                row.DefaultCellStyle.ForeColor = System.Drawing.Color.Plum;
                            }
                            else if (mz == defaultModeRadio.Text)
                            {
                                row.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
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

    /// <summary>
    /// 提交单元格编辑
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CommitGridEdit(object sender, EventArgs e)
    {
        // Commits only while the current cell holds an uncommitted change, pushing the value into
        // the cell without waiting for the edit to end.
        if (RecordGrid.IsCurrentCellDirty)
        {
            RecordGrid.CommitEdit(System.Windows.Forms.DataGridViewDataErrorContexts.Commit);
        }
    }

    /// <summary>
    /// 键盘按下 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ForceUpperCaseKey(object sender, KeyPressEventArgs e)
    {
        //大小写
        e.KeyChar = Char.ToUpper(e.KeyChar);

    }

}
