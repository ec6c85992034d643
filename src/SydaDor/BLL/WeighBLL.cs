using System;
using System.IO.Ports;
using SydaDor.Common;
using SydaDor.Entity;

namespace SydaDor.BLL
{
    /// <summary>
    /// 仪表串口数据 (the raw bytes of the scale, from the serial port set in CommPort row 1)
    /// </summary>
    public class WeightDataEventArgs : EventArgs
    {
        private readonly byte[] buffer;

        public WeightDataEventArgs(byte[] buffer)
        {
            this.buffer = buffer;
        }

        public byte[] getBuffer()
        {
            return buffer;
        }
    }

    /// <summary>
    /// 地磅仪表 (reads the scale's serial port; the port opens with the first use of Instance)
    /// </summary>
    public class WeighBLL
    {
        private static readonly Lazy<WeighBLL> instance = new Lazy<WeighBLL>(() =>
        {
            var bll = new WeighBLL();
            bll.Connect();
            return bll;
        });
        private readonly object portLock = new object();
        private SerialPort port;

        public static WeighBLL Instance => instance.Value;

        /// <summary>
        /// 收到仪表数据
        /// </summary>
        public event EventHandler<WeightDataEventArgs> OnWeightDataReceived;

        /// <summary>
        /// 串口设置改变后重新连接
        /// </summary>
        public void ChangConnect()
        {
            Close();
            Connect();
        }

        private void Connect()
        {
            try
            {
                CommPort model = CommPortBLL.Instance.Select.Where(a => a.ID == 1).ToOne();
                if (model == null || !model.Enble || model.ComName.IsEmpty())
                {
                    return;
                }
                var sp = new SerialPort(model.ComName, Extensions.ToInt(model.ComBaudrate),
                    (Parity)Extensions.ToInt(model.ComParity), Extensions.ToInt(model.ComDatabits), GetStopBits(model.ComStopbits));
                sp.DataReceived += Port_DataReceived;
                sp.Open();
                lock (portLock)
                {
                    port = sp;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("打开仪表串口失败：", ex);
            }
        }

        private void Close()
        {
            lock (portLock)
            {
                if (port == null)
                {
                    return;
                }
                try
                {
                    port.DataReceived -= Port_DataReceived;
                    port.Close();
                }
                catch (Exception ex)
                {
                    LogHelper.Error("关闭仪表串口失败：", ex);
                }
                port = null;
            }
        }

        private void Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                var sp = (SerialPort)sender;
                byte[] buffer = new byte[sp.BytesToRead];
                int count = sp.Read(buffer, 0, buffer.Length);
                if (count < buffer.Length)
                {
                    Array.Resize(ref buffer, count);
                }
                OnWeightDataReceived?.Invoke(this, new WeightDataEventArgs(buffer));
            }
            catch (Exception ex)
            {
                LogHelper.Error("读取仪表数据失败：", ex);
            }
        }

        private static StopBits GetStopBits(string value)
        {
            switch ((value ?? string.Empty).Trim())
            {
                case "1.5":
                    return StopBits.OnePointFive;
                case "2":
                    return StopBits.Two;
                default:
                    return StopBits.One;
            }
        }
    }
}
