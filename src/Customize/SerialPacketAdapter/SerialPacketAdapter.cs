/*
 * Reports weighing totals to a serial device as a fixed binary packet. On each timer tick,
 * SendWeightPacket reads the weighing records for today and for all time since a fixed start. It
 * converts each net weight to the configured unit, sums the weights, and truncates the sums to
 * uint. CreateSerialDataPacket frames the two totals with a CRC, and the packet is written to the
 * shared SerialPort. ConnSerialPort applies the saved option strings to that port and opens it;
 * the timer path only opens the port with whatever settings it already holds.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.SerialPacketAdapter
{
    [CustomizeKey("508C6CAF-E8DA-44BD-A3E4-315D53CC911F", "串口数据包对接")]
    public class SerialPacketAdapter : CustomizerBase
    {
        /// <summary>
        /// 单例实例
        /// </summary>
        static SerialPacketAdapter instance = null;

        /// <summary>
        /// 当日净重合计
        /// </summary>
        uint todayNetWeightTotal;
        /// <summary>
        /// 累计净重合计
        /// </summary>
        uint totalNetWeight;

        /// <summary>
        /// 重量信息表BLL
        /// </summary>
        weight_informationBLL weightBll = weight_informationBLL.Instance;
        /// <summary>
        /// 重量单位
        /// </summary>
        string weightUnit = "Kg";
        /// <summary>
        /// 串口
        /// </summary>
        SerialPort serialPort = new SerialPort();

        /// <summary>
        /// 串口号
        /// </summary>
        string serialPortName = string.Empty;
        /// <summary>
        /// 波特率
        /// </summary>
        string baudRate = "9600";
        /// <summary>
        /// 数据位
        /// </summary>
        string dataBits = "8";
        /// <summary>
        /// 停止位
        /// </summary>
        string stopBits = "1";
        /// <summary>
        /// 校验位
        /// </summary>
        string parity = "无校验位";

        /// <summary>
        /// The constructor is public, so instances other than Instance can exist, and each one gets
        /// its own SerialPort.
        /// </summary>
        public SerialPacketAdapter()
        {

        }

        /// <summary>
        /// 单例锁
        /// </summary>
        static readonly object syncRoot = new object();

        /// <summary>
        /// 串口信息
        /// </summary>
        public SerialPort SerialPort { get => serialPort; set => serialPort = value; }

        /// <summary>
        /// 单例对象
        /// </summary>
        public static SerialPacketAdapter Instance
        {
            get
            {
                // The first null check avoids taking the lock once the instance exists. The second
                // check, inside the lock, stops two threads that both saw null from each
                // constructing an instance.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new SerialPacketAdapter();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 串口号
        /// </summary>
        [Option("SPApt_SerialPort")]
        public string SPApt_SerialPort { get => serialPortName; set => serialPortName = value; }
        /// <summary>
        /// 波特率
        /// </summary>

        [Option("SPApt_BaudRate")]
        public string SPApt_BaudRate { get => baudRate; set => baudRate = value; }
        /// <summary>
        /// 数据位
        /// </summary>

        [Option("SPApt_DataBits")]
        public string SPApt_DataBits { get => dataBits; set => dataBits = value; }
        /// <summary>
        /// 停止位
        /// </summary>

        [Option("SPApt_StopBits")]
        public string SPApt_StopBits { get => stopBits; set => stopBits = value; }
        /// <summary>
        /// 校验位
        /// </summary>

        [Option("SPApt_Parity")]
        public string SPApt_Parity { get => parity; set => parity = value; }
        /// <summary>
        /// 获取设置窗口
        /// </summary>
        public override Form SettingForm => new SerialPacketAdapterOptions();
        /// <summary>
        /// 定时器
        /// </summary>
        protected override void OnTimer()
        {
            // Every tick queries both totals again and sends a fresh packet. Exceptions are logged
            // in SendWeightPacket and then rethrown out of OnTimer.
            SendWeightPacket();
        }


        /// <summary>
        /// 计算 CRC16 校验码
        /// </summary>
        /// <param name="b"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private ushort ComputeCrc16(byte[] b, int e)
        {
            // This is the reflected CRC-16 with polynomial 0xA001 and initial value 0xFFFF, as
            // used by Modbus. Only the first e bytes of b are processed.
            ushort k = 0xFFFF;

            for (int m = 0; m < e; m++)
            {
                k ^= b[m];

                for (int n = 0; n < 8; n++)
                {
                    // When the low bit is set, the register is shifted right and XORed with the
                    // reversed polynomial. Otherwise it is only shifted.
                    if ((k & 0x0001) == 1)
                    {
                        k = (ushort)((k >> 1) ^ 0xA001);
                    }
                    else
                    {
                        k >>= 1;
                    }
                }
            }

            return k;
        }
        /// <summary>
        /// 创建串口数据包
        /// </summary>
        /// <param name="dailyNetWeight"></param>
        /// <param name="cumulativeNetWeight"></param>
        /// <returns></returns>
        public byte[] CreateSerialDataPacket(uint dailyNetWeight, uint cumulativeNetWeight)
        {
            // The layout is 12 bytes: STX 0x02, the daily total as 4 big-endian bytes, the
            // cumulative total as 4 big-endian bytes, two CRC slots and ETX. For example, a daily
            // total of 1500 (0x000005DC) becomes 00 00 05 DC.
            byte[] k = new byte[]
            {
                0x02,
                (byte)(dailyNetWeight >> 24),
                (byte)(dailyNetWeight >> 16),
                (byte)(dailyNetWeight >> 8),
                (byte)dailyNetWeight,
                (byte)(cumulativeNetWeight >> 24),
                (byte)(cumulativeNetWeight >> 16),
                (byte)(cumulativeNetWeight >> 8),
                (byte)cumulativeNetWeight,
                0x00,0x00,
                0x00
            };


            // The CRC covers STX and both weights (indexes 0 to 8). It does not cover its own
            // slots or ETX.
            byte[] b = new byte[9];
            Array.Copy(k, 0, b, 0, 9);

            ushort e = ComputeCrc16(b.ToArray(), b.Length);

            // The CRC is stored low byte first. For example, a CRC of 0x1234 is written as 34 12.
            k[9] = (byte)e;
            k[10] = (byte)(e >> 8);
            k[11] = 0x03;

            return k;
        }
        /// <summary>
        /// 获取当日过磅重量总和
        /// </summary>
        void LoadTodayNetWeightTotal()
        {
            // Date has no time part, so the range runs from 00:00:00 today to 23:59:59 today.
            string k = DateTime.Now.Date.ToString("yyyy-MM-dd HH:mm:ss");
            string m = DateTime.Now.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss");

            LogHelper.Customize("查询当日过磅数据，时间范围：" + k + " 至 " + m);

            // 按时间范围查询
            List<weight_informationEntity> n = Weighing.BLL.weight_informationBLL.Instance.GetWeighingList(k, m);

            // Each record is converted to the unit in weightUnit before summing. The explicit
            // decimal-to-uint cast drops the fraction, so 1234.7 becomes 1234. It throws
            // OverflowException for a negative sum or one above uint.MaxValue.
            this.todayNetWeightTotal = (uint)n.Sum(x => ConvertDailyWeight(x));
        }
        /// <summary>
        /// 获取累计重量总和
        /// </summary>
        void LoadTotalNetWeight()
        {
            string k = "1999-12-22";
            // The end bound is the last second of today, the same as in the daily query, so
            // today's records fall inside both totals.
            string m = DateTime.Now.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss");

            LogHelper.Customize("查询累计过磅数据，时间范围：" + k + " 至 " + m);

            // 按时间范围查询
            List<weight_informationEntity> n = Weighing.BLL.weight_informationBLL.Instance.GetWeighingList(k, m);

            // The cast follows the same truncation and overflow rules as the daily total.
            this.totalNetWeight = (uint)n.Sum(x => ConvertCumulativeWeight(x));
        }


        /// <summary>
        /// 查询重量并发送串口数据包
        /// </summary>
        private void SendWeightPacket()
        {
            // Both loads run before the packet is built, because CreateSerialDataPacket reads the
            // fields they set.
            try
            {
                // 查询当日数据重量
                LoadTodayNetWeightTotal();

                // 查询累计数据重量
                LoadTotalNetWeight();

                // 创建串口数据包
                byte[] b = CreateSerialDataPacket(this.todayNetWeightTotal, this.totalNetWeight);

                // 检查串口是否已打开，如果没有打开则打开
                if (!SerialPort.IsOpen)
                {
                    // If ConnSerialPort has not run, the port opens with the SerialPort defaults,
                    // such as COM1 at 9600 baud.
                    SerialPort.Open();
                }
                // 发送串口数据包
                SerialPort.Write(b, 0, b.Length);
                LogHelper.Customize($"数据对接[{SerialPort.PortName}]发送数据成功");
            }
            catch (Exception ex)
            {
                LogHelper.Error($"发送数据失败, 原因：{ex.Message}");
                // The bare throw rethrows the original exception with its stack trace after
                // logging, so callers still see the failure.
                throw;
            }
        }

        /// <summary>
        /// 发送串口数据包
        /// </summary>
        /// <param name="todayNetWeightTotal"></param>
        /// <param name="totalNetWeight"></param>
        public void Test_FetchDataAndSendSerialPacket(uint todayNetWeightTotal, uint totalNetWeight)
        {
            // This sends caller-supplied totals through the same framing and write path as
            // SendWeightPacket. It skips the queries and leaves the stored total fields unchanged.
            try
            {
                // 创建串口数据包
                byte[] b = CreateSerialDataPacket(todayNetWeightTotal, totalNetWeight);

                // 检查串口是否已打开，如果没有打开则打开
                if (!SerialPort.IsOpen)
                {
                    SerialPort.Open();
                }
                // 发送串口数据包
                SerialPort.Write(b, 0, b.Length);
                LogHelper.Customize($"数据对接[{SerialPort.PortName}]发送数据成功");
            }
            catch (Exception ex)
            {
                LogHelper.Error($"发送数据失败, 原因：{ex.Message}");
                throw;
            }
        }
        /// <summary>
        /// 连接串口
        /// </summary>
        public void ConnSerialPort()
        {
            try
            {
                // SerialPort rejects a PortName change while the port is open, so the port is
                // closed before the new settings are applied.
                if (SerialPort.IsOpen)
                {
                    SerialPort.Close();
                }
                SerialPort.PortName = SPApt_SerialPort;
                // int.Parse throws FormatException on non-numeric option text. The catch logs it,
                // and the port stays closed because it was closed above.
                SerialPort.BaudRate = int.Parse(SPApt_BaudRate);
                SerialPort.DataBits = int.Parse(SPApt_DataBits);
                // The saved strings are "1", "1.5" or "2" and parity is text from the form.
                // Enum.TryParse accepts a numeric string, so "1" and "2" map to those enum values;
                // "1.5" maps to OnePointFive, and the form's "奇校验" and "偶校验位" map to Odd and
                // Even. When a value does not parse, the fallback is One or None.
                SerialPort.StopBits = SPApt_StopBits == "1.5" ? StopBits.OnePointFive : Enum.TryParse(SPApt_StopBits, out StopBits k) ? k : StopBits.One;
                SerialPort.Parity = SPApt_Parity == "奇校验" ? Parity.Odd : SPApt_Parity == "偶校验位" ? Parity.Even : Enum.TryParse(SPApt_Parity, out Parity m) ? m : Parity.None;
                if (!SerialPort.IsOpen)
                {
                    SerialPort.Open();
                }
                if (SerialPort.IsOpen)
                {
                    LogHelper.Customize($"数据对接[{SerialPort.PortName}]发送数据成功");
                }
            }
            catch (Exception ex)
            {
                // PortName here is the newly assigned name only if the assignment was reached
                // before the failure. Otherwise it is the previous name.
                LogHelper.Error($"数据对接[{SerialPort.PortName}]未连接成功, 原因：{ex.Message}");
                throw;
            }
        }


        /// <summary>
        /// 计算当日数据
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        decimal ConvertDailyWeight(weight_informationEntity t)
        {
            // The comparisons are case-insensitive, so "T" and "KG" match. When unit1 is "t" and
            // weightUnit is "kg", 12.5 becomes 12500.
            if (t.unit1?.ToLower() == "t")
            {
                if (this.weightUnit?.ToLower() == "kg")
                {
                    return t.net_weight.GetValueOrDefault() * 1000;
                }
            }
            // When unit1 is "kg" and weightUnit is "t", 2500 becomes 2.5. The fraction is later
            // truncated by the uint cast on the sum.
            if (t.unit1?.ToLower() == "kg")
            {
                if (this.weightUnit?.ToLower() == "t")
                {
                    return t.net_weight.GetValueOrDefault() / 1000;
                }
            }
            // A null unit1, an unknown unit or matching units all return the weight unchanged. A
            // null net_weight counts as 0.
            return t.net_weight.GetValueOrDefault();
        }
        /// <summary>
        /// 计算累计数据
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        decimal ConvertCumulativeWeight(weight_informationEntity t)
        {
            // The rules match ConvertDailyWeight: "t" to "kg" multiplies by 1000, and "kg" to "t"
            // divides by 1000. For example, 3 t becomes 3000.
            if (t.unit1?.ToLower() == "t")
            {
                if (this.weightUnit?.ToLower() == "kg")
                {
                    return t.net_weight.GetValueOrDefault() * 1000;
                }
            }
            if (t.unit1?.ToLower() == "kg")
            {
                if (this.weightUnit?.ToLower() == "t")
                {
                    return t.net_weight.GetValueOrDefault() / 1000;
                }
            }
            // Records with a null net_weight add 0 to the cumulative sum.
            return t.net_weight.GetValueOrDefault();
        }
    }
}
