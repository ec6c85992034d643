// Stands in for DeviceKit (the vendor's device library, not served by any registry): DeviceKit.Device,
// the port ids and kinds, the weighing state shared by the main window (WeighParams) and the
// belt-scale meter driver.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace DeviceKit.Device
{
    /// <summary>
    /// Serial port ids. The main window reads the four meter ports under several names
    /// (主1 = sp1 = Sp1 = 一次表, and so on), so those names share a value.
    /// </summary>
    public enum CommPortDeviceID
    {
        主1 = 1,
        主2 = 2,
        主3 = 3,
        主4 = 4,
        sp1 = 1,
        sp2 = 2,
        sp3 = 3,
        sp4 = 4,
        Sp1 = 1,
        一次表 = 1,
        二次表 = 2,
        LED大屏 = 3,
        OCX语音播报 = 4,
        IOModule = 5,
        主机UHF阅读器 = 7,
        外接UHF阅读器 = 8,
        辅 = 9,
        IC卡 = 10,
        IC卡写卡 = 12,
        身份证阅读器 = 13,
        JComSign = 14
    }

    /// <summary>Kinds of serial devices that the port settings window sets up.</summary>
    public enum CommPortDeviceType
    {
        Demarcate,
        Input,
        Badbits,
        IC,
        UpFasterRFID,
        DownFasterRFID,
        OtherDevices
    }

    /// <summary>A plate number saved as weighed, with when it was saved.</summary>
    public class SavedCarNoInfo
    {
        public string CarNo { get; set; }
        public DateTime SaveTime { get; set; }
    }

    /// <summary>A serial device of the weighbridge set-up.</summary>
    public class SerialDeviceInfo
    {
        public string WeighbridgeModel { get; set; }
        public string CommModel { get; set; }
        public string[] DataParam { get; set; }
        public bool IsEnable { get; set; }
    }

    /// <summary>
    /// The weighing state shared by the main window and its helpers, one set per weighbridge
    /// (1 to 4): thresholds, the sliding window of readings and its analysis, stable signals and
    /// messages, plus the settings read at start-up. MainParams is the one shared instance.
    /// </summary>
    public class WeighParams
    {
        public static WeighParams MainParams { get; } = new WeighParams();

        /// <summary>The weighbridge picked in the main window (1 to 4).</summary>
        public int Weighbridge_Clicked;
        public Panel Pnl_Clicked;
        public DataTable CaptureCamera;
        public string IniFilePath;
        public string ExpireDate;
        public string NetworkMode;
        public string WebServiceURL;
        public string ReportCmdstr;

        public string SocketMeterIP;
        public int SocketMeterPORT;
        public int SocketMeterMAXCLIENT;
        public bool SocketMeterISTRANSPOND;

        public string WeightUnit1, WeightUnit2, WeightUnit3, WeightUnit4;
        public float Morethan1, Morethan2, Morethan3, Morethan4;
        public float Lessthan1, Lessthan2, Lessthan3, Lessthan4;
        public float Oscillation1, Oscillation2, Oscillation3, Oscillation4;

        /// <summary>The latest readings of each weighbridge, oldest first (a window of 5).</summary>
        public double[] ContinuousValue1 = new double[5], ContinuousValue2 = new double[5],
            ContinuousValue3 = new double[5], ContinuousValue4 = new double[5];

        /// <summary>The analysis of each window: the result code, then the fit figures (8 values).</summary>
        public double[] DataAnalysisParameter1 = new double[8], DataAnalysisParameter2 = new double[8],
            DataAnalysisParameter3 = new double[8], DataAnalysisParameter4 = new double[8];

        public int _DataAnalysisResults1, _DataAnalysisResults2, _DataAnalysisResults3, _DataAnalysisResults4;
        public List<double> StableValue1 = new List<double>(), StableValue2 = new List<double>(),
            StableValue3 = new List<double>(), StableValue4 = new List<double>();
        public bool StableSignal1, StableSignal2, StableSignal3, StableSignal4;
        public string Message1, Message2, Message3, Message4;

        /// <summary>The data-format settings of each meter port; null when the port is not set up.</summary>
        public string[] sp1_DataParam, sp2_DataParam, sp3_DataParam, sp4_DataParam;
        /// <summary>Bytes received on each meter port and not yet made into a frame.</summary>
        public List<byte> sp1ReceiveddataList = new List<byte>(), sp2ReceiveddataList = new List<byte>(),
            sp3ReceiveddataList = new List<byte>(), sp4ReceiveddataList = new List<byte>();

        public bool[] PlcSignalIn1 = new bool[8];
        public float[] SingleSensorWeight = new float[4];
        public List<SerialDeviceInfo> SerialDeviceInfoList = new List<SerialDeviceInfo>();
        public Queue<SavedCarNoInfo> CarNoListAfterSaved = new Queue<SavedCarNoInfo>();

        public bool IsFirstWeight;
        public bool SaveFirstButtonSignal;
        public bool SaveSecondButtonSignal;
        public bool sendResult;
        public bool ReUploading;
        public bool DordadorReUploading;
        public bool ZhReUploading;
    }

    /// <summary>
    /// Driver of the belt-scale meter (Shanxi Lichuang): polls meters over Modbus RTU, function 4,
    /// six registers from the start address (accumulated amount, speed and flow).
    /// </summary>
    public class BeltScaleSXLC
    {
        public enum StartAddress
        {
            /// <summary>Register 0: the three values in one read.</summary>
            SP_Faivarite = 0
        }

        public delegate void SXLCAfterSendedHandle(byte[] data);

        /// <summary>Raised with each request after it is written.</summary>
        public event SXLCAfterSendedHandle SXLCAfterSended;

        public static BeltScaleSXLC MeterSXLC { get; } = new BeltScaleSXLC();

        /// <summary>Sends one request per meter address on a background thread, 200 ms apart.</summary>
        public void SendCommandThread(SerialPort sp, byte[] addresses, StartAddress startAddress)
        {
            new Thread(() => SendCommand(sp, addresses, startAddress)) { IsBackground = true }.Start();
        }

        private void SendCommand(SerialPort sp, byte[] addresses, StartAddress startAddress)
        {
            try
            {
                foreach (byte address in addresses)
                {
                    Thread.Sleep(200);
                    var frame = new byte[] { address, 4, 0, (byte)startAddress, 0, 6, 0, 0 };
                    ushort crc = IOmodule.IOmodule.Crc16(frame, 6);
                    frame[6] = (byte)crc;
                    frame[7] = (byte)(crc >> 8);
                    sp.Write(frame, 0, frame.Length);
                    SXLCAfterSended?.Invoke(frame);
                }
            }
            catch (Exception)
            {
                // A closed or failing port ends this round of polling.
            }
        }

    }
}
