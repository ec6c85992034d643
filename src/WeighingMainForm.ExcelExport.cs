/*
 * Runs the main form's device and data chores: camera triggers through the IPC SDK, free-disk
 * checks, pruning of the oldest day of pictures, a one-row weighing record built from the entry
 * controls, and .xlsx export of the grid with linked pictures. OnRefreshTimerTick2 reads the
 * selected bridge's weight and lets the session's gate controller open gates. It also starts one
 * worker for the message queue, reconnects reachable devices, and counts ticks for menu hiding,
 * auto-lock, evening statistics and a per-minute license check. Incoming weights are written into
 * each bridge's InstrumentSignal array.
 */
using DeviceKit.Device;
using NLog;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.BLL.Process;
using Weighing.Entity;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    /// <summary>
    /// Uses the net port whose id is one above the camera index (camera 0 uses id 1). It triggers
    /// only when that port's Model is "2" and the camera handle is non-zero. The SDK gets a 32-char
    /// channel buffer, a 64-char URL buffer, a 1 MiB byte buffer with its size, and uiUIDLength by
    /// reference.
    /// </summary>
    private void TriggerNetPortCapture(int IDCamera)
    {
        IntPtr passwordKey = deviceHandles[IDCamera];
        int portId = IDCamera + 1;
        NetPortEntity entity = NetPortBLL.Instance.Get(q => q.id == portId);
        if (((entity != null) && (entity.Model == "2")) && (passwordKey != IntPtr.Zero))
        {
            StringBuilder sChanID = new StringBuilder(0x20);
            StringBuilder sURL = new StringBuilder(0x40);
            uint uiUIDLength = 0;
            byte[] pAddr = new byte[0x100000];
            ipcsdk.ICE_IPCSDK_Trigger(passwordKey, sChanID, sURL, pAddr, 0x100000, ref uiUIDLength);
            sChanID = null;
            sURL = null;
            pAddr = null;
        }
    }

    /// <summary>
    /// Returns free space in MiB by dividing bytes by 0x100000, so 5,368,709,120 free bytes give
    /// 5120. strDisk must equal DriveInfo.Name exactly, such as "C:\", or the result is 0.
    /// </summary>
    public long GetDriveFreeSpaceMb(string strDisk)
    {
        long fks = 0L;
        foreach (DriveInfo drive in DriveInfo.GetDrives())
        {
            if (drive.Name == strDisk)
            {
                fks = drive.TotalFreeSpace / 0x100000L;
            }
        }
        return fks;
    }

    public void DeleteOldFiles(string dirPath)
    {
        try
        {
            // The first pass finds the earliest creation time among the pictures, starting from
            // now, so with no pictures it stays at now and nothing qualifies for deletion.
            DateTime dtCreation = DateTime.Now;
            // Keeps only names whose extension is exactly .jpg, ignoring case, on top of the
            // search pattern.
            foreach (string sfile in FileHelper.GetFiles(dirPath, "*.jpg", SearchOption.TopDirectoryOnly).Where(path => new FileInfo(path).Extension.Equals(".jpg", StringComparison.OrdinalIgnoreCase)))
            {
                if (DateTime.Compare(dtCreation, File.GetCreationTime(sfile)) > 0)
                {
                    dtCreation = File.GetCreationTime(sfile);
                }
            }
            // The cutoff becomes 23:59:59.999 (0x17, 0x3b, 0x3b, 0x3e7) of the oldest day, so the
            // second pass deletes exactly that day. If the oldest file is from day D at 08:00, all
            // of day D goes and day D+1 stays.
            dtCreation = dtCreation.Date.Add(new TimeSpan(0, 0x17, 0x3b, 0x3b, 0x3e7));
            foreach (string sfile in FileHelper.GetFiles(dirPath, "*.jpg", SearchOption.TopDirectoryOnly).Where(path => new FileInfo(path).Extension.Equals(".jpg", StringComparison.OrdinalIgnoreCase)))
            {
                if (DateTime.Compare(dtCreation, File.GetCreationTime(sfile)) > 0)
                {
                    File.Delete(sfile);
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure, such as a file in use, ends the pruning and is logged.
            LogManager.GetLogger("F_Main.cs").Error("卡口图片删除失败:" + ex.Message.ToString());
        }
    }

    /// <summary>
    /// Builds a one-row table shaped like weight_information. One stored row is read only for its
    /// column names, and the new row is filled from the entry controls, the ticket number, a
    /// computed MinWeight and two timestamps.
    /// </summary>
    public DataTable BuildWeightReport(string TicketNo)
    {
        DataTable oriTbl = new DataTable();
        DataRow dr;
        int i;
        DataTable schemaTbl;
        string selectStatement = "select top 1 * from weight_information";
        // Oracle lacks TOP, so it limits to one row with rownum; every other database type uses
        // the TOP form.
        if (DatabaseHelper.DbType == DatabaseType.Oracle)
        {
            selectStatement = "select * from weight_information where rownum = 1";
        }
        schemaTbl = weight_informationBLL.Instance.GetDataTable(selectStatement);
        // Without columns there is nothing to fill, so an empty, rowless table is returned after
        // the message.
        if (schemaTbl.Columns.Count == 0)
        {
            MessageBox.Show("采集字段不能为空");
            return oriTbl;
        }
        for (i = 0; i < schemaTbl.Columns.Count; i++)
        {
            // Columns are copied by name only, so each column of the result holds strings.
            oriTbl.Columns.Add(new DataColumn(schemaTbl.Columns[i].ToString()));
        }
        dr = oriTbl.NewRow();
        float upRange = 0f;
        float downRange = 0f;
        foreach (Control ctrol in contentPanel2.Controls)
        {
            // A control named with the _txt_weight_ marker fills the column named by the rest, so
            // "_txt_weight_info_WeightWC" fills "info_WeightWC". A leftover name that isn't a
            // column makes the row indexer throw. The WC and QP values also become the upper and
            // lower ranges for MinWeight, or 0 when they don't parse.
            if (ctrol.Name.IndexOf("_txt_weight_") > -1)
            {
                dr[ctrol.Name.Replace("_txt_weight_", string.Empty)] = GetControlProperty(ctrol, "val");
                if (ctrol.Name == "_txt_weight_info_WeightWC")
                {
                    upRange = Utils.StrToFloat(GetControlProperty(ctrol, "val"), 0f);
                }
                else if (ctrol.Name == "_txt_weight_info_WeightQP")
                {
                    downRange = Utils.StrToFloat(GetControlProperty(ctrol, "val"), 0f);
                }
            }
        }
        if (TicketNo != string.Empty)
        {
            dr["TicketNo"] = TicketNo;
        }
        {
            string columnname = "MinWeight";
            // Missing columns are added before assignment, because the row indexer throws for
            // unknown names.
            if (!oriTbl.Columns.Contains(columnname))
            {
                oriTbl.Columns.Add(columnname);
            }
            dr[columnname] = Utils.GetCurrentWeight(upRange, downRange, currentWeightOffset);
        }
        {
            string columnname = "Weight_Time_Q";
            if (!oriTbl.Columns.Contains(columnname))
            {
                oriTbl.Columns.Add(columnname);
            }
            dr[columnname] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            {
                string finishColumnName = "Weight_Time";
                if (!oriTbl.Columns.Contains(finishColumnName))
                {
                    oriTbl.Columns.Add(finishColumnName);
                }
                dr[finishColumnName] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                oriTbl.Rows.Add(dr);
                return oriTbl;
            }
        }
    }

    /// <summary>
    /// Writes the grid to an .xlsx file, and grid column 0 is never exported, so sheet column j
    /// holds grid column j+1. Exceptions before the write are logged and shown, and nothing is
    /// saved.
    /// </summary>
    public void ExportGridToExcel(DataGridView dgv, bool isExportPicture)
    {
        try
        {
            int j;
            ICell cell;
            int i;
            string exportPath = string.Empty;
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                DefaultExt = ".xlsx",
                Filter = "Excel(2007或以上版本)文件 (*.xlsx)|*.xlsx"
            };
            saveFileDialog.ShowDialog();
            exportPath = saveFileDialog.FileName;
            int[] dateColumnIndexs = new int[6];
            int GrossImgColumnIndex = -1;
            string strDir;
            int pictureNumber;
            IWorkbook workbook;
            ISheet sheet;
            int columnIndex;
            IFont font;
            FileStream fileStream;
            string fileName = Path.GetFileNameWithoutExtension(saveFileDialog.FileName);
            // A cancelled dialog leaves FileName empty, which lacks ".xlsx" and ends the export
            // here.
            if (exportPath.IndexOf(".xlsx") < 0)
            {
                return;
            }
            workbook = new XSSFWorkbook();
            sheet = workbook.CreateSheet("过磅数据");
            IRow row = sheet.CreateRow(0);
            dateColumnIndexs = new int[6];
            GrossImgColumnIndex = -1;
            for (j = 0; j < (dgv.ColumnCount - 1); j++)
            {
                cell = row.CreateCell(j);
                if (dgv.Columns[j + 1].CellType.Equals(typeof(DataGridViewImageCell)))
                {
                    cell.SetCellValue(string.Empty);
                }
                else
                {
                    cell.SetCellValue(dgv.Columns[j + 1].HeaderText);
                }
                // Headers are matched against translated labels. This records the gross-picture
                // column and, in slots 0–4 of dateColumnIndexs, five more columns; slot 5 and
                // unmatched slots stay 0.
                if (dgv.Columns[j + 1].HeaderText == MultiLanguage.Translate("毛重抓拍", string.Empty))
                {
                    GrossImgColumnIndex = j;
                }
                if (dgv.Columns[j + 1].HeaderText == MultiLanguage.Translate("进厂时间", string.Empty))
                {
                    dateColumnIndexs[0] = j;
                }
                if (dgv.Columns[j + 1].HeaderText == MultiLanguage.Translate("首次称重时间", string.Empty))
                {
                    dateColumnIndexs[1] = j;
                }
                if (dgv.Columns[j + 1].HeaderText == MultiLanguage.Translate("二次称重时间", string.Empty))
                {
                    dateColumnIndexs[2] = j;
                }
                if (dgv.Columns[j + 1].HeaderText == MultiLanguage.Translate("完成时间", string.Empty))
                {
                    dateColumnIndexs[3] = j;
                }
                if (dgv.Columns[j + 1].HeaderText == MultiLanguage.Translate("出厂日期", string.Empty))
                {
                    dateColumnIndexs[4] = j;
                }
            }
            if (isExportPicture)
            {
                // Twelve picture headers follow the data columns: with 10 grid columns, data fills
                // sheet columns 0–8 and 图片1–图片12 fill 9–20.
                for (j = 1; j <= 12; j++)
                {
                    cell = row.CreateCell((dgv.ColumnCount - 2) + j);
                    cell.SetCellValue(string.Format("图片{0}", j));
                }
            }
            for (i = 0; i < dgv.Rows.Count; i++)
            {
                string imgFloder;
                ICellStyle headStyle;
                string[] imgList;
                string newDir;
                string newImgName;
                XSSFHyperlink formula;
                IRow row2 = sheet.CreateRow(i + 1);
                for (j = 0; j < (dgv.ColumnCount - 1); j++)
                {
                    cell = row2.CreateCell(j);
                    string cellVal = dgv.Rows[i].Cells[j + 1].Value.ToString();
                    if (dgv.Columns[j + 1].CellType.Equals(typeof(DataGridViewImageCell)))
                    {
                        cellVal = string.Empty;
                    }
                    // Unused slots hold 0, so column 0 is kept out of this branch. Values in
                    // recorded columns become numbers when they parse, rounded to two decimals
                    // when WeightUnit1 is "kg" (12.3456 becomes 12.35). Text that doesn't parse
                    // stays text.
                    if (dateColumnIndexs.Contains(j) && (j != 0))
                    {
                        if (weighParams.WeightUnit1 == "kg")
                        {
                            double val;
                            if (double.TryParse(cellVal, out val))
                            {
                                cell.SetCellValue(Math.Round(val, 2));
                            }
                            else
                            {
                                cell.SetCellValue(cellVal);
                            }
                        }
                        else
                        {
                            double number;
                            if (double.TryParse(cellVal, out number))
                            {
                                cell.SetCellValue(number);
                            }
                            else
                            {
                                cell.SetCellValue(cellVal);
                            }
                        }
                    }
                    else
                    {
                        cell.SetCellValue(cellVal);
                    }
                }
                // Pictures need a recognised gross-picture column, and a row with an empty picture
                // name gets none.
                if (isExportPicture && (GrossImgColumnIndex > -1))
                {
                    string imgName = dgv.Rows[i].Cells[GrossImgColumnIndex + 1].Value.ToString();
                    if (!string.IsNullOrEmpty(imgName))
                    {
                        // Folders under PicturePath are named by the first 4, 6 and 8 characters
                        // of the name. So "ABCDEFGH01" is looked up in ABCD\ABCDEF\ABCDEFGH\, and
                        // every file named ABCDEFGH01 with any extension is taken.
                        imgFloder = (((sysOptions.PicturePath + imgName.Substring(0, 4)) + @"\" + imgName.Substring(0, 6)) + @"\" + imgName.Substring(0, 8)) + @"\";
                        if (Directory.Exists(imgFloder))
                        {
                            imgList = FileHelper.GetFiles(imgFloder, imgName + ".*", SearchOption.TopDirectoryOnly);
                            // Pictures go into a folder beside the workbook named after it. If
                            // that folder can't be created, the export stops before any workbook
                            // is written.
                            strDir = Path.GetDirectoryName(exportPath) + @"\" + fileName;
                            if (!Directory.Exists(strDir))
                            {
                                Directory.CreateDirectory(strDir);
                                if (!Directory.Exists(strDir))
                                {
                                    return;
                                }
                            }
                            pictureNumber = 1;
                            foreach (string path in imgList)
                            {
                                string iex;
                                string fileTitle;
                                string destFile;
                                // At most 12 pictures per row, matching the 12 header columns.
                                if (pictureNumber > 12)
                                {
                                    break;
                                }
                                iex = Path.GetExtension(path);
                                fileTitle = Path.GetFileNameWithoutExtension(path);
                                destFile = (strDir + @"\" + fileTitle) + ".jpg";
                                // Each source file goes to KDImage.Decode with a .jpg target of
                                // the same base name in the export folder.
                                KDImage.Decode(path, destFile, null);
                                cell = row2.CreateCell((dgv.ColumnCount - 2) + pictureNumber);
                                cell.SetCellValue(string.Format("图片{0}", pictureNumber));
                                newDir = fileName;
                                // The link is relative, folder name plus file, and resolves
                                // against the workbook's own folder.
                                newImgName = ((newDir + @"\") + fileTitle) + ".jpg";
                                formula = new XSSFHyperlink(HyperlinkType.File)
                                {
                                    Address = newImgName
                                };
                                cell.Hyperlink = formula;
                                font = workbook.CreateFont();
                                font.Color = IndexedColors.Blue.Index;
                                font.Underline = FontUnderlineType.Single;
                                headStyle = workbook.CreateCellStyle();
                                headStyle.SetFont(font);
                                cell.CellStyle = headStyle;
                                pictureNumber++;
                            }
                        }
                    }
                }
            }
            for (columnIndex = 0; columnIndex < (dgv.ColumnCount - 1); columnIndex++)
            {
                sheet.AutoSizeColumn(columnIndex);
                // Widths are in 1/256 of a character, so anything auto-sized past 100 characters
                // is capped at 0x6400 = 25600 = 100 × 256.
                if ((sheet.GetColumnWidth(columnIndex) / 0x100L) > 100L)
                {
                    sheet.SetColumnWidth(columnIndex, 0x6400);
                }
            }
            // The workbook is rendered to memory and written in one go; FileMode.Create replaces
            // an existing file.
            MemoryStream ms = new MemoryStream();
            workbook.Write(ms);
            byte[] xls = ms.ToArray();
            try
            {
                using (fileStream = new FileStream(exportPath, FileMode.Create, FileAccess.Write))
                {
                    fileStream.Write(xls, 0, xls.Length);
                    fileStream.Flush();
                }
            }
            catch (Exception ex)
            {
                // A write failure is reported and skips the open prompt.
                MessageBox.Show(MultiLanguage.Translate("没有安装套件", "Not installed Kit") + ":" + ex.Message);
                return;
            }
            // No is the default button; Yes opens the file with the program associated with .xlsx.
            if (MessageBox.Show(MultiLanguage.Translate("保存路径", string.Empty) + MultiLanguage.Translate("保存成功，是否打开", "saved success,open now") + ":" + exportPath, MultiLanguage.Translate("提示", string.Empty), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                Process.Start(exportPath);
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error("数据导出错误：" + ex.Message);
            MessageBox.Show(MultiLanguage.Translate("没有安装套件", "Not installed Kit") + ":" + ex.Message);
        }
    }

    /// <summary>
    /// The form takes focus and starts auto-refresh. The sort field is shown, translated, only when
    /// portComboBox has more than one item.
    /// </summary>
    private void OnMainFormShown(object sender, EventArgs e)
    {
        Activate();
        StartAutoRefresh();
        if (portComboBox.Items.Count > 1)
        {
            portComboBox.Text = MultiLanguage.Translate(sysOptions.MainGridSortField, string.Empty);
        }
    }

    private void OnToolTipPopupHandled(object sender, PopupEventArgs e)
    {
    }

    /// <summary>
    /// OnRefreshTimerTick2 calls this after enough ticks during 20:00.
    /// </summary>
    public void ClosePanels(object sender, PopupEventArgs e)
    {
        RefreshStatistics(bottomPanel);
        RefreshStatistics(sidePanel);
        RefreshStatistics(footerPanel);
    }

    private void OnRefreshTimerTick2(object sender, EventArgs e)
    {
        Weighbridge.Weighbridge Cur = weighbridgeOne;
        ObservableCollection<bool> outstatusList = InputStates;
        WeighingSession id = CarContextOne;
        float iLess;
        OutOpenGateParam gate;
        float iMore;
        // Weighbridge_Clicked picks the bridge: 2, 3 and 4 select their own thresholds, tracker
        // unit, signal list and session, and any other value falls back to bridge one.
        switch (weighParams.Weighbridge_Clicked)
        {
            case 2:
                iLess = weighParams.Lessthan2;
                iMore = weighParams.Morethan2;
                _ = weighParams.Oscillation2;
                Cur = weighbridgeTwo;
                axleTracker.SetUnit(weighParams.WeightUnit2);
                outstatusList = Lane2Signals;
                id = CarContextTwo;
                break;

            case 3:
                iLess = weighParams.Lessthan3;
                iMore = weighParams.Morethan3;
                _ = weighParams.Oscillation3;
                Cur = weighbridgeThree;
                weightTracker.SetUnit(weighParams.WeightUnit3);
                outstatusList = AlarmStates;
                id = CarContextThree;
                break;

            case 4:
                iLess = weighParams.Lessthan4;
                iMore = weighParams.Morethan4;
                _ = weighParams.Oscillation4;
                Cur = weighbridgeFour;
                cardTracker.SetUnit(weighParams.WeightUnit4);
                outstatusList = DoorStates;
                id = CarContextFour;
                break;

            default:
                iLess = weighParams.Lessthan1;
                iMore = weighParams.Morethan1;
                _ = weighParams.Oscillation1;
                Cur = weighbridgeOne;
                plateTracker.SetUnit(weighParams.WeightUnit1);
                outstatusList = InputStates;
                id = CarContextOne;
                break;
        }
        float gross;
        // Element 0 holds the weight; text that doesn't parse leaves gross at 0.
        float.TryParse(Cur.InstrumentSignal[0], out gross);
        if (sysOptions.OpenGateOnSignal)
        {
            // Light weights are logged at most once a second, with lastReadTime as the throttle.
            if ((gross < iLess) && lastReadTime.AddSeconds(1.0) < DateTime.Now)
            {
                LogHelper.Plc("音频夹头重量：" + gross.ToString());
                LogHelper.Plc("音频夹头信号：" + InputStates[0].ToString());
                LogHelper.Plc("音频夹头信号1：" + Cur.PlcSignal[0].ToString());
                lastReadTime = DateTime.Now;
            }
            if (id.GetGateController() != null)
            {
                // The controller weighs the reading against the Lessthan and Morethan thresholds,
                // the session's saved state and time, and the first two signals of the chosen
                // list. A non-null result opens gate 1, gate 2 or both.
                id.GetGateController().CheckGateOpenOrClose(new InOpenGateParam {
                    Weight = gross,
                    LessThan = iLess,
                    MoreThan = iMore,
                    IsSaved = id.GetIsSaved(),
                    DateTimeSaved = id.GetSavedTime(),
                    SignalA = outstatusList[0],
                    SignalB = outstatusList[1]
                }, out gate);
                if (gate != null)
                {
                    if (gate.OpenGate1 || gate.OpenGate2)
                    {
                        LogHelper.Trace("满足外部设备条件，TW：");
                    }
                    if (gate.OpenGate2)
                    {
                        LogHelper.Trace("满足地磅连接外部设备条件，TW：");
                    }
                    OpenGate(gate.OpenGate1, gate.OpenGate2);
                }
            }
        }
        if (messageQueue.Count > 0)
        {
            // IsBarrierOpen is set before the worker starts, so later ticks start no other worker
            // while it stays true.
            if (!IsBarrierOpen)
            {
                try
                {
                    IsBarrierOpen = !IsBarrierOpen;
                    new Thread(new ThreadStart(this.ProcessNextMessage)) { IsBackground = true }.Start();
                }
                catch (Exception exc)
                {
                    LogHelper.Error("掉线信息提示错误：" + exc.Message);
                }
            }
        }
        SendLedVoiceFrames();
        // Each cached group is one external device, described by its first row. A device that
        // answers the ping gets a background RefreshRows thread, unless it is GFT_Out with
        // PrinterSocket connected or GFC_In with PlcSocket2 connected. Unreachable addresses are
        // only logged.
        Dictionary<string, DataRow[]> dicWb = cachedRows;
        if (dicWb.Count > 0)
        {
            foreach (DataRow[] dr in dicWb.Values)
            {
                ConnectionCheckJob job = new ConnectionCheckJob { Owner = this, Rows = dr };
                string remoteAddr = job.Rows[0]["ipAddress"].ToString();
                if (LicenseManage.IsPing(remoteAddr))
                {
                    if (((job.Rows[0]["Name"].ToString() != "GFT_Out") || !PrinterSocket.Connected) && ((job.Rows[0]["Name"].ToString() != "GFC_In") || !PlcSocket2.Connected))
                    {
                        new Thread(new ThreadStart(job.RefreshRows)) { IsBackground = true }.Start();
                    }
                }
                else
                {
                    LogHelper.Trace("连接外部设备失败：" + remoteAddr);
                }
            }
        }
        // isAlive is cleared at the end of every tick, so the monitor click runs only when
        // something set it since the previous tick.
        if (sysOptions.IsOpenMonitor && isAlive)
        {
            OnMonitorClick(null, null);
        }
        // quantityDigits counts ticks while the left menu is shown. Passing LeftMenuCloseTime
        // toggles the menu through BtnShow, copies its new state into the options and re-lays out
        // the form.
        if ((sysOptions.LeftMenuCloseTime > 0) && sysOptions.IsLeftMenuDispaly)
        {
            quantityDigits++;
            if (quantityDigits > sysOptions.LeftMenuCloseTime)
            {
                navigationBar.BtnShow();
                sysOptions.IsLeftMenuDispaly = navigationBar.LeftMenuDispaly;
                ApplyLayout(sysOptions.IsLeftMenuDispaly);
                quantityDigits = 0;
            }
        }
        // Ticks are counted only while this form is active. Another active form or the mouse
        // handlers reset the count, and passing AutoLockTime locks the screen.
        if (cardRadio.Checked)
        {
            if (ActiveForm == this)
            {
                retryDelay++;
                if (retryDelay > sysOptions.AutoLockTime)
                {
                    LockScreenIfIdle();
                    retryDelay = 0;
                }
            }
            else
            {
                retryDelay = 0;
            }
        }
        // Characters 11–15 of the timestamp are HH:mm, so each tick during the minute 20:00 adds
        // one. When the count reaches 29 (0x1d), the panels are refreshed and the count restarts.
        if (DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Substring(11, 5) == "20:00")
        {
            ProtocolVersion++;
            if (ProtocolVersion >= 0x1d)
            {
                ClosePanels(null, null);
                ProtocolVersion = 0;
            }
        }
        // The license check runs off the UI thread at most once a minute.
        if (lastLogTime.AddMinutes(1.0) < DateTime.Now)
        {
            lastLogTime = DateTime.Now;
            Task.Run(new Action(CheckLicense));
        }
        isAlive = false;
    }

    private void OnSecondTimerTick(object sender, EventArgs e)
    {
        if (isQuantityEditable)
        {
            RefreshAnalysis(1);
        }
    }

    /// <summary>
    /// Only values above -1 are used, so blank or unparsable text keeps the old signal. The new
    /// nine-element signal holds the weight at index 0 and Message1 at index 2, the slot
    /// SetSignalForChannel overwrites.
    /// </summary>
    public void UpdateWeightDisplay(string text)
    {
        decimal weight = ParseDecimalOrDefault(text);
        if (weight > -1M)
        {
            weighbridgeOne.InstrumentSignal = new string[] { weight.ToString(), weighParams.WeightUnit1, weighParams.Message1, "0", "0", string.Empty, string.Empty, string.Empty, string.Empty };
        }
    }

    /// <summary>
    /// Runs BytesSender.SendData2 on the thread pool and returns at once.
    /// </summary>
    public void HandleIncomingDataAsync(byte[] data)
    {
        Task.Run(new Action(new BytesSender { Owner = this, Data = data }.SendData2));
    }

    private void ReadSerialPortData(byte[] data)
    {
        // The receive list is passed by reference, so the service can replace the list stored for
        // serial port 1.
        WeighbridgeService.GetInstance().HandleSerialData(weighbridgeOne, data, weighParams.sp1_DataParam, CommPortDeviceID.Sp1, ref weighParams.sp1ReceiveddataList);
    }

    /// <summary>
    /// Channels 2–4 update their bridge's signal in place, and any other channel, 0 or 1 included,
    /// updates bridge one.
    /// </summary>
    public void SetSignalForChannel(int channel, string signal)
    {
        switch (channel)
        {
            case 2:
                weighbridgeTwo.InstrumentSignal[2] = signal;
                break;

            case 3:
                weighbridgeThree.InstrumentSignal[2] = signal;
                break;

            case 4:
                weighbridgeFour.InstrumentSignal[2] = signal;
                break;

            default:
                weighbridgeOne.InstrumentSignal[2] = signal;
                break;
        }
    }
}
