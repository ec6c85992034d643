/*
 * Talks to a CB900K belt scale over a serial port, usually through the shared Instance.
 * SendCommand turns a ReadOrder member's name into ASCII, ends it with CR LF, writes it after a
 * 200 ms pause and raises CB900KAfterSended with the bytes written. SendCommandThread does the
 * same work on a background thread. ReceivedData parses the reply bytes passed to it into a
 * weight, with -1 meaning no usable value. Both paths log errors rather than throw them.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO.Ports;

namespace ALVIMEX.Device
{
    public class BeltScaleCB900K
    {
        /// <summary>
        ///  指令字符串
        /// </summary>
        public enum ReadOrder
        {
            //重量数据  GS,NT
            RDGS,
            RDNT,
            RDTR,
            H0006,
            RDTL,
            RDFR,
            RDSP,
            RDAL,
            FUNC,
            CAL,
            TARE,
            RSTA,
            RSTT,
            ZERO,
            DATE,
            TIME
        }
        private static BeltScaleCB900K _meter;
        /// <summary>
        /// Creates the shared instance on first access and returns that same object after that.
        /// </summary>
        public static BeltScaleCB900K Instance
        {
            get
            {
                if (_meter == null)
                {
                    _meter = new BeltScaleCB900K();
                }
                return _meter;
            }
        }
        /// <summary>
        /// 单次读出重量
        /// </summary>
        /// <param name="receiveddata"></param>
        /// <returns></returns>
        public double ReceivedData(byte[] receiveddata, int weighbridgeIndex)
        {
            // The result is the parsed weight, or -1 for empty, short, unrecognised or unparseable
            // replies and on any exception, including a null array.
            double weight = -1;
            try
            {
                if (receiveddata.Length == 0)
                {
                    Weighing.LogHelper.Error(string.Format("CB900K皮带称取数据长度：{0},仪表:{1}", receiveddata.Length, weighbridgeIndex));
                    return -1;
                }
                string strData = Encoding.ASCII.GetString(receiveddata);
                if (string.IsNullOrEmpty(strData))
                {
                    Weighing.LogHelper.Error(string.Format("CB900K皮带称取数据转换ASCII为空：{0},仪表:{1}", receiveddata, weighbridgeIndex));
                    return -1;
                }
                bool isKg = strData.ToLower().Contains("kg");
                // The length must exceed 11 so the 8-character slice from index 3 fits; for
                // example "GS,00012.50kg" gives "00012.50", which parses to 12.5.
                if (strData.Length > 11)
                {
                    if (strData.ToUpper().Contains("GS") || strData.ToUpper().Contains("TL"))
                    {
                        double data;
                        if (double.TryParse(strData.Substring(3, 8), out data))
                        {
                            weight = data;
                        }
                        else
                        {
                            Weighing.LogHelper.Trace(string.Format("CB900K皮带称返回数据：{0}，从第4位取重出错,重量{1},仪表:{2}", strData, data, weighbridgeIndex));
                            return -1;
                        }
                    }
                    else
                    {
                        // A reply that is long enough but has neither GS nor TL is only traced,
                        // and weight stays -1.
                        Weighing.LogHelper.Trace(string.Format("CB900K皮带称返回数据：{0},仪表:{1}", strData, weighbridgeIndex));
                    }
                }
                else
                {
                    Weighing.LogHelper.Trace(string.Format("CB900K皮带称返回数据：{0},仪表:{1}", strData, weighbridgeIndex));
                }
            }
            catch (Exception ex)
            {
                Weighing.LogHelper.Error(string.Format("CB900K皮带称取数据报错：{0},仪表:{1}", ex.Message, weighbridgeIndex));
            }
            return weight;
        }
        public delegate void CB900KAfterSendedHandle(byte[] data);
        public event CB900KAfterSendedHandle CB900KAfterSended;
        public void SendCommandThread(SerialPort sp, ReadOrder readOrder)
        {

            // A background thread keeps the 200 ms wait and the write from blocking the caller,
            // and it does not keep the process alive.
            Thread SendCommandThread = new Thread(() =>
            {
                SendCommand(sp, readOrder);
            });
            {
                SendCommandThread.IsBackground = true;
                SendCommandThread.Start();
            }
        }
        public void SendCommand(SerialPort sp, ReadOrder readOrder)
        {
            string str = "";
            try
            {
                // Waits 200 ms before each write.
                Thread.Sleep(200);
                string s = readOrder.ToString();
                byte[] b = Encoding.ASCII.GetBytes(s);
                int n = b.Length;
                byte[] back = new byte[n + 2];
                for (int i = 0; i < n; i++)
                {
                    back[i] = b[i];
                }
                // Ends the command with CR LF; for example RDGS becomes the 6 bytes 52 44 47 53 0D
                // 0A.
                back[n] = 0x0d;
                back[n + 1] = 0x0a;
                // This hex text of the frame is used only in the error log.
                str = BitConverter.ToString(back).Replace(" - ", " ");
                sp.Write(back, 0, back.Length);
                // Subscribers get the exact frame written, and only after the write succeeds.
                if (CB900KAfterSended != null)
                {
                    CB900KAfterSended(back);
                }

            }
            catch (Exception ex)
            {
                Weighing.LogHelper.Error(string.Format("CB900K皮带称发数据报错：{0},发送数据：{1},指令:{2}", ex.Message, str, readOrder));
            }
        }
    }
}
