/*
 * Runs the weigh-and-save workflow of a vehicle weighbridge form for whichever of four
 * weighbridges Weighbridge_Clicked selects. Wighing reads that scale's stable value, looks up an
 * open record for the plate, fills the combo boxes in Pnl_FieldBox, evaluates the configured
 * formulas, starts a snapshot and enables Btn_Save. DataSave then either inserts a first-weighing
 * row or completes the open row in weight_information, sets the ProcessStatus flags and, where
 * configured, prints. It then starts threads that rename captured media, upload data and update
 * the LED, and it clears the form. Each combo's name minus its "Cmb_" prefix is used directly as a
 * column name, so the panel's combos and the table's columns must match. PictureMove and VideoMove
 * wait until the per-camera capture flags clear before collecting temp files by plate and renaming
 * them with the serial number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Weighbridge;
using System.Data.SQLite;
using System.IO.Ports;
using System.Threading;
using System.Runtime.InteropServices;
using NLog;
using System.Linq.Expressions;

namespace Weighing
{
    /// <summary>
    /// 主窗体类
    /// </summary>
    public partial class Main : Form
    {
        #region 保存数据
        /// <summary>
        /// 保存数据
        /// </summary>
        private void DataSave(string[] car_number)
        {
            // Stays true for a first weighing and is passed to PictureMove and VideoMove to label
            // files "gross" or "tare". It becomes false only when the second weighing turns out to
            // be the tare reading.
            bool IsGross = true;
            Logger logger = LogManager.GetLogger("Trace_Nlog"); 

            #region 获取控件列表和路磅信息
            // Field and FieldTxt are parallel lists, so index i in both refers to the same combo.
            // Later lookups by name, such as IndexOf("Cmb_car_number"), are used to index
            // FieldTxt.
            List<string> Field = new List<string>();
            List<string> FieldTxt = new List<string>();
            foreach (Control item in Pnl_FieldBox.Controls)
            {
                if (item is ComboBox)
                {
                    Field.Add(ReadControlText(item, "Name"));
                    FieldTxt.Add(ReadControlText(item, "Text"));
                }
            }

            // Any Weighbridge_Clicked value outside 1 to 4 falls back to Weighbridge1.
            Weighbridge.Weighbridge Weighbridge_T = Weighbridge1;
            switch (Weighbridge_Clicked)
            {
                case 1:
                    Weighbridge_T = Weighbridge1;
                    break;
                case 2:
                    Weighbridge_T = Weighbridge2;
                    break;
                case 3:
                    Weighbridge_T = Weighbridge3;
                    break;
                case 4:
                    Weighbridge_T = Weighbridge4;
                    break;

            }
            #endregion

            // The panel must contain a Cmb_car_number combo. An empty plate ends the save before
            // anything is written.
            int i_carnum = Field.IndexOf("Cmb_car_number");
            if (FieldTxt[i_carnum] == "")
            {
                return;
            }

            // An existing 'undone' row for this plate means this is the second weighing, and that
            // row is completed. With no such row, a new row is inserted.
            string sqlstr = "SELECT * FROM weight_information where car_number='" + EscapeSqlText(FieldTxt[i_carnum]) + "' and data_status='undone'";
            DataSet ds = DatabaseCmd(sqlstr, DatabasePath, true);
            // DatabaseCmd reports a failure as a table named "Error" whose first row holds three
            // cells. They are joined into one log line, and the save stops without touching the
            // form.
            if (ds.Tables.Contains("Error"))
            {
                Logger logger_error = LogManager.GetLogger("Error_Nlog");
                logger_error.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }
            string szPreSN;
            if (ds.Tables[0].Rows.Count > 0)//存一次的，再存一个毛重或皮重
            {
                // Only the first matching row is used. Its serial number identifies the row for
                // the update and later names the media files.
                szPreSN = ds.Tables[0].Rows[0]["serial_number"].ToString();

                // Setting serial_number to its own value gives the statement a first assignment,
                // so every later clause can start with a comma.
                sqlstr = "update weight_information set serial_number='" + szPreSN + "'";
                for (int i = 0; i < Field.Count; i++)
                {
                    // Blank combos are skipped, so the stored column values survive for anything
                    // the operator left empty.
                    if (FieldTxt[i] != "")
                    {
                        sqlstr = sqlstr + "," + Field[i].Replace("Cmb_", "") + "='" + EscapeSqlText(FieldTxt[i]) + "'";
                    }
                }
                sqlstr = sqlstr + ",data_status='completed'";

                // The gross/tare metadata is only set when a Cmb_gross_weight combo exists.
                // Without it, neither the tare_* nor the gross_* columns change here.
                if (Pnl_FieldBox.Controls.Find("Cmb_gross_weight", false).Length != 0)
                {
                    // Wighing leaves the stored gross in the gross combo when the new reading is
                    // lighter. For example, if 35000 was stored and 15000 is read now, the combo
                    // still says "35000", so this reading is the tare.
                    if ((ds.Tables[0].Rows[0]["gross_weight"].ToString()) == ReadControlText(Pnl_FieldBox.Controls.Find("Cmb_gross_weight", false)[0], "Text"))
                    {
                        sqlstr = sqlstr + ",tare_weight_time='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                        sqlstr = sqlstr + ",tare_weighman='" + CurrentUser + "'";
                        sqlstr = sqlstr + ",tare_pound_number='" + Weighbridge_T.WeighbridgeInformation[2] + "'";
                        IsGross = false;
                    }
                    else
                    {
                        // The stored first reading was lighter. For example, if 35000 was stored
                        // and 40000 is read now, Wighing put 40000 in gross and 35000 in tare, so
                        // the first weighing's gross_* metadata is moved into the tare_* columns
                        // and this weighing becomes the gross.
                        sqlstr = sqlstr + ",tare_weight_time='" + ds.Tables[0].Rows[0]["gross_weight_time"] + "'";
                        sqlstr = sqlstr + ",tare_weighman='" + ds.Tables[0].Rows[0]["gross_weighman"] + "'";
                        sqlstr = sqlstr + ",tare_pound_number='" + ds.Tables[0].Rows[0]["gross_pound_number"] + "'";
                        sqlstr = sqlstr + ",gross_weight_time='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                        sqlstr = sqlstr + ",gross_weighman='" + CurrentUser + "'";
                        sqlstr = sqlstr + ",gross_pound_number='" + Weighbridge_T.WeighbridgeInformation[2] + "'";
                        IsGross = true;
                    }
                }
                sqlstr = sqlstr + ",second_weighing_time='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                sqlstr = sqlstr + ",update_time='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                sqlstr = sqlstr + ",update_user='" + CurrentUser + "'";
                sqlstr = sqlstr + ",weighing_time='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                sqlstr = sqlstr + " WHERE serial_number='" + szPreSN + "'";

                // The "data" table's first cell carries the affected-row count. A positive count
                // means the update hit the row.
                int iResult = 0;
                DataSet ds1 = DatabaseCmd(sqlstr, DatabasePath, true);
                if (ds1.Tables.Contains("Error"))
                {
                    Logger logger_error = LogManager.GetLogger("Error_Nlog");
                    logger_error.Error(ds1.Tables["Error"].Rows[0][0].ToString() + ds1.Tables["Error"].Rows[0][1].ToString() + ds1.Tables["Error"].Rows[0][2].ToString());
                    return;
                }
                if (Convert.ToInt32(ds1.Tables["data"].Rows[0][0]) > 0)
                {
                    iResult += Convert.ToInt32(ds1.Tables["data"].Rows[0][0]);
                }

                if (iResult > 0)
                {
                    Dataview("0");
                    // StepStatusmy starts as StepStatus1 and is replaced by the selected
                    // weighbridge's array. Its element 2 decides whether printing is part of this
                    // weighbridge's process.
                    string[] StepStatusmy = StepStatus1;
                    switch (Weighbridge_Clicked)
                    {
                        case 1:
                            ProcessStatus1["WeighingSave"] = true;
                            StepStatusmy = StepStatus1;
                            break;
                        case 2:
                            ProcessStatus2["WeighingSave"] = true;
                            StepStatusmy = StepStatus2;
                            break;
                        case 3:
                            ProcessStatus3["WeighingSave"] = true;
                            StepStatusmy = StepStatus3;
                            break;
                        case 4:
                            ProcessStatus4["WeighingSave"] = true;
                            StepStatusmy = StepStatus4;
                            break;
                    }

                    // IndexOf(...) > 0 requires "Print" to appear after the first character of
                    // that step text.
                    if (StepStatusmy[2].IndexOf("Print") > 0)
                    {
                        // The row is re-read after the update so the printout shows the completed
                        // values rather than the pre-update ones.
                        sqlstr = "SELECT * FROM weight_information where serial_number='" + ds.Tables[0].Rows[0]["serial_number"].ToString() + "'";
                        DataSet printds = DatabaseCmd(sqlstr, DatabasePath, true);
                        if (printds.Tables.Contains("Error"))
                        {
                            Logger logger_error = LogManager.GetLogger("Error_Nlog");
                            logger_error.Error(printds.Tables["Error"].Rows[0][0].ToString() + printds.Tables["Error"].Rows[0][1].ToString() + printds.Tables["Error"].Rows[0][2].ToString());
                            return;
                        }

                        if (printds.Tables["data"].Rows.Count < 1)
                        {
                            Logger logger_error = LogManager.GetLogger("Error_Nlog");
                            logger_error.Error("未查询到相关数据|" + sqlstr);
                            return;
                        }

                        // Printing runs on a background thread so the form is not blocked. Being
                        // background, it does not keep the process alive on exit.
                        Thread printT = new Thread(() => Print(printds))
                        {
                            IsBackground = true
                        };
                        printT.Start();
                    }

                    // The Print flag is set even when printing was not configured, so the process
                    // can move on either way.
                    switch (Weighbridge_Clicked)
                    {
                        case 1:
                            ProcessStatus1["Print"] = true;
                            break;
                        case 2:
                            ProcessStatus2["Print"] = true;
                            break;
                        case 3:
                            ProcessStatus3["Print"] = true;
                            break;
                        case 4:
                            ProcessStatus4["Print"] = true;
                            break;
                    }
                }
            }
            else
            {
                // Serial numbers are the yyyyMMdd date followed by a five-digit daily counter.
                // Descending order puts today's highest serial number first.
                sqlstr = "SELECT serial_number FROM weight_information where serial_number like '" + System.DateTime.Now.ToString("yyyyMMdd") + "%' order by serial_number desc";
                ds = DatabaseCmd(sqlstr, DatabasePath, true);
                if (ds.Tables.Contains("Error"))
                {
                    Logger logger_error = LogManager.GetLogger("Error_Nlog");
                    logger_error.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                    return;
                }

                if (ds.Tables[0].Rows.Count < 1)
                {
                    szPreSN = System.DateTime.Now.ToString("yyyyMMdd") + "00001";
                }
                else
                {
                    // Substring(8, 5) takes the counter after the eight date characters. For
                    // example, a top serial ending in 00042 gives 42 + 1, written as "00043" with
                    // today's date in front.
                    szPreSN = System.DateTime.Now.ToString("yyyyMMdd") + (Convert.ToInt32((ds.Tables[0].Rows[0][0].ToString()).Substring(8, 5)) + 1).ToString("D5");
                }

                // Column names go into sqlstr and values into fieldstr. They must be appended in
                // step, so the nth column always pairs with the nth value.
                sqlstr = "insert into weight_information (id,stationid,stationname,serial_number";
                string fieldstr = "values('" + Guid.NewGuid().ToString() + "','" + stationid + "','" + stationname + "'," + szPreSN;
                for (int i = 0; i < Field.Count; i++)
                {
                    if (FieldTxt[i] != "")
                    {
                        sqlstr = sqlstr + "," + Field[i].Replace("Cmb_", "");
                        fieldstr = fieldstr + ",'" + EscapeSqlText(FieldTxt[i]) + "'";
                    }
                }

                sqlstr = sqlstr + ",pound_type";
                // The type radios are tested in order, so a later checked one would win. With none
                // checked, pound_type is stored as an empty string.
                string WType = "";
                if (Rdo_Purchase.Checked)
                {
                    WType = "Purchase";
                }

                if (Rdo_Sales.Checked)
                {
                    WType = "Sales";
                }

                if (Rdo_Turnover.Checked)
                {
                    WType = "Turnover";
                }

                if (Rdo_Other.Checked)
                {
                    WType = "Other";
                }
                fieldstr = fieldstr + ",'" + WType + "'";

                // A first weighing is always recorded under the gross_* columns. If the second
                // reading turns out heavier, the update branch moves these into tare_*.
                sqlstr = sqlstr + ",gross_weight_time";
                fieldstr = fieldstr + ",'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";

                sqlstr = sqlstr + ",gross_weighman";
                fieldstr = fieldstr + ",'" + CurrentUser + "'";

                sqlstr = sqlstr + ",gross_pound_number";
                fieldstr = fieldstr + ",'" + Weighbridge_T.WeighbridgeInformation[2] + "'";

                sqlstr = sqlstr + ",first_weighing_time";
                fieldstr = fieldstr + ",'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";

                sqlstr = sqlstr + ",update_user";
                fieldstr = fieldstr + ",'" + CurrentUser + "'";

                sqlstr = sqlstr + ",update_time";
                fieldstr = fieldstr + ",'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";

                sqlstr = sqlstr + ",weighing_time";
                fieldstr = fieldstr + ",'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'";

                sqlstr = sqlstr + ",data_status";
                // One-time weighing closes the row at once. Overload recheck sets the status from
                // the load comparison below. Any other mode leaves the row 'undone' for a second
                // weighing.
                if (Rdo_OneTimeWeighing.Checked)
                {
                    fieldstr = fieldstr + ",'completed'";
                }else if (Rdo_OverloadRecheck.Checked)
                {
                    //是否超重               
                    if(Field.IndexOf("Cmb_memo5") > -1 && Field.IndexOf("Cmb_memo6") > -1)
                    {
                        float fZYTZ, fGLZ;
                        // A failed TryParse leaves 0. For example, memo5 "49.5" against memo6 "49"
                        // counts as overloaded, while an unparsable memo5 counts as 0.
                        float.TryParse(FieldTxt[Field.IndexOf("Cmb_memo5")], out fZYTZ);
                        float.TryParse(FieldTxt[Field.IndexOf("Cmb_memo6")], out fGLZ);
                        if (fZYTZ > fGLZ)
                        {
                            // Wighing finds recheck rows by car_number, so a vehicle with this
                            // placeholder plate text is closed as completed instead of left in
                            // 'recheck'.
                            if(FieldTxt[Field.IndexOf("Cmb_car_number")] != "无牌车")
                            {
                                fieldstr = fieldstr + ",'recheck'";//超过最大载重 设置复检状态
                            }
                            else
                            {
                                fieldstr = fieldstr + ",'completed'";//超过最大载重 无牌车 设置完成状态
                            }
                            // GateOpen is form-wide state. Only this recheck branch changes it in
                            // this file.
                            GateOpen = false;
                            logger.Trace("超载，不允许出场");

                        }
                        else
                        {
                            fieldstr = fieldstr + ",'completed'";
                            GateOpen = true;
                        }
                    }
                    

                    // SpeakStr[2] is a template with field names in square brackets. Each one
                    // found is replaced by that combo's current text; for example, "[car_number]"
                    // becomes the plate.
                    string SpeakStrtemp = SpeakStr[2];
                    for (int i = 0; i < Field.Count; i++)
                    {
                        if (SpeakStrtemp.IndexOf((Field[i]).Replace("Cmb_", "")) > -1)
                        {
                            SpeakStrtemp = SpeakStrtemp.Replace("[" + Field[i].Replace("Cmb_", "") + "]", FieldTxt[i]);
                        }
                    }

                    // A closed gate adds the unload instruction to the announcement.
                    if (!GateOpen)
                    {                   
                        SpeakStrtemp = SpeakStrtemp + ",请返回卸货";
                    }

                    // The text is queued rather than spoken here, so the save is not held up by
                    // speech.
                    SpeakQueue.Enqueue(SpeakStrtemp);
                }
                else
                {
                    fieldstr = fieldstr + ",'undone'";
                }

                // This closes both the column list and the values list into one complete INSERT.
                sqlstr = sqlstr + ")" + fieldstr + ")";

                int iResult = 0;
                DataSet ds1 = DatabaseCmd(sqlstr, DatabasePath, true);
                if (ds1.Tables.Contains("Error"))
                {
                    Logger logger_error = LogManager.GetLogger("Error_Nlog");
                    logger_error.Error(ds1.Tables["Error"].Rows[0][0].ToString() + ds1.Tables["Error"].Rows[0][1].ToString() + ds1.Tables["Error"].Rows[0][2].ToString());
                    return;
                }
                if (Convert.ToInt32(ds1.Tables["data"].Rows[0][0]) > 0)
                {
                    iResult += Convert.ToInt32(ds1.Tables["data"].Rows[0][0]);
                }
                if (iResult > 0)
                {
                    Dataview("0");
                    // The combos are cleared right after the insert so the next vehicle starts
                    // with an empty form. The end of the method clears them again for both
                    // branches.
                    foreach (Control item in Pnl_FieldBox.Controls)
                    {
                        if (item is ComboBox)
                        {
                            WriteControlText(item, "Text", "");
                        }
                    }
                    WriteControlText(Btn_Save, "Enabled", "false");

                    string[] StepStatusmy = StepStatus1;
                    switch (Weighbridge_Clicked)
                    {
                        case 1:
                            ProcessStatus1["WeighingSave"] = true;
                            StepStatusmy = StepStatus1;
                            break;
                        case 2:
                            ProcessStatus2["WeighingSave"] = true;
                            StepStatusmy = StepStatus2;
                            break;
                        case 3:
                            ProcessStatus3["WeighingSave"] = true;
                            StepStatusmy = StepStatus3;
                            break;
                        case 4:
                            ProcessStatus4["WeighingSave"] = true;
                            StepStatusmy = StepStatus4;
                            break;
                    }

                    // Only a row that is complete after one weighing can print on the insert path.
                    // A normal first weighing, left 'undone', is printed when its second weighing
                    // completes it.
                    if ((Rdo_OneTimeWeighing.Checked || Rdo_OverloadRecheck.Checked) && StepStatusmy[2].IndexOf("Print") > 0)
                    {
                        sqlstr = "SELECT * FROM weight_information where serial_number='" + szPreSN + "'";
                        DataSet printds = DatabaseCmd(sqlstr, DatabasePath, true);
                        if (printds.Tables.Contains("Error"))
                        {
                            Logger logger_error = LogManager.GetLogger("Error_Nlog");
                            logger_error.Error(printds.Tables["Error"].Rows[0][0].ToString() + printds.Tables["Error"].Rows[0][1].ToString() + printds.Tables["Error"].Rows[0][2].ToString());
                            return;
                        }

                        if (printds.Tables["data"].Rows.Count < 1)
                        {
                            Logger logger_error = LogManager.GetLogger("Error_Nlog");
                            logger_error.Error("未查询到相关数据|" + sqlstr);
                            return;
                        }

                        Thread printT = new Thread(() => Print(printds))
                        {
                            IsBackground = true
                        };
                        printT.Start();
                    }

                    // As on the update path, the Print flag is set even if nothing was printed.
                    switch (Weighbridge_Clicked)
                    {
                        case 1:
                            ProcessStatus1["Print"] = true;
                            break;
                        case 2:
                            ProcessStatus2["Print"] = true;
                            break;
                        case 3:
                            ProcessStatus3["Print"] = true;
                            break;
                        case 4:
                            ProcessStatus4["Print"] = true;
                            break;
                    }
                }
            }

            //移动图像到指定文件夹
            string car_num = FieldTxt[i_carnum];
            // The watermark text starts with a space and is built from the Overlayarray entries in
            // order. "stationname" and "DeviceID" are special keys, and any other entry is read
            // from the matching Cmb_ combo.
            string OverlayStr = " ";
            for (int i = 0; i < Overlayarray.Length; i++)
            {
                switch (Overlayarray[i])
                {
                    case "stationname":
                        OverlayStr = OverlayStr + stationname+"  ";
                        break;
                    case "DeviceID":
                        // car_number[1] is the camera IP. Only an enabled camera with that IP adds
                        // its DeviceID to the watermark.
                        if (CaptureCamera.Select("IP='" + car_number[1] +"' AND Enble='True'").Length != 0)
                            OverlayStr = OverlayStr + CaptureCamera.Select("IP='" + car_number[1] + "' AND Enble='True'")[0]["DeviceID"].ToString() + "  ";
                        break;
                    default:
                        if (Pnl_FieldBox.Controls.Find("Cmb_" + Overlayarray[i],false).Length != 0)
                        {
                            OverlayStr = OverlayStr + Pnl_FieldBox.Controls.Find("Cmb_" + Overlayarray[i], false)[0].Text + " ";
                        }
                        
                        break;
                }
            }
            // The serial number and IsGross are captured here, so the file names match the saved
            // row. These threads are not background threads.
            Thread PictureT = new Thread(() => PictureMove(car_num, szPreSN, OverlayStr, IsGross));
            PictureT.Start();

            //移动视频到指定文件夹
            Thread VideoT = new Thread(() => VideoMove(car_num, szPreSN, IsGross));
            VideoT.Start();

            // szPreSN holds either the updated row's serial number or the newly generated one,
            // depending on the branch taken.
            logger.Trace("保存数据 流水单号：" + szPreSN);

            //上传数据
            if (IsUpLoadData)
            {
                // Each upload gets its own thread and identifies the row by serial number only.
                Thread UpLoadT = new Thread(() => UpLoadData(szPreSN));
                UpLoadT.Start();
            }

            //上传柯达数据
            if (DordadorEnble)
            {
                Thread DordadorT = new Thread(() => DordadorUploadData(szPreSN));
                DordadorT.Start();
            }
            
            //LED
            if (LEDScreen)
            {
                // The LED update runs on the calling thread, unlike the uploads.
                LedDisplay(szPreSN, LEDProgramID);
            }

            //将复检单数据状态设置为完成
            int i_RecheckSN = Field.IndexOf("Cmb_memo7");
            // In recheck mode, memo7 holds the serial number of the original overloaded row,
            // filled in by Wighing. That row is closed now that the reweigh is saved.
            if (Rdo_OverloadRecheck.Checked && i_RecheckSN > -1)
            {                
                sqlstr = "UPDATE weight_information SET data_status = 'completed' WHERE serial_number = '" + EscapeSqlText(FieldTxt[i_RecheckSN]) + "'";
                ds = DatabaseCmd(sqlstr, DatabasePath, true);
                if (ds.Tables.Contains("Error"))
                {
                    Logger logger_error = LogManager.GetLogger("Error_Nlog");
                    logger_error.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                    // A failure here returns before the form is cleared and before the statistics
                    // are refreshed.
                    return;
                }
            }

            //清除所有Conbobox的中内容
            foreach (Control item in Pnl_FieldBox.Controls)
            {
                if (item is ComboBox)
                {
                    // On the update path this is the only clearing of the combos.
                    WriteControlText(item, "Text", "");
                }
            }

            //更新统计数据
            StatisticsUpdate(Pnl_Statistics1);
            // All three statistics panels are refreshed after every save that gets this far.
            StatisticsUpdate(Pnl_Statistics2);
            StatisticsUpdate(Pnl_Statistics3);

            // Save is disabled until Wighing enables it again, so each saved record needs a fresh
            // weighing.
            WriteControlText(Btn_Save, "Enabled", "false");
        }
        #endregion
        /// <summary>
        /// Fills the form from the selected weighbridge's live reading and any open record for the
        /// plate, evaluates the formula fields, starts the plate snapshot and enables Save.
        /// </summary>
        private void Wighing()
        {
            DataRow[] dataRows = null;
            Weighbridge.Weighbridge Weighbridge_T = Weighbridge1;
            // StableSignal_T is a copy of the flag taken at this moment. A change to stability
            // after this point is not seen.
            bool StableSignal_T = StableSignal1;
            switch (Weighbridge_Clicked)
            {
                case 1:
                    Weighbridge_T = Weighbridge1;
                    StableSignal_T = StableSignal1;
                    break;
                case 2:
                    Weighbridge_T = Weighbridge2;
                    StableSignal_T = StableSignal2;
                    break;
                case 3:
                    Weighbridge_T = Weighbridge3;
                    StableSignal_T = StableSignal3;
                    break;
                case 4:
                    Weighbridge_T = Weighbridge4;
                    StableSignal_T = StableSignal4;
                    break;
            }

            #region 获取流水信息
            List<string> Field = new List<string>();
            List<string> FieldTxt = new List<string>();
            foreach (Control item in Pnl_FieldBox.Controls)
            {
                if (item is ComboBox)
                {
                    Field.Add(ReadControlText(item, "Name"));
                    FieldTxt.Add(ReadControlText(item, "Text"));
                }
            }
            #endregion

            float fData;
            float fTare;
            // The guards run in order: the scale text must parse as a number, the plate must be
            // filled, recheck mode needs memo2, and the reading must be stable. Any failure
            // returns silently.
            if (!float.TryParse(Weighbridge_T.Btn_Data.Text, out fData))
            {
                return;
            }
            if (FieldTxt[Field.IndexOf("Cmb_car_number")] == "")
            {
                return;
            }
            if(Rdo_OverloadRecheck.Checked && FieldTxt[Field.IndexOf("Cmb_memo2")] == "")
            {
                return;
            }
            if (!StableSignal_T)
            {
                return;
            }

            // Recheck mode looks for a row in 'recheck' state. Otherwise the newest 'undone' row
            // for the plate comes first.
            string sqlstr = "select * from weight_information where car_number='" + EscapeSqlText(FieldTxt[Field.IndexOf("Cmb_car_number")]);
            if (Rdo_OverloadRecheck.Checked)
            {
                sqlstr += "' and data_status='recheck'";
            }
            else
            {
                sqlstr += "' and data_status='undone' order by serial_number desc";
            }

            DataSet ds = DatabaseCmd(sqlstr, DatabasePath, true);
            if (ds.Tables.Contains("Error"))
            {
                Logger logger_error = LogManager.GetLogger("Error_Nlog");
                logger_error.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }

            if (ds.Tables[0].Rows.Count > 0)
            {
                if(Rdo_OverloadRecheck.Checked)
                {
                    // For a recheck, the new reading goes to gross. memo7, memo8 and memo10 get
                    // the original row's serial number, gross weight and gross time, and DataSave
                    // later closes that row by the memo7 value. These combos must exist, because
                    // Find(...)[0] is indexed directly.
                    WriteControlText(Pnl_FieldBox.Controls.Find("Cmb_gross_weight", false)[0], "Text", fData.ToString());
                    WriteControlText(Pnl_FieldBox.Controls.Find("Cmb_memo7", false)[0], "Text", ds.Tables[0].Rows[0]["serial_number"].ToString());
                    WriteControlText(Pnl_FieldBox.Controls.Find("Cmb_memo8", false)[0], "Text", ds.Tables[0].Rows[0]["gross_weight"].ToString());

                    WriteControlText(Pnl_FieldBox.Controls.Find("Cmb_memo10", false)[0], "Text", ds.Tables[0].Rows[0]["gross_weight_time"].ToString());
                }
                else
                {
                    // Only empty combos are filled from the open row, so text the operator typed
                    // wins. Every combo name minus Cmb_ must be a column of weight_information.
                    foreach (Control item in Pnl_FieldBox.Controls)
                    {
                        if ((item is ComboBox) && ReadControlText(item, "Text") == "")
                        {
                            WriteControlText(item, "Text", ds.Tables[0].Rows[0][item.Name.Replace("Cmb_", "")].ToString());
                        }
                    }
                    // fTare holds the first weighing's stored gross weight, and it is 0 if that
                    // value does not parse.
                    float.TryParse(ds.Tables[0].Rows[0]["gross_weight"].ToString(), out fTare);
                    // A lighter reading (for example 15000 after 35000) is the tare, and the gross
                    // combo keeps the 35000 filled in from the row. A heavier one swaps: the gross
                    // gets the new reading and the tare gets the stored value.
                    if ((fTare > fData) && Pnl_FieldBox.Controls.Find("Cmb_tare_weight", false).Length != 0)
                    {
                        WriteControlText(Pnl_FieldBox.Controls.Find("Cmb_tare_weight", false)[0], "Text", fData.ToString());
                    }
                    else
                    {
                        if (Pnl_FieldBox.Controls.Find("Cmb_gross_weight", false).Length != 0)
                        {
                            WriteControlText(Pnl_FieldBox.Controls.Find("Cmb_gross_weight", false)[0], "Text", fData.ToString());
                        }
                        if (Pnl_FieldBox.Controls.Find("Cmb_tare_weight", false).Length != 0)
                        {
                            WriteControlText(Pnl_FieldBox.Controls.Find("Cmb_tare_weight", false)[0], "Text", fTare.ToString());
                        }
                    }
                }
            }
            else
            {
                // With no open row this is a first weighing, so the reading goes to gross only.
                if (Pnl_FieldBox.Controls.Find("Cmb_gross_weight", false).Length != 0)
                {
                    WriteControlText(Pnl_FieldBox.Controls.Find("Cmb_gross_weight", false)[0], "Text", fData.ToString());
                }
            }

            #region 计算公式
            // Formulas run after the weights are written, so they see the current reading.
            sqlstr = "SELECT * FROM FieldDefinition";
            ds = DatabaseCmd(sqlstr, DatabasePath, false);
            if (ds.Tables.Contains("Error"))
            {
                Logger logger_error = LogManager.GetLogger("Error_Nlog");
                logger_error.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }

            if (ds.Tables["data"].Rows.Count < 1)
            {
                Logger logger_error = LogManager.GetLogger("Error_Nlog");
                logger_error.Error("未查询到相关数据|" + sqlstr);
                return;
            }

            // Definitions are evaluated in table order. A formula can use a field that an earlier
            // row has just computed, because the control text is updated as each row is processed.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                if (Convert.ToBoolean(ds.Tables[0].Rows[i]["is_UsingFormula"]))
                {
                    string sFormula = ds.Tables[0].Rows[i]["Formula"].ToString();
                    int ischaracter = 0;
                    // The number of '[' characters sets how many substitution passes run.
                    for (int j = 0; j < sFormula.Length; j++)
                    {
                        if (sFormula[j] == '[') ischaracter++;
                    }

                    for (int j = 0; j < ischaracter; j++)
                    {
                        // Each pass takes the first remaining '[' because the substituted values
                        // contain no brackets.
                        int openBracketIndex = sFormula.IndexOf("[");
                        // fieldNameLength is the length of the name between the brackets, not the index of ']'.
                        int fieldNameLength = sFormula.IndexOf("]") - openBracketIndex - 1;
                        string strField = sFormula.Substring(openBracketIndex + 1, fieldNameLength);
                        foreach (Control item in Pnl_FieldBox.Controls)
                        {
                            if (ReadControlText(item, "Name") == "Cmb_" + strField)
                            {
                                if (ReadControlText(item, "Text") != "")
                                {
                                    // Remove(openBracketIndex, fieldNameLength + 2) drops the field name plus both brackets,
                                    // and the field's text is inserted in its place. For example,
                                    // "[gross_weight]-[tare_weight]" becomes "35000-[tare_weight]"
                                    // on the first pass. An empty field is replaced by "A" rather
                                    // than left blank.
                                    sFormula = sFormula.Remove(openBracketIndex, (fieldNameLength + 2)).Insert(openBracketIndex, ReadControlText(item, "Text"));
                                }
                                else
                                {
                                    sFormula = sFormula.Remove(openBracketIndex, (fieldNameLength + 2)).Insert(openBracketIndex, "A");
                                }
                            }
                        }
                    }

                    // MinValue and MaxValue are passed to Calc as strings along with the
                    // substituted expression, and the result is written to the combo named by
                    // FieldName.
                    string MinValue = ds.Tables[0].Rows[i]["MinValue"].ToString();
                    string MaxValue = ds.Tables[0].Rows[i]["MaxValue"].ToString();
                    if (Pnl_FieldBox.Controls.Find("Cmb_" + ds.Tables[0].Rows[i]["FieldName"].ToString(), false).Length != 0)
                    {
                        WriteControlText(Pnl_FieldBox.Controls.Find("Cmb_" + ds.Tables[0].Rows[i]["FieldName"].ToString(), false)[0], "Text", Calc(sFormula, MinValue, MaxValue).ToString());
                    }

                }
            }
            #endregion

            #region 抓拍电子车牌 

            // Every NetPort row is read. The filter keeps only enabled ports bound to this
            // weighbridge whose names start with Capture; '*' is a DataTable LIKE wildcard.
            sqlstr = "SELECT * FROM NetPort";
            ds = DatabaseCmd(sqlstr, DatabasePath, false);
            if (ds.Tables.Contains("Error"))
            {
                Logger logger_error = LogManager.GetLogger("Error_Nlog");
                logger_error.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                return;
            }

            dataRows = ds.Tables[0].Select("Binding='" + Weighbridge_Clicked + "' AND Enble='True' AND PortName like 'Capture*'");
            // The snapshot file name contains the plate, which is how PictureMove later finds it
            // in picture_temp.
            string filename = System.DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + FieldTxt[Field.IndexOf("Cmb_car_number")].ToString();
            // The snapshot runs on its own thread, so enabling Save below does not wait for the
            // capture.
            Thread pictureT = new Thread(() => GetPicture(dataRows, ref m_CaptureID, filename, 2));
            pictureT.Start();
            #endregion
            // Save is enabled only after a stable reading has been processed.
            WriteControlText(Btn_Save, "Enabled", "true");
            Logger logger = LogManager.GetLogger("Trace_Nlog");
            logger.Trace("称重并计算数据 车牌：" + FieldTxt[Field.IndexOf("Cmb_car_number")].ToString());
        }

        #region 移动视频文件
        /// <summary>
        /// 移动视频文件
        /// </summary>
        public void VideoMove(string carnum,string SN, bool IsGross)
        {
            // The fixed delay gives recording time to start. The loop then waits until every
            // bound, enabled recording camera has cleared its m_bRecord flag. For example, the
            // index comes from the port name, so "Capture3" maps to index 2.
            Thread.Sleep(2000);
            DataRow[] CaptureDatacamera = CaptureCamera.Select("PortName like 'Capture%' AND Binding='" + Weighbridge_Clicked + "' AND Enble='True' AND IsRecord='True'");
            for(int i= 0;i< CaptureDatacamera.Length;i++)
            {
                int capture_id = Convert.ToInt32(CaptureDatacamera[i]["PortName"].ToString().Replace("Capture", "")) - 1;
                while (m_bRecord[capture_id])
                {
                    Thread.Sleep(500);
                }
            }

            // Temp videos are matched by plate anywhere in the path. The count of files already
            // carrying the serial number offsets the new numbering; for example, with two existing
            // files the first new one is _3.
            string[] filesPath = System.IO.Directory.GetFiles(VideoPath + "Video_temp", "*" + carnum + "*", System.IO.SearchOption.AllDirectories);
            string[] filesPath_ext = System.IO.Directory.GetFiles(VideoPath, "*" + SN + "*", System.IO.SearchOption.AllDirectories);

            for (int i = 0; i < filesPath.Length; i++)
            {
                if (System.IO.File.Exists(filesPath[i]))
                {
                    try
                    {                  
                        string photoptah;
                        if (IsGross)
                        {
                            photoptah = "gross";
                        }
                        else
                        {
                            photoptah = "tare";
                        }
                        // The destination name pairs the serial number with gross or tare and a
                        // running number, and Transcoding receives source and destination as a
                        // two-element array.
                        Transcoding(new string[] { filesPath[i], VideoPath + SN + "_"+ photoptah + "_" + (filesPath_ext.Length + i + 1).ToString() + ".mp4" });
                    }
                    catch (System.Exception e)
                    {
                        // A failure on one file is logged and the loop continues with the rest.
                        Logger logger_error = LogManager.GetLogger("Error_Nlog");
                        logger_error.Error("视频文件转码转移失败|" + e.Message.ToString());
                    }
                }
            }

            // Video upload waits until every file for this serial number has been transcoded.
            if (IsUpLoadVideo)
            {
                this.UpLoadVideo(SN);
            }
        }
        #endregion

        #region 移动图片文件
        /// <summary>
        /// 移动图片文件
        /// </summary>
        public void PictureMove(string carnum, string SN, string OverlayTxt,bool IsGross)
        {
            // Unlike VideoMove, there is no initial delay, and every enabled capture port is
            // waited on, not only those set to record.
            DataRow[] CaptureDatacamera = CaptureCamera.Select("PortName like 'Capture%' AND Binding='" + Weighbridge_Clicked + "' AND Enble='True'");
            for (int i = 0; i < CaptureDatacamera.Length; i++)
            {
                int capture_id = Convert.ToInt32(CaptureDatacamera[i]["PortName"].ToString().Replace("Capture", "")) - 1;
                while (m_bSnapshot[capture_id])
                {
                    Thread.Sleep(500);
                }
            }

            string[] filesPath = System.IO.Directory.GetFiles(PicturePath + "picture_temp", "*" + carnum + "*", System.IO.SearchOption.AllDirectories);
            string[] filesPath_ext = System.IO.Directory.GetFiles(PicturePath, "*" + SN + "*", System.IO.SearchOption.AllDirectories);
            for (int i = 0; i < filesPath.Length; i++)
            {  
                // Only .kd files are processed; they are decoded with Base64ToImage, watermarked
                // and written back in the same encoding.
                if (System.IO.Path.GetExtension(filesPath[i]) == ".kd")
                {
                        Image img_bmp = Base64ToImage(filesPath[i]);
                        //----------------------编辑图片的水印--------
                        Graphics g = Graphics.FromImage(img_bmp);
                        // The watermark is drawn in black at the top-left corner with a 30-point
                        // font.
                        Font ft = new Font("雅黑", 30);
                        g.DrawString(OverlayTxt, ft, Brushes.Black, new PointF(0, 0));
                        g.Dispose();
                        string photoptah;
                        if (IsGross)
                        {
                            photoptah = "gross";
                        }
                        else
                        {
                            photoptah = "tare";
                        }
                        // Plate crops keep a _plate suffix so they stay distinguishable after
                        // renaming.
                        if (filesPath[i].IndexOf("plate") > -1)
                        {
                            ImageToBase64(PicturePath + SN + "_" + photoptah + "_" + (filesPath_ext.Length + i + 1).ToString() + "_plate.kd", img_bmp);
                        }
                        else
                        {
                            ImageToBase64(PicturePath + SN + "_" + photoptah + "_" + (filesPath_ext.Length + i + 1).ToString() + ".kd", img_bmp);
                        }
                         
                        // The temp file is removed only after the renamed copy has been written,
                        // so a failure in ImageToBase64 leaves it in place.
                        System.IO.File.Delete(filesPath[i]);
                        img_bmp.Dispose();
                }
            }

            if (IsUpLoadPicture)
            {
                this.UpLoadPicture(SN);
            }
            // The image upload runs only after every picture for this serial number has been
            // renamed.
            if (DordadorEnble)
            {
                this.DordadorUploadImage(SN, PicturePath);
            }
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Doubles each single quote so the text can sit inside a quoted SQL literal; for
            // example, a'b becomes a''b. Null is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
