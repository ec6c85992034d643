/*
 * Part of the main weighbridge form. It saves the operator's weighing type, weighing mode and
 * manual/auto choice into the SystemSettings table, and builds up to four Weighbridge display
 * controls side by side in Pnl_MainFrame. When one of them is picked, it highlights that
 * weighbridge and copies the first plate entry from that weighbridge's car_number collection into
 * the plate field. OverloadMain reads every SystemSettings row once into form fields, then builds
 * the navigation bar, then the menu strip, then optionally the main frame, in that order. Database
 * failures come back from DatabaseCmd as a table named "Error" rather than as exceptions, and they
 * are logged through the "Error_Nlog" NLog logger.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Weighing;
using Weighbridge;
using System.Data.SQLite;
using System.Linq;
using System.Media;
using System.IO.Ports;
using MeterDataAnalysis;
using System.Drawing.Drawing2D;
using NLog;
using System.ServiceModel;

namespace Weighing
{
    public partial class Main : Form
    {
        /// <summary>
        /// 过磅类型与方式事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Rdo_CheckedChanged(object sender, EventArgs e)
        {
            // One handler serves every weighing-type, weighing-mode and manual/auto radio button,
            // so sender is always cast to RadioButton.
            RadioButton rdo = (RadioButton)sender;
            // CheckedChanged fires both for the button losing its check and for the one gaining
            // it. Returning on the unchecked one means a single click writes exactly one update,
            // for the newly selected button.
            if (!rdo.Checked)
            {
                return;
            }
            string sql = "";
            // The control name picks both the option row and the stored number. For example,
            // Rdo_Sales writes 2 into Weighingtype and Rdo_AutoWighing writes 2 into AutoMode.
            // Names must match the designer names exactly for a row to be updated.
            switch (rdo.Name)
            {
                case "Rdo_Purchase":
                    sql = "UPDATE SystemSettings SET int='1' WHERE Options='Weighingtype'";
                    break;
                case "Rdo_Sales":
                    sql = "UPDATE SystemSettings SET int='2' WHERE Options='Weighingtype'";
                    break;
                case "Rdo_Turnover":
                    sql = "UPDATE SystemSettings SET int='3' WHERE Options='Weighingtype'";
                    break;
                case "Rdo_Other":
                    sql = "UPDATE SystemSettings SET int='4' WHERE Options='Weighingtype'";
                    break;
                case "Rdo_StandardWeighing":
                    sql = "UPDATE SystemSettings SET int='1' WHERE Options='Weighingmode'";
                    break;
                case "Rdo_OneTimeWeighing":
                    sql = "UPDATE SystemSettings SET int='2' WHERE Options='Weighingmode'";
                    break;
                case "Rdo_OverloadRecheck":
                    sql = "UPDATE SystemSettings SET int='3' WHERE Options='Weighingmode'";
                    break;
                case "Rdo_ManualWighing":
                    sql = "UPDATE SystemSettings SET int='1' WHERE Options='AutoMode'";
                    break;
                case "Rdo_AutoWighing":
                    sql = "UPDATE SystemSettings SET int='2' WHERE Options='AutoMode'";
                    break;
            }
            // A failed statement is reported through an "Error" table in the returned DataSet
            // instead of a thrown exception, so the result must be checked here.
            DataSet ds = DatabaseCmd(sql, DatabasePath, false);
            if (ds.Tables.Contains("Error"))
            {
                NLog.Logger NlogError = NLog.LogManager.GetLogger("Error_Nlog");
                // The first three columns of the first error row are joined with no separator into
                // a single log message.
                NlogError.Error(ds.Tables["Error"].Rows[0][0].ToString()+ ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
            }
        }
        /// <summary>
        /// WeighbridgeInformation[0] selects which weighbridge ("1" to "4") to build, and any other
        /// value does nothing. WeighbridgeInformation[1] is parsed as Int16 and used as the number
        /// of slots the panel width is divided into.
        /// </summary>
        public void LoadWeighbridge(Size PanelSize, bool[] DeviceConfiguration, string[] WeighbridgeInformation)
        {
            // Status captions are translated once, in a fixed order: in transit, stable, no
            // signal, set zero. They are handed to the control as LabelText, so that order must be
            // kept.
            string[] LabelText = new string[4];
            LabelText[0] = Translation("InTransit", LanguageCode);
            LabelText[1] = Translation("Stable", LanguageCode);
            LabelText[2] = Translation("NoSignal", LanguageCode);
            LabelText[3] = Translation("SetZero", LanguageCode);
            // Displayposition ends up as the slot index for the new control. It counts the
            // Weighbridge controls already in the panel, minus one for the same-named control that
            // is being replaced.
            int Displayposition = 0;
            switch (WeighbridgeInformation[0])
            {
                case "1":
                    // A previous control with the same name is removed and disposed through
                    // Invoke, so that work runs on the UI thread. The matching decrement stops the
                    // replaced control from taking up a slot of its own.
                    foreach (Control control in Pnl_MainFrame.Controls)
                    {
                        if (control is Weighbridge.Weighbridge)
                        {
                            Displayposition++;
                        }
                        if (control.Name == "Weighbridge1")
                        {
                            Invoke(new Action(() =>
                            {
                                Controls.Remove(control);
                                control.Dispose();
                            }));
                            Displayposition--;
                        }
                    }
                    // Weighbridge 1 gets the frame width divided by the slot count. The other
                    // three cases below give their control the whole MainFrame size.
                    Weighbridge1 = new Weighbridge.Weighbridge
                    {
                        Name = "Weighbridge1",
                        Size = new Size(MainFrame.Size.Width / Convert.ToInt16(WeighbridgeInformation[1]), MainFrame.Size.Height),
                        PanelSize = MainFrame.Size,
                        WeighbridgeInformation = WeighbridgeInformation,
                        DeviceConfiguration = DeviceConfiguration,
                        BackColor = Color.Transparent,
                        LabelText = LabelText
                    };
                    // The slot width is 1191/1632 of the panel width, split across the slots,
                    // using integer arithmetic evaluated left to right. With a 1632-pixel panel
                    // and "2" slots: 1632*1191/1632 = 1191, then /2 = 595, so slot 1 starts at x =
                    // 595.
                    Weighbridge1.Location = new Point(PanelSize.Width * 1191 / 1632 / Convert.ToInt16(WeighbridgeInformation[1]) * Displayposition, 0);
                    // The new instance is subscribed once. The old instance was disposed above, so
                    // selections are never handled twice.
                    Weighbridge1.Btn_DataClick += Weighbridge_Btn_DataClick;
                    Pnl_MainFrame.Controls.Add(Weighbridge1);
                    // Only weighbridge 1 is brought to the front of the z-order.
                    Weighbridge1.BringToFront();
                    break;
                case "2":
                    foreach (Control control in Pnl_MainFrame.Controls)
                    {
                        if (control is Weighbridge.Weighbridge)
                        {
                            Displayposition++;
                        }
                        if (control.Name == "Weighbridge2")
                        {
                            Invoke(new Action(() =>
                            {
                                Controls.Remove(control);
                                control.Dispose();
                            }));
                            Displayposition--;
                        }
                    }
                    Weighbridge2 = new Weighbridge.Weighbridge
                    {
                        Name = "Weighbridge2",
                        Size = MainFrame.Size,
                        PanelSize = MainFrame.Size,
                        WeighbridgeInformation = WeighbridgeInformation,
                        DeviceConfiguration = DeviceConfiguration,
                        BackColor = Color.Transparent,
                        LabelText = LabelText
                    };
                    // Same slot calculation as weighbridge 1. Weighbridges 2 to 4 are placed by
                    // the count of controls already present, not by their own number.
                    Weighbridge2.Location = new Point(PanelSize.Width * 1191 / 1632 / Convert.ToInt16(WeighbridgeInformation[1]) * Displayposition, 0);
                    Weighbridge2.Btn_DataClick += Weighbridge_Btn_DataClick;
                    Pnl_MainFrame.Controls.Add(Weighbridge2);
                    break;
                case "3":
                    foreach (Control control in Pnl_MainFrame.Controls)
                    {
                        if (control is Weighbridge.Weighbridge)
                        {
                            Displayposition++;
                        }
                        if (control.Name == "Weighbridge3")
                        {
                            Invoke(new Action(() =>
                            {
                                Controls.Remove(control);
                                control.Dispose();
                            }));
                            Displayposition--;
                        }
                    }
                    Weighbridge3 = new Weighbridge.Weighbridge
                    {
                        Name = "Weighbridge3",
                        Size = MainFrame.Size,
                        PanelSize = MainFrame.Size,
                        WeighbridgeInformation = WeighbridgeInformation,
                        DeviceConfiguration = DeviceConfiguration,
                        Location = new Point(0, 0),
                        BackColor = Color.Transparent,
                        LabelText = LabelText
                    };
                    // This placement replaces the Location given in the initializer above.
                    Weighbridge3.Location = new Point(PanelSize.Width * 1191 / 1632 / Convert.ToInt16(WeighbridgeInformation[1]) * Displayposition, 0);
                    Weighbridge3.Btn_DataClick += Weighbridge_Btn_DataClick;
                    Pnl_MainFrame.Controls.Add(Weighbridge3);
                    break;
                case "4":
                    foreach (Control control in Pnl_MainFrame.Controls)
                    {
                        if (control is Weighbridge.Weighbridge)
                        {
                            Displayposition++;
                        }
                        if (control.Name == "Weighbridge4")
                        {
                            Invoke(new Action(() =>
                            {
                                Controls.Remove(control);
                                control.Dispose();
                            }));
                            Displayposition--;
                        }
                    }
                    Weighbridge4 = new Weighbridge.Weighbridge
                    {
                        Name = "Weighbridge4",
                        Size = MainFrame.Size,
                        PanelSize = MainFrame.Size,
                        WeighbridgeInformation = WeighbridgeInformation,
                        DeviceConfiguration = DeviceConfiguration,
                        BackColor = Color.Transparent,
                        LabelText = LabelText
                    };
                    Weighbridge4.Location = new Point(PanelSize.Width * 1191 / 1632 / Convert.ToInt16(WeighbridgeInformation[1]) * Displayposition, 0);
                    Weighbridge4.Btn_DataClick += Weighbridge_Btn_DataClick;
                    Pnl_MainFrame.Controls.Add(Weighbridge4);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 称台选中事件
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件</param>
        private void Weighbridge_Btn_DataClick(object sender, EventArgs e)
        {
            // sender is the Btn_Data button inside a Weighbridge control. Its Parent's name
            // (Weighbridge1 to Weighbridge4) identifies which weighbridge was picked, so the
            // button must sit directly in that control.
            Button btn = (Button)sender;
            NLog.Logger NlogTrace = NLog.LogManager.GetLogger("Trace_Nlog");
            switch (btn.Parent.Name)
            {
                case "Weighbridge1":
                    NlogTrace.Trace("1称台被选中");
                    // The selected weighbridge number, 1 to 4, is kept in Weighbridge_Clicked for
                    // the rest of the form.
                    Weighbridge_Clicked = 1;
                    if (Weighbridge1 != null)
                    {
                        // The selected button turns black and every other existing one goes back
                        // to navy (5, 42, 106). The null checks cover weighbridges that were never
                        // loaded.
                        Weighbridge1.Btn_Data.BackColor = Color.Black;
                    }
                    if (Weighbridge2 != null)
                    {
                        Weighbridge2.Btn_Data.BackColor = Color.FromArgb(5, 42, 106);
                    }
                    if (Weighbridge3 != null)
                    {
                        Weighbridge3.Btn_Data.BackColor = Color.FromArgb(5, 42, 106);
                    }
                    if (Weighbridge4 != null)
                    {
                        Weighbridge4.Btn_Data.BackColor = Color.FromArgb(5, 42, 106);
                    }
                    // Find with false searches only the direct children of Pnl_FieldBox. The plate
                    // field may not be configured, in which case nothing is filled.
                    if (Pnl_FieldBox.Controls.Find("Cmb_car_number", false).Length != 0)
                    {
                        if (car_number1.Count > 0)
                        {
                            // Peek reads the first entry without removing it, so selecting again
                            // shows the same plate. Element 0 of that string array is the text
                            // placed into the field.
                            string[] result = car_number1.Peek();
                            Control TxT= Pnl_FieldBox.Controls.Find("Cmb_car_number", false)[0];
                            // The field is written through Invoke when this runs off the UI
                            // thread, and directly otherwise.
                            if (TxT.InvokeRequired)
                            {
                                Action<string> actionDelegate = (x) => { TxT.Text = x; };
                                TxT.Invoke(actionDelegate, result[0]);
                            }
                            else
                            {
                                TxT.Text = result[0];
                            }
                        }
                    }
                    break;
                case "Weighbridge2":
                    NlogTrace.Trace("2称台被选中");
                    // Same steps as weighbridge 1, but highlighting weighbridge 2 and reading
                    // car_number2.
                    Weighbridge_Clicked = 2;
                    if (Weighbridge1 != null)
                    {
                        Weighbridge1.Btn_Data.BackColor = Color.FromArgb(5, 42, 106);
                    }
                    if (Weighbridge2 != null)
                    {
                        Weighbridge2.Btn_Data.BackColor = Color.Black;
                    }
                    if (Weighbridge3 != null)
                    {
                        Weighbridge3.Btn_Data.BackColor = Color.FromArgb(5, 42, 106);
                    }
                    if (Weighbridge4 != null)
                    {
                        Weighbridge4.Btn_Data.BackColor = Color.FromArgb(5, 42, 106);
                    }
                    if (Pnl_FieldBox.Controls.Find("Cmb_car_number", false).Length != 0)
                    {
                        if (car_number2.Count > 0)
                        {
                            string[] result = car_number2.Peek();
                            Control TxT = Pnl_FieldBox.Controls.Find("Cmb_car_number", false)[0];
                            if (TxT.InvokeRequired)
                            {
                                Action<string> actionDelegate = (x) => { TxT.Text = x; };
                                TxT.Invoke(actionDelegate, result[0]);
                            }
                            else
                            {
                                TxT.Text = result[0];
                            }
                        }
                    }
                    break;
                case "Weighbridge3":
                    NlogTrace.Trace("3称台被选中");
                    // Same steps, for weighbridge 3 and car_number3.
                    Weighbridge_Clicked = 3;
                    if (Weighbridge1 != null)
                    {
                        Weighbridge1.Btn_Data.BackColor = Color.FromArgb(5, 42, 106);
                    }
                    if (Weighbridge2 != null)
                    {
                        Weighbridge2.Btn_Data.BackColor = Color.FromArgb(5, 42, 106);
                    }
                    if (Weighbridge3 != null)
                    {
                        Weighbridge3.Btn_Data.BackColor = Color.Black;
                    }
                    if (Weighbridge4 != null)
                    {
                        Weighbridge4.Btn_Data.BackColor = Color.FromArgb(5, 42, 106);
                    }
                    if (Pnl_FieldBox.Controls.Find("Cmb_car_number", false).Length != 0)
                    {
                        if (car_number3.Count > 0)
                        {
                            string[] result = car_number3.Peek();
                            Control TxT = Pnl_FieldBox.Controls.Find("Cmb_car_number", false)[0];
                            if (TxT.InvokeRequired)
                            {
                                Action<string> actionDelegate = (x) => { TxT.Text = x; };
                                TxT.Invoke(actionDelegate, result[0]);
                            }
                            else
                            {
                                TxT.Text = result[0];
                            }
                        }
                    }
                    break;
                case "Weighbridge4":
                    NlogTrace.Trace("4称台被选中");
                    // Same steps, for weighbridge 4 and car_number4.
                    Weighbridge_Clicked = 4;
                    if (Weighbridge1 != null)
                    {
                        Weighbridge1.Btn_Data.BackColor = Color.FromArgb(5, 42, 106);
                    }
                    if (Weighbridge2 != null)
                    {
                        Weighbridge2.Btn_Data.BackColor = Color.FromArgb(5, 42, 106);
                    }
                    if (Weighbridge3 != null)
                    {
                        Weighbridge3.Btn_Data.BackColor = Color.FromArgb(5, 42, 106);
                    }
                    if (Weighbridge4 != null)
                    {
                        Weighbridge4.Btn_Data.BackColor = Color.Black;
                    }
                    if (Pnl_FieldBox.Controls.Find("Cmb_car_number", false).Length != 0)
                    {
                        if (car_number4.Count > 0)
                        {
                            string[] result = car_number4.Peek();
                            Control TxT = Pnl_FieldBox.Controls.Find("Cmb_car_number", false)[0];
                            if (TxT.InvokeRequired)
                            {
                                Action<string> actionDelegate = (x) => { TxT.Text = x; };
                                TxT.Invoke(actionDelegate, result[0]);
                            }
                            else
                            {
                                TxT.Text = result[0];
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 地磅主界面重新加载
        /// </summary>
        /// <param name="Width">宽</param>
        /// <param name="Height">高</param>
        /// <param name="loadMain">是否加载主框架</param>
        public void OverloadMain(int Width, int Height, bool loadMain)
        {
            // The form is resized before anything is read, because the navigation bar, menu strip
            // and main frame below are all laid out from this.Size.
            this.Size = new Size(Width, Height);
            var SqlString = "SELECT * FROM SystemSettings";
            // All settings come from one query. Each option is then picked from the in-memory
            // table by its Options key. Every Select below expects a matching row; a missing key
            // makes the [0] index throw.
            var Dataset = DatabaseCmd(SqlString, DatabasePath, false);
            if (Dataset.Tables.Contains("Error"))
            {
                NLog.Logger NlogError = NLog.LogManager.GetLogger("Error_Nlog");
                NlogError.Error(Dataset.Tables["Error"].Rows[0][0].ToString()+ Dataset.Tables["Error"].Rows[0][1].ToString() + Dataset.Tables["Error"].Rows[0][2].ToString());
            }
            else
            {
                DataRow[] DataRow;

                DataRow = Dataset.Tables[0].Select("Options='OverlayTxt'");
                // Looking the row up again by IndexOf returns the same row that Select found. The
                // "string" column is split on '|', so "A|B" gives two overlay entries.
                string overlay = Dataset.Tables[0].Rows[Dataset.Tables[0].Rows.IndexOf(DataRow[0])]["string"].ToString();
                Overlayarray = overlay.Split('|');


               DataRow = Dataset.Tables[0].Select("Options='SpeakEnble'");
                 // The bool value is converted from its text form, so the stored value must read
                 // True or False (any case); other text throws FormatException.
                 SpeakEnble = Convert.ToBoolean(Dataset.Tables[0].Rows[Dataset.Tables[0].Rows.IndexOf(DataRow[0])]["bool"].ToString());


                 DataRow = Dataset.Tables[0].Select("Options='SpeakStr1'");
                // SpeakStr must already hold at least five elements; these five rows fill indexes
                // 0 to 4.
                SpeakStr[0] = Dataset.Tables[0].Rows[Dataset.Tables[0].Rows.IndexOf(DataRow[0])]["string"].ToString();

                
                 DataRow = Dataset.Tables[0].Select("Options='SpeakStr2'");
                SpeakStr[1] = Dataset.Tables[0].Rows[Dataset.Tables[0].Rows.IndexOf(DataRow[0])]["string"].ToString();

                 DataRow = Dataset.Tables[0].Select("Options='SpeakStr3'");
                SpeakStr[2] = Dataset.Tables[0].Rows[Dataset.Tables[0].Rows.IndexOf(DataRow[0])]["string"].ToString();


                 DataRow = Dataset.Tables[0].Select("Options='SpeakStr4'");
                SpeakStr[3] = Dataset.Tables[0].Rows[Dataset.Tables[0].Rows.IndexOf(DataRow[0])]["string"].ToString();

                 DataRow = Dataset.Tables[0].Select("Options='SpeakStr5'");
                SpeakStr[4] = Dataset.Tables[0].Rows[Dataset.Tables[0].Rows.IndexOf(DataRow[0])]["string"].ToString();


                stationname = Dataset.Tables[0].Select("Options='stationname'")[0]["string"].ToString();
                stationid = Dataset.Tables[0].Select("Options='stationid'")[0]["string"].ToString();
                StationSite = Dataset.Tables[0].Select("Options='StationSite'")[0]["string"].ToString();
                LaneNum = Dataset.Tables[0].Select("Options='LaneNum'")[0]["string"].ToString();
                DordadorURL= Dataset.Tables[0].Select("Options='DordadorURL'")[0]["string"].ToString();
                DordadorStationid = Dataset.Tables[0].Select("Options='DordadorStationid'")[0]["string"].ToString();
                DordadorUserName= Dataset.Tables[0].Select("Options='DordadorUserName'")[0]["string"].ToString();
                DordadorPasswords= Dataset.Tables[0].Select("Options='DordadorPassword'")[0]["string"].ToString();
                IsUpLoadData= Convert.ToBoolean(Dataset.Tables[0].Select("Options='UpLoadData'")[0]["bool"]);
                IsUpLoadPicture= Convert.ToBoolean(Dataset.Tables[0].Select("Options='UploadPicture'")[0]["bool"]);
                IsUpLoadVideo= Convert.ToBoolean(Dataset.Tables[0].Select("Options='UploadVideo'")[0]["bool"]);
                DordadorEnble= Convert.ToBoolean(Dataset.Tables[0].Select("Options='DordadorEnble'")[0]["bool"]);
                // Forward slashes are turned into backslashes, so "D:/Pic" becomes "D:\Pic". The
                // same is done for the video and logo paths.
                PicturePath = Dataset.Tables[0].Select("Options='PicturePath'")[0]["string"].ToString().Replace("/","\\");
                VideoPath = Dataset.Tables[0].Select("Options='VideoPath'")[0]["string"].ToString().Replace("/", "\\");
                CorporateLogoPath = Dataset.Tables[0].Select("Options='CorporateLogoPath'")[0]["string"].ToString().Replace("/", "\\");

                // The stored condition is rewritten into an expression: commas become && and
                // back-to-back groups ")(" become ")||(". For example, "(a,b)(c)" becomes
                // "(a&&b)||(c)".
                GoUpcondition= Dataset.Tables[0].Select("Options='GoUpcondition'")[0]["string"].ToString().Replace(",", "&&").Replace(")(", ")||(");
                GoDowncondition = Dataset.Tables[0].Select("Options='GoDowncondition'")[0]["string"].ToString().Replace(",", "&&").Replace(")(", ")||(");
                // Each weighbridge's start condition of entrance A (_1) and B (_2), an expression over
                // the ProcessStatus keys, such as "(car_numberRecognition1)&&(GoUp)".
                StartCondition1_1 = Dataset.Tables[0].Select("Options='StartCondition1_1'")[0]["string"].ToString();
                // Unlike the up and down conditions, the start conditions are stored without any
                // rewriting, so they must already be written in operator form.
                StartCondition1_2 = Dataset.Tables[0].Select("Options='StartCondition1_2'")[0]["string"].ToString();
                StartCondition2_1 = Dataset.Tables[0].Select("Options='StartCondition2_1'")[0]["string"].ToString();
                StartCondition2_2 = Dataset.Tables[0].Select("Options='StartCondition2_2'")[0]["string"].ToString();
                StartCondition3_1 = Dataset.Tables[0].Select("Options='StartCondition3_1'")[0]["string"].ToString();
                StartCondition3_2 = Dataset.Tables[0].Select("Options='StartCondition3_2'")[0]["string"].ToString();
                StartCondition4_1 = Dataset.Tables[0].Select("Options='StartCondition4_1'")[0]["string"].ToString();
                StartCondition4_2 = Dataset.Tables[0].Select("Options='StartCondition4_2'")[0]["string"].ToString();

                LEDScreen = Convert.ToBoolean(Dataset.Tables[0].Select("Options='LEDScreen'")[0]["bool"]);
                // The LED program number is read from the "int" column, not the "string" column.
                LEDProgramID = Convert.ToInt32(Dataset.Tables[0].Select("Options='LEDProgramID'")[0]["int"]);


                // Each enabled flag adds its item in a fixed order, and that order is the order
                // passed to LoadNavigationBar. Disabled options are simply left out.
                List<string> MenuList = new List<string>();
                DataRow = Dataset.Tables[0].Select("Options='WeighingManagement'");
                if (Convert.ToBoolean(DataRow[0]["bool"]))
                {
                    MenuList.Add("WeighingManagement");
                }
                DataRow = Dataset.Tables[0].Select("Options='QueryStatistics'");
                if (Convert.ToBoolean(DataRow[0]["bool"]))
                {
                    MenuList.Add("QueryStatistics");
                }
                DataRow = Dataset.Tables[0].Select("Options='SystemConfiguration'");
                if (Convert.ToBoolean(DataRow[0]["bool"]))
                {
                    MenuList.Add("SystemConfiguration");
                }
                DataRow = Dataset.Tables[0].Select("Options='InterfaceConfiguration'");
                if (Convert.ToBoolean(DataRow[0]["bool"]))
                {
                    MenuList.Add("InterfaceConfiguration");
                }
                DataRow = Dataset.Tables[0].Select("Options='PoundListDesign'");
                if (Convert.ToBoolean(DataRow[0]["bool"]))
                {
                    MenuList.Add("PoundListDesign");
                }
                DataRow = Dataset.Tables[0].Select("Options='NetworkingSettings'");
                if (Convert.ToBoolean(DataRow[0]["bool"]))
                {
                    MenuList.Add("NetworkingSettings");
                }
                DataRow = Dataset.Tables[0].Select("Options='DataUpload'");
                if (Convert.ToBoolean(DataRow[0]["bool"]))
                {
                    MenuList.Add("DataUpload");
                }
                DataRow = Dataset.Tables[0].Select("Options='systemLog'");
                if (Convert.ToBoolean(DataRow[0]["bool"]))
                {
                    MenuList.Add("systemLog");
                }
                DataRow = Dataset.Tables[0].Select("Options='PresetInformation'");
                if (Convert.ToBoolean(DataRow[0]["bool"]))
                {
                    MenuList.Add("PresetInformation");
                }
                DataRow = Dataset.Tables[0].Select("Options='SwitchingUsers'");
                if (Convert.ToBoolean(DataRow[0]["bool"]))
                {
                    MenuList.Add("SwitchingUsers");
                }
                DataRow = Dataset.Tables[0].Select("Options='HelpMenu'");
                if (Convert.ToBoolean(DataRow[0]["bool"]))
                {
                    MenuList.Add("HelpMenu");
                }


                string[] MenuNameArray = MenuList.ToArray();

                Size size = this.Size;
                // The navigation bar is built before the menu strip, because the menu strip's
                // position is read from NavigationBar below.
                LoadNavigationBar(MenuNameArray, size);

                 // A fresh list is used for the second group of options, which feeds the menu
                 // strip instead of the navigation bar.
                 MenuList = new List<string>();
                DataRow = Dataset.Tables[0].Select("Options='SystemOperation'");
                if (Convert.ToBoolean(DataRow[0]["bool"]))
                {
                    MenuList.Add("SystemOperation");
                }
                DataRow = Dataset.Tables[0].Select("Options='SystemMaintenance'");
                if (Convert.ToBoolean(DataRow[0]["bool"]))
                {
                    MenuList.Add("SystemMaintenance");
                }
                DataRow = Dataset.Tables[0].Select("Options='DataMaintenance'");
                if (Convert.ToBoolean(DataRow[0]["bool"]))
                {
                    MenuList.Add("DataMaintenance");
                }
                DataRow = Dataset.Tables[0].Select("Options='OrderManagement'");
                if (Convert.ToBoolean(DataRow[0]["bool"]))
                {
                    MenuList.Add("OrderManagement");
                }
                DataRow = Dataset.Tables[0].Select("Options='BookingManagement'");
                if (Convert.ToBoolean(DataRow[0]["bool"]))
                {
                    MenuList.Add("BookingManagement");
                }
                DataRow = Dataset.Tables[0].Select("Options='AdditionalTools'");
                if (Convert.ToBoolean(DataRow[0]["bool"]))
                {
                    MenuList.Add("AdditionalTools");
                }

                MenuNameArray = MenuList.ToArray();

                size = this.Size;
                // NavigationBar must exist by this point. Its LeftMenuDispaly flag decides where
                // both the menu strip and the main frame are placed.
                bool Menuposition = this.NavigationBar.LeftMenuDispaly;

                LoadMenuStrip(MenuNameArray, size, Menuposition);
                // With loadMain false, only settings, navigation bar and menu strip are refreshed,
                // and the main frame is left as it is.
                if (loadMain)
                {
                    LoadMainFrame(size, Menuposition);

                }


            }
        }

        /// <summary>
        /// 加载关闭按钮
        /// </summary>
        public void LoadPic_Close()
        {
            // Size and position scale from a 1920x1080 layout. At 1920x1080 the button is 36x54 at
            // (1865, 13). At 1280x720 the integer division gives 24x36 at (1243, 8). The image
            // path is relative to the working directory.
            Pic_Close = new PictureBox
            {
                Size = new Size(Size.Width * 36 / 1920, this.Height * 54 / 1080),
                Location = new Point(Size.Width * 1865 / 1920, this.Height * 13 / 1080),
                BackColor = Color.Transparent,
                ImageLocation = @"..\..\ICO\Close.png",
                SizeMode = PictureBoxSizeMode.StretchImage
            };
            Pic_Close.Click += Pic_Close_Click;
            Pic_Close.MouseEnter += Pic_Close_MouseEnter;
            Pic_Close.MouseLeave += Pic_Close_MouseLeave;
            this.Controls.Add(Pic_Close);
        }

        private void Pic_Close_Click(object sender, EventArgs e)
        {
            // Environment.Exit ends the process at once with exit code 0.
            Environment.Exit(0);
        }

        private void Pic_Close_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pic = (PictureBox)sender;
            // Hovering shifts the picture 3 pixels up and left and grows it by 3. MouseLeave
            // reverses exactly these amounts, so the two handlers must stay paired or the button
            // will drift.
            pic.Location = new Point(pic.Location.X - 3, pic.Location.Y - 3);
            pic.Size = new Size(pic.Size.Width + 3, pic.Size.Height + 3);
        }
        private void Pic_Close_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pic = (PictureBox)sender;
            pic.Location = new Point(pic.Location.X + 3, pic.Location.Y + 3);
            pic.Size = new Size(pic.Size.Width - 3, pic.Size.Height - 3);
        }
    }
}
