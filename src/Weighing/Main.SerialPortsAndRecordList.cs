/*
 * Sets up the serial links and services the record grid's controls. Sp_Open looks up one CommPort
 * table row per port, applies its line settings and opens the port. Sp_DataReceived reads each
 * burst of bytes, echoes it to an open CommPort form and routes it by the port that sent it. Meter
 * ports 1–4 become gross weights in WeighbridgeN.InstrumentSignal. Modbus RTU replies from the IO
 * module update the PlcSignalN collections and ProcessStatusN flags, picked through the IOaddress
 * array that Sp_Open filled. Axle frames that pass their checksum are added to Axletemp. The other
 * handlers open picture, report and export views, page the grid through Dataview on background
 * threads, and build the grid's right-click menu.
 */
using IOmodule;
using NLog;
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using MeterDataAnalysis;
using System.Collections.ObjectModel;
using System.Threading;

namespace Weighing
{
    public partial class Main : Form
    {
        /// <summary>
        /// 打开串口
        /// </summary>
        /// <param name="sp"></param>
        private void Sp_Open(SerialPort sp)
        {
            // The whole CommPort table is read on every call, and the branch for the given port
            // then picks its own row from it. A table named Error in the result marks a failed
            // query. In that case the first row's three cells are joined into one log line and the
            // port is neither configured nor opened.
            DataSet ds = DatabaseCmd("SELECT * FROM CommPort", DatabasePath, false);
            if (ds.Tables.Contains("Error")) { Logger logger = LogManager.GetLogger("Error_Nlog"); logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString()); }
            else
            {
                Logger logger = LogManager.GetLogger("Trace_Nlog");
                // Each branch is a separate if, matched by comparing sp with one of the six port
                // fields. The row names are: 1# for sp1 through 4# for sp4, io1 for sp_io and
                // AxleIdentification for sp_Axle. If sp matches none of them, no setting is
                // changed, but Open is still tried below with whatever the port already holds.
                if (sp.Equals(sp1))
                {
                    var DataRow = ds.Tables[0].Select("PortName='1#'");
                    // With no matching row, or with Enble false, the method returns before Open,
                    // so that port stays closed.
                    if (DataRow.Length < 1) return;
                    // Convert.ToBoolean accepts only True or False in any letter case; any other
                    // text throws FormatException here, which is outside the try around Open.
                    if (!Convert.ToBoolean(DataRow[0]["Enble"].ToString())) return;
                    sp.PortName = DataRow[0]["ComName"].ToString();
                    sp.BaudRate = Convert.ToInt32(DataRow[0]["ComBaudrate"].ToString());
                    sp.DataBits = Convert.ToInt32(DataRow[0]["ComDatabits"].ToString());
                    // Parity and StopBits are stored as the integer values of the .NET enums. For
                    // Parity, 0 is None, 1 Odd, 2 Even, 3 Mark and 4 Space. For StopBits, 1 is
                    // One, 2 Two and 3 OnePointFive. SerialPort rejects StopBits.None with
                    // ArgumentOutOfRangeException.
                    sp.Parity = (Parity)Convert.ToInt32(DataRow[0]["ComParity"].ToString());
                    sp.StopBits = (StopBits)Convert.ToInt32(DataRow[0]["ComStopbits"].ToString());
                    // The eight settings go to the analysis routine in this fixed order: frame,
                    // start, end, decimal, Model, dataorder, datastart, datalength;
                    // dataprocessing reads them by position.
                    sp1_DataParam = new string[] { DataRow[0]["frame"].ToString(), DataRow[0]["start"].ToString(), DataRow[0]["end"].ToString(), DataRow[0]["decimal"].ToString(), DataRow[0]["Model"].ToString(), DataRow[0]["dataorder"].ToString(), DataRow[0]["datastart"].ToString(), DataRow[0]["datalength"].ToString() };
                    // The trace line is written once the settings are applied, before Open is
                    // tried, so it appears even if opening then fails.
                    logger.Trace("仪表1串口打开");
                }
                if (sp.Equals(sp2))
                {
                    // Same steps as meter 1, reading the 2# row and storing the parse settings in
                    // sp2_DataParam for Sp_DataReceived.
                    var DataRow = ds.Tables[0].Select("PortName='2#'");
                    if (DataRow.Length < 1) return;
                    if (!Convert.ToBoolean(DataRow[0]["Enble"].ToString())) return;
                    sp.PortName = DataRow[0]["ComName"].ToString();
                    sp.BaudRate = Convert.ToInt32(DataRow[0]["ComBaudrate"].ToString());
                    sp.DataBits = Convert.ToInt32(DataRow[0]["ComDatabits"].ToString());
                    sp.Parity = (Parity)Convert.ToInt32(DataRow[0]["ComParity"].ToString());
                    sp.StopBits = (StopBits)Convert.ToInt32(DataRow[0]["ComStopbits"].ToString());
                    sp2_DataParam = new string[] { DataRow[0]["frame"].ToString(), DataRow[0]["start"].ToString(), DataRow[0]["end"].ToString(), DataRow[0]["decimal"].ToString(), DataRow[0]["Model"].ToString(), DataRow[0]["dataorder"].ToString(), DataRow[0]["datastart"].ToString(), DataRow[0]["datalength"].ToString() };
                    logger.Trace("仪表2串口打开");
                }
                if (sp.Equals(sp3))
                {
                    // Same steps as meter 1, reading the 3# row into sp3_DataParam.
                    var DataRow = ds.Tables[0].Select("PortName='3#'");
                    if (DataRow.Length < 1) return;
                    if (!Convert.ToBoolean(DataRow[0]["Enble"].ToString())) return;
                    sp.PortName = DataRow[0]["ComName"].ToString();
                    sp.BaudRate = Convert.ToInt32(DataRow[0]["ComBaudrate"].ToString());
                    sp.DataBits = Convert.ToInt32(DataRow[0]["ComDatabits"].ToString());
                    sp.Parity = (Parity)Convert.ToInt32(DataRow[0]["ComParity"].ToString());
                    sp.StopBits = (StopBits)Convert.ToInt32(DataRow[0]["ComStopbits"].ToString());
                    sp3_DataParam = new string[] { DataRow[0]["frame"].ToString(), DataRow[0]["start"].ToString(), DataRow[0]["end"].ToString(), DataRow[0]["decimal"].ToString(), DataRow[0]["Model"].ToString(), DataRow[0]["dataorder"].ToString(), DataRow[0]["datastart"].ToString(), DataRow[0]["datalength"].ToString() };
                    logger.Trace("仪表3串口打开");
                }
                if (sp.Equals(sp4))
                {
                    // Same steps as meter 1, reading the 4# row into sp4_DataParam.
                    var DataRow = ds.Tables[0].Select("PortName='4#'");
                    if (DataRow.Length < 1) return;
                    if (!Convert.ToBoolean(DataRow[0]["Enble"].ToString())) return;
                    sp.PortName = DataRow[0]["ComName"].ToString();
                    sp.BaudRate = Convert.ToInt32(DataRow[0]["ComBaudrate"].ToString());
                    sp.DataBits = Convert.ToInt32(DataRow[0]["ComDatabits"].ToString());
                    sp.Parity = (Parity)Convert.ToInt32(DataRow[0]["ComParity"].ToString());
                    sp.StopBits = (StopBits)Convert.ToInt32(DataRow[0]["ComStopbits"].ToString());
                    sp4_DataParam = new string[] { DataRow[0]["frame"].ToString(), DataRow[0]["start"].ToString(), DataRow[0]["end"].ToString(), DataRow[0]["decimal"].ToString(), DataRow[0]["Model"].ToString(), DataRow[0]["dataorder"].ToString(), DataRow[0]["datastart"].ToString(), DataRow[0]["datalength"].ToString() };
                    logger.Trace("仪表4串口打开");
                }
                if (sp.Equals(sp_io))
                {
                    var DataRow = ds.Tables[0].Select("PortName='io1'");
                    if (DataRow.Length < 1) return;
                    if (!Convert.ToBoolean(DataRow[0]["Enble"].ToString())) return;
                    sp.PortName = DataRow[0]["ComName"].ToString();
                    sp.BaudRate = Convert.ToInt32(DataRow[0]["ComBaudrate"].ToString());
                    sp.DataBits = Convert.ToInt32(DataRow[0]["ComDatabits"].ToString());
                    sp.Parity = (Parity)Convert.ToInt32(DataRow[0]["ComParity"].ToString());
                    sp.StopBits = (StopBits)Convert.ToInt32(DataRow[0]["ComStopbits"].ToString());
                    // The four module addresses are kept in order. Sp_DataReceived compares a
                    // reply's address with IOaddress[0..3] to decide whether it belongs to
                    // weighbridge 1, 2, 3 or 4. Each value must be an integer string or
                    // Convert.ToInt32 throws.
                    IOaddress[0] = Convert.ToInt32(DataRow[0]["IOaddress1"].ToString());
                    IOaddress[1] = Convert.ToInt32(DataRow[0]["IOaddress2"].ToString());
                    IOaddress[2] = Convert.ToInt32(DataRow[0]["IOaddress3"].ToString());
                    IOaddress[3] = Convert.ToInt32(DataRow[0]["IOaddress4"].ToString());
                    logger.Trace("IO控制模块串口打开");
                }
                if (sp.Equals(sp_Axle))
                {
                    var DataRow = ds.Tables[0].Select("PortName='AxleIdentification'");
                    if (DataRow.Length < 1) return;
                    // AxleEnble is stored before the enable check, unlike the other branches. A
                    // disabled axle port therefore still records false, and the rest of the class
                    // can see that state.
                    AxleEnble = Convert.ToBoolean(DataRow[0]["Enble"].ToString());
                    if (!Convert.ToBoolean(DataRow[0]["Enble"].ToString())) return;
                    sp.PortName = DataRow[0]["ComName"].ToString();
                    sp.BaudRate = Convert.ToInt32(DataRow[0]["ComBaudrate"].ToString());
                    sp.DataBits = Convert.ToInt32(DataRow[0]["ComDatabits"].ToString());
                    sp.Parity = (Parity)Convert.ToInt32(DataRow[0]["ComParity"].ToString());
                    sp.StopBits = (StopBits)Convert.ToInt32(DataRow[0]["ComStopbits"].ToString());
                    logger.Trace("轮轴识别串口打开");
                }
                try
                {
                    // If Open throws, the error is logged and shown in a message box. The Mono
                    // reader thread is then never started, because the exception skips that line.
                    sp.Open();
                    // Mono's SerialPort never raises DataReceived: a reader thread raises it there.
                    if (Type.GetType("Mono.Runtime") != null) new Thread(() => RaiseDataReceived(sp)) { IsBackground = true }.Start();
                }
                catch (Exception ex)
                {
                    Logger errorLogger = LogManager.GetLogger("Error_Nlog");
                    errorLogger.Error("串口打开失败|" + ex.Message.ToString());
                    MessageBox.Show(ex.Message);
                }
            }
        }
        /// <summary>Raises Sp_DataReceived while bytes wait on the open port, as .NET's SerialPort does.</summary>
        private void RaiseDataReceived(SerialPort sp)
        {
            // The loop ends on its own when the port is closed, or when reading BytesToRead
            // throws, for example once the port has gone away.
            while (sp.IsOpen)
            {
                int waiting;
                try { waiting = sp.BytesToRead; } catch (Exception) { return; }
                // The handler runs on this same thread and drains the buffer before BytesToRead is
                // polled again, so one burst is handled once. It is given null event args, which
                // Sp_DataReceived never reads. An idle port is polled every 10 ms.
                if (waiting > 0) Sp_DataReceived(sp, null); else Thread.Sleep(10);
            }
        }
        private void Sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort sp = (SerialPort)sender;
            // Waiting 100 ms lets the rest of a frame arrive before everything waiting is read in
            // one go. This makes it more likely that data holds a whole frame rather than a
            // fragment.
            Thread.Sleep(100);
            Logger logger = LogManager.GetLogger("Trace_Nlog");
            if (sp.IsOpen == true)
            {

                byte[] data;
                // Any exception while sizing or reading the buffer, including a port closed in the
                // meantime, drops this event silently.
                try
                {
                    data = new byte[sp.BytesToRead];
                    sp.Read(data, 0, sp.BytesToRead);
                }
                catch { return; }
                // A new analyser is made for each event, and only the meter branches use it.
                MeterDataAnalysis.MeterDataAnalysis meterDataAnalysis = new MeterDataAnalysis.MeterDataAnalysis();

                // Meter branches decode the bytes as text with the system default encoding for the
                // echo. The IO and axle branches show them as hex pairs instead.
                if (sender.Equals(sp1))
                {
                    var Data_Receive = DateTime.Now.ToString("HH:mm:ss 收：") + Encoding.Default.GetString(data);
                    try
                    {
                        // The echo only happens while a form named CommPort is open. Its box is
                        // emptied once it passes 1000 characters, then the new line is added.
                        // Invoke is used when the call comes from the port's worker thread rather
                        // than the UI thread. Any error here is swallowed so that weight parsing
                        // below still runs.
                        foreach (Form form in Application.OpenForms)
                        {
                            if (form.Name == "CommPort")
                            {
                                CommPort COM = (CommPort)form;
                                if (COM.Txt_display1.Text.Length > 1000)
                                {
                                    if (COM.Txt_display1.InvokeRequired)
                                    {
                                        Action<string> actionDelegate = (x) => {
                                            COM.Txt_display1.Text = x;
                                        };
                                        COM.Txt_display1.Invoke(actionDelegate, string.Empty);
                                    }
                                    else
                                        COM.Txt_display1.Text = string.Empty;
                                }
                                if (COM.Txt_display1.InvokeRequired)
                                {
                                    Action<string> actionDelegate = (x) => {
                                        COM.Txt_display1.AppendText(x);
                                    };
                                    COM.Txt_display1.Invoke(actionDelegate, Data_Receive + "\r\n");
                                }
                                else
                                    COM.Txt_display1.AppendText(Data_Receive + "\r\n");
                            }
                        }
                    }
                    catch { }

                    // dataprocessing reads data using the eight positional settings Sp_Open stored
                    // for port 1. The result's text becomes the gross weight.
                    string grossweight = meterDataAnalysis.dataprocessing(data, sp1_DataParam).ToString();
                    string stable;
                    if (StableSignal1) stable = "1"; else stable = "0";
                    // The signal array always has nine strings: weight text, unit, message, the
                    // constant "1", stable as "1" or "0", and four empty strings. Each receive
                    // replaces the whole array.
                    Weighbridge1.InstrumentSignal = new string[] { grossweight, WeightUnit1, Message1, "1", stable, "", "", "", "" };
                }
                // Same flow as meter 1, with Txt_display2, sp2_DataParam, StableSignal2,
                // WeightUnit2 and Message2 feeding Weighbridge2.
                if (sender.Equals(sp2))
                {
                    var Data_Receive = DateTime.Now.ToString("HH:mm:ss 收：") + Encoding.Default.GetString(data);
                    try
                    {
                        foreach (Form form in Application.OpenForms)
                        {
                            if (form.Name == "CommPort")
                            {
                                CommPort COM = (CommPort)form;
                                if (COM.Txt_display2.Text.Length > 1000)
                                {
                                    if (COM.Txt_display2.InvokeRequired)
                                    {
                                        Action<string> actionDelegate = (x) => {
                                            COM.Txt_display2.Text = x;
                                        };
                                        COM.Txt_display2.Invoke(actionDelegate, string.Empty);
                                    }
                                    else
                                        COM.Txt_display2.Text = string.Empty;
                                }
                                if (COM.Txt_display2.InvokeRequired)
                                {
                                    Action<string> actionDelegate = (x) => {
                                        COM.Txt_display2.AppendText(x);
                                    };
                                    COM.Txt_display2.Invoke(actionDelegate, Data_Receive + "\r\n");
                                }
                                else
                                    COM.Txt_display2.AppendText(Data_Receive + "\r\n");
                            }
                        }
                    }
                    catch { }

                    string grossweight = meterDataAnalysis.dataprocessing(data, sp2_DataParam).ToString();
                    string stable;
                    if (StableSignal2) stable = "1"; else stable = "0";
                    Weighbridge2.InstrumentSignal = new string[] { grossweight, WeightUnit2, Message2, "1", stable, "", "", "", "" };
                }
                // Same flow as meter 1, for the third text box, parse settings and weighbridge.
                if (sender.Equals(sp3))
                {
                    var Data_Receive = DateTime.Now.ToString("HH:mm:ss 收：") + Encoding.Default.GetString(data);
                    try
                    {
                        foreach (Form form in Application.OpenForms)
                        {
                            if (form.Name == "CommPort")
                            {
                                CommPort COM = (CommPort)form;
                                if (COM.Txt_display3.Text.Length > 1000)
                                {
                                    if (COM.Txt_display3.InvokeRequired)
                                    {
                                        Action<string> actionDelegate = (x) => {
                                            COM.Txt_display3.Text = x;
                                        };
                                        COM.Txt_display3.Invoke(actionDelegate, string.Empty);
                                    }
                                    else
                                        COM.Txt_display3.Text = string.Empty;
                                }
                                if (COM.Txt_display3.InvokeRequired)
                                {
                                    Action<string> actionDelegate = (x) => {
                                        COM.Txt_display3.AppendText(x);
                                    };
                                    COM.Txt_display3.Invoke(actionDelegate, Data_Receive + "\r\n");
                                }
                                else
                                    COM.Txt_display3.AppendText(Data_Receive + "\r\n");
                            }
                        }
                    }
                    catch { }

                    string grossweight = meterDataAnalysis.dataprocessing(data, sp3_DataParam).ToString();
                    string stable;
                    if (StableSignal3) stable = "1"; else stable = "0";
                    Weighbridge3.InstrumentSignal = new string[] { grossweight, WeightUnit3, Message3, "1", stable, "", "", "", "" };
                }
                // Same flow as meter 1, for the fourth text box, parse settings and weighbridge.
                if (sender.Equals(sp4))
                {
                    var Data_Receive = DateTime.Now.ToString("HH:mm:ss 收：") + Encoding.Default.GetString(data);
                    try
                    {
                        foreach (Form form in Application.OpenForms)
                        {
                            if (form.Name == "CommPort")
                            {
                                CommPort COM = (CommPort)form;
                                if (COM.Txt_display4.Text.Length > 1000)
                                {
                                    if (COM.Txt_display4.InvokeRequired)
                                    {
                                        Action<string> actionDelegate = (x) => {
                                            COM.Txt_display4.Text = x;
                                        };
                                        COM.Txt_display4.Invoke(actionDelegate, string.Empty);
                                    }
                                    else
                                        COM.Txt_display4.Text = string.Empty;
                                }
                                if (COM.Txt_display4.InvokeRequired)
                                {
                                    Action<string> actionDelegate = (x) => {
                                        COM.Txt_display4.AppendText(x);
                                    };
                                    COM.Txt_display4.Invoke(actionDelegate, Data_Receive + "\r\n");
                                }
                                else
                                    COM.Txt_display4.AppendText(Data_Receive + "\r\n");
                            }
                        }
                    }
                    catch { }

                    string grossweight = meterDataAnalysis.dataprocessing(data, sp4_DataParam).ToString();
                    string stable;
                    if (StableSignal4) stable = "1"; else stable = "0";
                    Weighbridge4.InstrumentSignal = new string[] { grossweight, WeightUnit4, Message4, "1", stable, "", "", "", "" };
                }
                if (sender.Equals(sp_io))
                {
                    // Hex echo example: bytes 0x01 0x03 0xFF appear as "01 03 FF".
                    var Data_Receive = DateTime.Now.ToString("HH:mm:ss 收：") + BitConverter.ToString(data).Replace("-", " ");
                    try
                    {
                        foreach (Form form in Application.OpenForms)
                        {
                            if (form.Name == "CommPort")
                            {
                                CommPort COM = (CommPort)form;
                                if (COM.Txt_display5.Text.Length > 1000)
                                {
                                    if (COM.Txt_display5.InvokeRequired)
                                    {
                                        Action<string> actionDelegate = (x) => {
                                            COM.Txt_display5.Text = x;
                                        };
                                        COM.Txt_display5.Invoke(actionDelegate, string.Empty);
                                    }
                                    else
                                        COM.Txt_display5.Text = string.Empty;
                                }
                                if (COM.Txt_display5.InvokeRequired)
                                {
                                    Action<string> actionDelegate = (x) => {
                                        COM.Txt_display5.AppendText(x);
                                    };
                                    COM.Txt_display5.Invoke(actionDelegate, Data_Receive + "\r\n");
                                }
                                else
                                    COM.Txt_display5.AppendText(Data_Receive + "\r\n");
                            }
                        }

                    }
                    catch { }

                    // The status array is used by position: [0] is either the text Error or the
                    // module address; [1] is in, out or allout; [2] is the output address; [3] is
                    // the value as a decimal integer string.
                    IOmodule.IOmodule iOmodule = new IOmodule.IOmodule();
                    string[] status = iOmodule.EquipmentStatus(data, "ModbusRTU");
                    if (status[0] == "Error") return;
                    // The collection starts empty, so a reply whose address matches none of the
                    // four IOaddress entries stops at the Count check below. The matches are
                    // separate ifs, so if two addresses were equal the later weighbridge would
                    // win.
                    var PlcSignal = new ObservableCollection<bool>();
                    // ProcessStatus1 is only a starting value. It is used only when an address
                    // matched and replaced it together with PlcSignal.
                    var instrumentsignal = ProcessStatus1;
                    if (status[0] == IOaddress[0].ToString()) { PlcSignal = PlcSignal1; instrumentsignal = ProcessStatus1; }
                    if (status[0] == IOaddress[1].ToString()) { PlcSignal = PlcSignal2; instrumentsignal = ProcessStatus2; }
                    if (status[0] == IOaddress[2].ToString()) { PlcSignal = PlcSignal3; instrumentsignal = ProcessStatus3; }
                    if (status[0] == IOaddress[3].ToString()) { PlcSignal = PlcSignal4; instrumentsignal = ProcessStatus4; }
                    if (PlcSignal.Count == 0) return;
                    // Slots in PlcSignal, as written below: 0 and 1 are the ground coils, 2 and 3
                    // the traffic lights, 4 and 5 the gates, and 6 and 7 the gratings.
                    switch (status[1])
                    {
                        case "in":
                            // Gratings use reversed logic. With bit 0x1000 clear, PlcSignal[6] is
                            // true, Grating_1 is false, and GratingTriggered_1 is latched true;
                            // nothing here resets that latch. For example, status[3] 4096 sets
                            // Grating_1 true and PlcSignal[6] false.
                            PlcSignal[6] = Convert.ToBoolean(Convert.ToInt32(status[3]) & 0x1000) == false;
                            instrumentsignal["Grating_1"] = !PlcSignal[6];
                            if (PlcSignal[6]) instrumentsignal["GratingTriggered_1"] = true;
                            PlcSignal[7] = Convert.ToBoolean(Convert.ToInt32(status[3]) & 0x2000) == false;
                            instrumentsignal["Grating_2"] = !PlcSignal[7];
                            if (PlcSignal[7]) instrumentsignal["GratingTriggered_2"] = true;
                            // Ground coils follow their bits directly. For example, status[3]
                            // 49152 (0xC000) sets both GroundCoil_1 and GroundCoil_2 true.
                            PlcSignal[0] = Convert.ToBoolean(Convert.ToInt32(status[3]) & 0x4000);
                            instrumentsignal["GroundCoil_1"] = PlcSignal[0];
                            PlcSignal[1] = Convert.ToBoolean(Convert.ToInt32(status[3]) & 0x8000);
                            instrumentsignal["GroundCoil_2"] = PlcSignal[1];
                            break;
                        case "out":
                            // Output addresses 1281 to 1288 map to cases 1 to 8 here. For example,
                            // status[2] 1283 gives case 3, which opens gate B. Any other address
                            // matches no case and changes nothing.
                            switch (Convert.ToInt16(status[2]) - 1280)
                            {
                                case 1:
                                    PlcSignal[4] = true;
                                    instrumentsignal["GateOpen_1"] = true;
                                    logger.Trace("道闸A开启"); break;
                                case 2:
                                    PlcSignal[4] = false;
                                    instrumentsignal["GateClose_1"] = true;
                                    logger.Trace("道闸A关闭"); break;
                                case 3:
                                    PlcSignal[5] = true;
                                    instrumentsignal["GateOpen_2"] = true;
                                    logger.Trace("道闸B开启"); break;
                                case 4:
                                    PlcSignal[5] = false;
                                    instrumentsignal["GateClose_2"] = true;
                                    logger.Trace("道闸B关闭"); break;
                                case 5:
                                    // For the lights, the value text "0" means off and any other
                                    // text means on. The matching Open or Close flag is set true,
                                    // and nothing in this method sets those flags false.
                                    if (status[3] == "0")
                                    {
                                        PlcSignal[2] = false;
                                        instrumentsignal["TrafficLightClose_1"] = true;
                                        logger.Trace("红绿灯A关闭");
                                    }
                                    else
                                    {
                                        PlcSignal[2] = true;
                                        instrumentsignal["TrafficLightOpen_1"] = true;
                                        logger.Trace("红绿灯A开启");
                                    }
                                    break;
                                // Outputs 6 and 8, like allout replies below, are read but leave
                                // all state unchanged.
                                case 6:
                                    break;
                                case 7:
                                    if (status[3] == "0")
                                    {
                                        PlcSignal[3] = false;
                                        instrumentsignal["TrafficLightClose_2"] = true;
                                        logger.Trace("红绿灯B关闭");
                                    }
                                    else
                                    {
                                        PlcSignal[3] = true;
                                        instrumentsignal["TrafficLightOpen_2"] = true;
                                        logger.Trace("红绿灯B开启");
                                    }
                                    break;
                                case 8:
                                    break;
                            }
                            break;
                        case "allout":
                            break;
                    }

                }
                if (sender.Equals(sp_Axle))
                {
                    var Data_Receive = DateTime.Now.ToString("HH:mm:ss 收：") + BitConverter.ToString(data).Replace("-", " ");
                    try
                    {
                        foreach (Form form in Application.OpenForms)
                        {
                            if (form.Name == "CommPort")
                            {
                                CommPort COM = (CommPort)form;
                                if (COM.Txt_display6.Text.Length > 1000)
                                {
                                    if (COM.Txt_display6.InvokeRequired)
                                    {
                                        Action<string> actionDelegate = (x) => {
                                            COM.Txt_display6.Text = x;
                                        };
                                        COM.Txt_display6.Invoke(actionDelegate, string.Empty);
                                    }
                                    else
                                        COM.Txt_display6.Text = string.Empty;
                                }
                                if (COM.Txt_display6.InvokeRequired)
                                {
                                    Action<string> actionDelegate = (x) => {
                                        COM.Txt_display6.AppendText(x);
                                    };
                                    COM.Txt_display6.Invoke(actionDelegate, Data_Receive + "\r\n");
                                }
                                else
                                    COM.Txt_display6.AppendText(Data_Receive + "\r\n");
                            }
                        }

                    }
                    catch { }
                    // An empty read stops here.
                    if (data.Length < 1) return;
                    // The last byte must equal the XOR of all bytes before it. For example, 01 02
                    // 03 passes, since 0x01 ^ 0x02 = 0x03. A one-byte frame also passes, because
                    // the loop body never runs. A frame is kept only while PlcSignal1[0], the
                    // first ground coil of weighbridge 1, is true.
                    byte result = data[0];
                    for (int i = 1; i < data.Length - 1; i++) result ^= data[i];
                    if (result == data[data.Length - 1] && PlcSignal1[0])
                        Axletemp.Add(data);

                }
            }

        }

        /// <summary>
        /// If a PictureVideo form is already open it is brought forward instead of opening a second
        /// one.
        /// </summary>
        private void Btn_WeighingPictures_Click(object sender, EventArgs e)//称重图片
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name == "PictureVideo")
                {
                    form.Activate();
                    return;
                }
            }
            // The viewer gets three strings: the picture folder, the video folder, and the current
            // row's serial number. The serial number comes from the column named by the translated
            // serial_number_Custom key, or is empty when the grid has no rows.
            string[] Image = new string[3];
            Image[0] = PicturePath;
            Image[1] = VideoPath;
            if (Dgv_WeighingMain.Rows.Count < 1) Image[2] = ""; else Image[2] = Dgv_WeighingMain.Rows[Dgv_WeighingMain.CurrentRow.Index].Cells[Translation("serial_number_Custom", LanguageCode)].Value.ToString();
            // The viewer is modal, and the using block disposes it once it closes.
            using (PictureVideo pv = new PictureVideo(Image))
            {
                pv.ShowDialog();
            }
        }
        /// <summary>
        /// 简易报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_SimpleReport_Click(object sender, EventArgs e)//简易报表
        {


        }
        /// <summary>
        /// Only one report window is allowed. A new one is shown without blocking, owned by this
        /// form and built from ReportCmdstr.
        /// </summary>
        private void Btn_ReportPrinting_Click(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name == "StatisticalReport")
                {
                    form.Activate();
                    return;
                }
            }
            StatisticalReport statisticalReport = new StatisticalReport(ReportCmdstr);
            statisticalReport.Show(this);
        }
        private void Btn_DataOutput_Click(object sender, EventArgs e)
        {
            // Exports the main grid as shown, so only the rows of the current page are included.
            ToExcel(Dgv_WeighingMain);
        }
        private void Btn_DisplayField_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"> </param>
        private void Cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the rows-per-page choice reloads from page index 0. Dataview runs on a
            // background thread so the UI stays responsive, and it takes a zero-based page index
            // as a string.
            Thread dataview = new Thread(() => Dataview("0")) { IsBackground = true };
            dataview.Start();
        }
        private void Txt_PageNumber_Leave(object sender, EventArgs e)
        {
            string a = Cmb_PageRowCount.Text;
            string page_index = "0";
            // The record total is taken from every digit in the label's text, so the label must
            // hold at least one digit. The page count is rounded up. For example, 123 records at
            // 20 per row count gives 6 full pages plus a remainder of 3, so 7 pages.
            // Cmb_PageRowCount must hold a non-zero integer.
            int ii = Convert.ToInt32(System.Text.RegularExpressions.Regex.Replace(Lbl_TotalRecords.Text, "[^0-9]+", ""));
            int i = 0;
            if (ii % Convert.ToInt32(Cmb_PageRowCount.Text) != 0) i = (ii / Convert.ToInt32(Cmb_PageRowCount.Text)) + 1; else i = (ii / Convert.ToInt32(Cmb_PageRowCount.Text));
            int typedPage;
            // A page box that isn't a number is reset to 1 before the range checks.
            if (!int.TryParse(Txt_PageNumber.Text, out typedPage)) Txt_PageNumber.Text = "1";
            // The typed page is clamped to the page count, then stored one-based in the box and
            // passed zero-based to Dataview. For example, typing 9 with 7 pages shows 7 and loads
            // index 6.
            if (Convert.ToInt32(Txt_PageNumber.Text) > i)
            {
                page_index = (i - 1).ToString();
                Txt_PageNumber.Text = i.ToString();
            }
            else if (Convert.ToInt32(Txt_PageNumber.Text) < 1)
            {
                page_index = "0";
                Txt_PageNumber.Text = "1";
            }
            else
                page_index = (Convert.ToInt32(Txt_PageNumber.Text) - 1).ToString();
            // page_index is captured by the lambda as already computed, so later edits to the box
            // don't change which page loads.
            Thread dataview = new Thread(() => Dataview(page_index)) { IsBackground = true };
            dataview.Start();
        }
        private void DataSecelt_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;

            string a = Cmb_PageRowCount.Text;
            string page_index;
            // Same total and page-count calculation as Txt_PageNumber_Leave, and Txt_PageNumber
            // must already hold an integer.
            int ii = Convert.ToInt32(System.Text.RegularExpressions.Regex.Replace(Lbl_TotalRecords.Text, "[^0-9]+", ""));
            int i = 0;
            if (ii % Convert.ToInt32(Cmb_PageRowCount.Text) != 0) i = (ii / Convert.ToInt32(Cmb_PageRowCount.Text)) + 1; else i = (ii / Convert.ToInt32(Cmb_PageRowCount.Text));
            // With no records the page count is treated as 1, so every button lands on page index
            // 0.
            if (i < 1) i = 1;
            // The button's caption chooses the move. Each case sets the one-based page shown in
            // the box and the zero-based index to load, which is always one less.
            switch (button.Text)
            {
                case "|<":
                    page_index = "0";
                    Txt_PageNumber.Text = "1";
                    break;
                case "《":
                    // Moves back ten pages only from page 12 or later. For example, from page 15
                    // it shows 5 and loads index 4; earlier pages go to page 1.
                    if ((Convert.ToInt32(Txt_PageNumber.Text) - 11) > 0)
                    {
                        page_index = (Convert.ToInt32(Txt_PageNumber.Text) - 11).ToString();
                        Txt_PageNumber.Text = (Convert.ToInt32(Txt_PageNumber.Text) - 10).ToString();
                    }
                    else
                    {
                        page_index = "0";
                        Txt_PageNumber.Text = "1";
                    }
                    break;
                case "<":
                    // From page 3 or later this moves back one page. From page 2 the first-page
                    // branch gives the same result.
                    if ((Convert.ToInt32(Txt_PageNumber.Text) - 2) > 0)
                    {
                        page_index = (Convert.ToInt32(Txt_PageNumber.Text) - 2).ToString();
                        Txt_PageNumber.Text = (Convert.ToInt32(Txt_PageNumber.Text) - 1).ToString();
                    }
                    else
                    {
                        page_index = "0";
                        Txt_PageNumber.Text = "1";
                    }
                    break;
                case ">":
                    // Moves forward one page while that stays below the last page; otherwise it
                    // lands on the last page. For example, with 7 pages, page 5 becomes 6 and page
                    // 6 becomes 7 through the else branch.
                    if ((Convert.ToInt32(Txt_PageNumber.Text) + 1) < i)
                    {
                        page_index = (Convert.ToInt32(Txt_PageNumber.Text)).ToString();
                        Txt_PageNumber.Text = (Convert.ToInt32(Txt_PageNumber.Text) + 1).ToString();
                    }
                    else
                    {
                        page_index = (i - 1).ToString();
                        Txt_PageNumber.Text = i.ToString();
                    }
                    break;
                case "》":
                    // Moves forward ten pages while page + 9 stays below the page count. For
                    // example, with 30 pages, page 5 shows 15 and loads index 14; otherwise it
                    // goes to the last page.
                    if ((Convert.ToInt32(Txt_PageNumber.Text) + 9) < i)
                    {
                        page_index = (Convert.ToInt32(Txt_PageNumber.Text) + 9).ToString();
                        Txt_PageNumber.Text = (Convert.ToInt32(Txt_PageNumber.Text) + 10).ToString();
                    }
                    else
                    {
                        page_index = (i - 1).ToString();
                        Txt_PageNumber.Text = i.ToString();
                    }
                    break;
                case ">|":
                    page_index = (i - 1).ToString();
                    Txt_PageNumber.Text = i.ToString();
                    break;
                // Any other caption reloads nothing.
                default:
                    return;
            }
            Thread dataview = new Thread(() => Dataview(page_index)) { IsBackground = true };
            dataview.Start();
        }
        private void Dgv_WeighingMain_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only right clicks on data rows act here; the header row has index -1.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                DataGridView dgv = (DataGridView)sender;
                // A click inside an existing selection keeps it. Otherwise the clicked row becomes
                // the only selection, and its first cell becomes current so that handlers reading
                // CurrentRow act on that row.
                if (!((DataGridView)sender).Rows[e.RowIndex].Selected)
                {
                    dgv.ClearSelection();
                    ((DataGridView)sender).Rows[e.RowIndex].Selected = true;
                    dgv.CurrentCell = dgv.Rows[e.RowIndex].Cells[0];
                }
                // A new menu is built on every right click, with texts translated for
                // LanguageCode. All five items share Tsmi_MenuStrip_Click, which can tell them
                // apart by Name, so the names must stay as they are.
                ToolStripMenuItem Tsmi_PreviewOrder = new ToolStripMenuItem() { Name = "Tsmi_PreviewOrder", Text = Translation("PreviewOrder", LanguageCode), BackColor = Color.FromArgb(0, 23, 59), ForeColor = Color.White }; Tsmi_PreviewOrder.Click += Tsmi_MenuStrip_Click;
                ToolStripMenuItem Tsmi_PrintOrder = new ToolStripMenuItem() { Name = "Tsmi_PrintOrder", Text = Translation("PrintOrder", LanguageCode), BackColor = Color.FromArgb(0, 23, 59), ForeColor = Color.White }; Tsmi_PrintOrder.Click += Tsmi_MenuStrip_Click;
                ToolStripMenuItem Tsmi_WeighingPicturesr = new ToolStripMenuItem() { Name = "Tsmi_WeighingPicturesr", Text = Translation("WeighingPictures", LanguageCode), BackColor = Color.FromArgb(0, 23, 59), ForeColor = Color.White }; Tsmi_WeighingPicturesr.Click += Tsmi_MenuStrip_Click;
                ToolStripMenuItem Tsmi_DiscardData = new ToolStripMenuItem() { Name = "Tsmi_DiscardData", Text = Translation("DiscardData", LanguageCode), BackColor = Color.FromArgb(0, 23, 59), ForeColor = Color.White }; Tsmi_DiscardData.Click += Tsmi_MenuStrip_Click;
                ToolStripMenuItem Tsmi_ChangeTtableSize = new ToolStripMenuItem() { Name = "Tsmi_ChangeTtableSize", Text = Translation("ChangeTtableSize", LanguageCode), BackColor = Color.FromArgb(0, 23, 59), ForeColor = Color.White }; Tsmi_ChangeTtableSize.Click += Tsmi_MenuStrip_Click;
                ToolStripItem[] toolStripItems = new ToolStripItem[] { Tsmi_PreviewOrder, Tsmi_PrintOrder, Tsmi_WeighingPicturesr, Tsmi_DiscardData, Tsmi_ChangeTtableSize };
                // The Cms field is replaced each time and shown at the mouse's screen position.
                Cms = new ContextMenuStrip();
                Cms.Items.AddRange(toolStripItems);
                Cms.Show(new Point(Control.MousePosition.X, Control.MousePosition.Y));
            }
        }
    }
}
