/*
 * Talks to a belt-scale meter over a serial port using Modbus RTU-style frames. SendCommand runs
 * directly or on a background thread via SendCommandThread. For each station address it builds an
 * 8-byte read request with function code 4, a start register from GetStartAddress and a count of
 * 6, appends the CRC, writes the frame and raises SXLCAfterSended. ReceivedData checks the same
 * CRC on each 17-byte reply and decodes accumulation, speed and flow; the overload with the out
 * parameter returns only the accumulation. One shared instance is reached through MeterSXLC.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using Weighing;

namespace ALVIMEX.Device
{
    /// <summary>
    ///  山西力创的速度仪表仪表
    /// </summary>
    public class BeltScaleSXLC
    {
        private static BeltScaleSXLC _meterSXLC;
        private BeltScaleSXLC()
        {
        }
        /// <summary>
        /// Creates the instance on the first read and returns that same object afterwards; the
        /// constructor is private, so this property is the only way to get one.
        /// </summary>
        public static BeltScaleSXLC MeterSXLC
        {
            get
            {
                if (_meterSXLC == null)
                {
                    _meterSXLC = new BeltScaleSXLC();
                }
                return _meterSXLC;
            }
        }
        /// <summary>
        /// 读取累积值
        /// </summary>
        /// <param name="receiveddata"></param>
        /// <returns></returns>
        public double ReceivedData(byte[] receiveddata, out int weighbridgeIndex)
        {
            // Reports the first byte as the meter index and returns the decoded accumulation, or
            // -1 when the frame is short or fails the CRC. A null array throws on Length, which
            // the catch logs, so the result is -1 with index 0.
            var ret = -1.0;
            weighbridgeIndex = 0;
            try
            {
                if(receiveddata.Length != 0)
                {
                    weighbridgeIndex =receiveddata[0];
                }
                var dic = ReceivedData(receiveddata);
                if (dic != null)
                {
                    ret = dic["accumulation"];
                }
            }
            catch(Exception ex)
            {
                LogHelper.Error($"山西力创皮带称取数据报错：{ex.Message},仪表:{weighbridgeIndex}");
            }
          
            return ret;
        }
        public Dictionary<string, double> ReceivedData(byte[] receiveddata)
        {
            // Every key starts at -1, so frames shorter than 17 bytes or with a bad CRC come back
            // with all three values at -1.
            var dic = new Dictionary<string, double>();
            dic.Add("accumulation", -1);//累积值
            dic.Add("speed", -1);//速度
            dic.Add("flow", -1);//流量
            if (receiveddata == null || receiveddata.Length < 17) return dic;

            // Bytes 0 to 14 are checked; the reply carries the CRC low byte at index 15 and the
            // high byte at 16.
            ushort crcCode = CRC(receiveddata, 15);
            byte crcLow = (byte)(crcCode & 0xFF);
            byte crcHigh = (byte)((crcCode & 0xFF00) >> 8);
            if (crcLow != receiveddata[15] || crcHigh != receiveddata[16])
            {
                return dic;
            }

            //三四五六
            var arr1 = receiveddata.Skip(3).Take(4).Reverse().ToArray();
            //七八九十
            var arr2 = receiveddata.Skip(7).Take(4).Reverse().ToArray();
            //十一十二十三十四
            var arr3 = receiveddata.Skip(11).Take(4).Reverse().ToArray();


            // Each 4-byte field is big-endian in the frame and is reversed for BitConverter on a
            // little-endian host. For example, bytes 3 to 6 = 00 00 30 39 give 12345, so
            // accumulation is 12.345; the same bytes at 7 to 10 give a speed of 1234.5.
            dic["accumulation"] = BitConverter.ToInt32(arr1, 0) * 0.001;
            dic["speed"] = BitConverter.ToInt32(arr2, 0) * 0.1;
            dic["flow"] = BitConverter.ToInt32(arr3, 0) * 0.001;
            return dic;
        }
        /// <summary>
        /// Runs SendCommand on a background thread so the caller is not held up by the 200 ms
        /// pauses; SXLCAfterSended then fires on that thread.
        /// </summary>
        public void SendCommandThread(SerialPort sp, byte[] addresses, StartAddress startAddress)
        {
            var thread = new System.Threading.Thread(() =>
            {
                SendCommand(sp, addresses, startAddress);
            });
            thread.IsBackground = true;
            thread.Start();

        }
        public delegate void SXLCAfterSendedHandle(byte[] data);
        public event SXLCAfterSendedHandle SXLCAfterSended;

        /// <summary>
        /// Members have values 0 to 13, and GetStartAddress maps each to twice its position, which
        /// is the register start byte its name shows.
        /// </summary>
        public enum StartAddress
        {
            /// <summary>
            /// 累积流量
            /// </summary>
            H0000,
            /// <summary>
            /// 瞬时速度
            /// </summary>
            H0002,
            /// <summary>
            /// 瞬时流量
            /// </summary>
            H0004,
            /// <summary>
            /// 带宽
            /// </summary>
            H0006,
            /// <summary>
            /// 比例系统
            /// </summary>
            H0008,
            /// <summary>
            /// 零点
            /// </summary>
            H000a,
            H000c,
            H000e,
            H0010,
            H0012,
            H0014,
            H0016,
            H0018,
            H001a
        }
        /// <summary>
        /// 发送后线程
        /// </summary>
        /// <param name="address"></param>
        public void SendCommand(SerialPort sp, byte[] addresses, StartAddress startAddress)
        {
            string sendCommText = "";
            try
            {
                foreach (var addr in addresses)
                {
                    // Pauses 200 ms before each frame, including the first, so a run over n
                    // addresses takes at least n × 200 ms.
                    System.Threading.Thread.Sleep(200);
                    // Request layout: station address, function 4, start register high byte 0 and
                    // low byte, register count 0x0006, then two CRC bytes that are filled in
                    // below.
                    var array = new byte[]
                            {
                         addr, 4, 0, GetStartAddress(startAddress), 0, 6,0,0
                            };

                    // The CRC covers the first six bytes and is stored low byte first; for
                    // example, 0x1234 puts 0x34 at index 6 and 0x12 at index 7.
                    ushort crc = CRC(array, 6);
                    array[6] = CRCHL(crc, false);
                    array[7] = CRCHL(crc, true);

                    // Kept so the catch can log the last frame built; an exception also stops the
                    // remaining addresses from being sent.
                    sendCommText = BitConverter.ToString(array).Replace("-", " ");
                    sp.Write(array, 0, array.Length);

                    if (SXLCAfterSended != null)
                    {
                        SXLCAfterSended(array);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error($"山西力创皮带称发数据报错：{ex.Message},发送数据：{sendCommText},仪表:{addresses.ToInt32()}");
            }

        }
        private byte CRCHL(ushort crc, bool isHigh)
        {
            if (isHigh)
            {
                return (byte)((crc & 0xFF00) >> 8);
            }
            else
            {
                return (byte)(crc & 0xFF);
            }
        }

        /// <summary>
        /// Modbus CRC-16: starts at 0xFFFF and XORs each byte into the low bits. It then shifts
        /// right eight times, XORing 0xA001 whenever the dropped bit was 1. Only the first nLength
        /// bytes are used.
        /// </summary>
        private ushort CRC(byte[] buf, int nLength)
        {
            ushort crc = 0xffff;
            for (int i = 0; i < nLength; i++)
            {
                crc = (ushort)(crc ^ (buf[i]));
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x0001) > 0)
                    {
                        crc = (ushort)(crc >> 1);
                        crc = (ushort)(crc & 0x7fff);
                        crc = (ushort)(crc ^ 0xa001);
                    }
                    else
                    {
                        crc = (ushort)(crc >> 1);
                        crc = (ushort)(crc & 0x7fff);
                    }
                }
            }
            return crc;
        }

        /// <summary>
        /// 获取起始地址
        /// </summary>
        /// <param name="addr"></param>
        /// <returns></returns>
        public byte GetStartAddress(StartAddress addr)
        {
            byte ret = 0x00;
            // Values outside the listed members fall through and return 0x00.
            switch (addr)
            {
                case StartAddress.H0000:
                    ret = 0x00;
                    break;
                case StartAddress.H0002:
                    ret = 0x02;
                    break;
                case StartAddress.H0004:
                    ret = 0x04;
                    break;
                case StartAddress.H0006:
                    ret = 0x06;
                    break;
                case StartAddress.H0008:
                    ret = 0x08;
                    break;
                case StartAddress.H000a:
                    ret = 0x0a;
                    break;
                case StartAddress.H000c:
                    ret = 0x0c;
                    break;
                case StartAddress.H000e:
                    ret = 0x0e;
                    break;
                case StartAddress.H0010:
                    ret = 0x10;
                    break;
                case StartAddress.H0012:
                    ret = 0x12;
                    break;
                case StartAddress.H0014:
                    ret = 0x14;
                    break;
                case StartAddress.H0016:
                    ret = 0x16;
                    break;
                case StartAddress.H0018:
                    ret = 0x18;
                    break;
                case StartAddress.H001a:
                    ret = 0x1a;
                    break;
            }
            return ret;
        }

    }
}
