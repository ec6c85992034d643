/*
 * Builds Modbus RTU request frames for an IO module at slave address 1 and decodes its replies
 * into ZSKJIOInfo. GetSendData makes a read request (function 0x04, start 0, count 0x30 = 48), and
 * GetWriteSingleData makes a single write (function 0x06) to one output. Both build six bytes and
 * then write the two bytes from StaticClass.CalculateCRC into positions 6 and 7. DataAnalysis
 * chooses its branch by the function code in byte 1, compared with SlaveType values, and fills
 * either the four inputs or one output. Instance is shared lazily, but the public constructor
 * still allows separate instances.
 */
namespace Weighing
{
    public class ZSKJIOControl
    {
        public ZSKJIOControl() { }
        private static ZSKJIOControl _instance = null;
        private static readonly object _sync = new object();
        /// <summary>
        /// Double-checked locking: the outer check skips the lock once the instance exists, and the
        /// inner check stops two threads that both saw null from each creating one.
        /// </summary>
        public static ZSKJIOControl Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_sync)//多线程里可以使用
                    {
                        if (_instance == null)
                        {
                            _instance = new ZSKJIOControl();
                        }
                    }
                }
                return _instance;
            }
        }
        /// <summary>
        /// 获取发送的指令
        /// </summary>
        /// <returns></returns>
        public byte[] GetSendData()
        {
            byte[] data = new byte[8]
            {0x01,
             0x04,
             0x00,
             0x00,
             0x00,
             0x30,
            0x00,0x00 };
            // The CRC covers the first data.Length - 2 = 6 bytes, so it must be computed after
            // every other byte is set.
            byte[] crc = StaticClass.CalculateCRC(data, data.Length - 2);
            data[6] = crc[0];
            data[7] = crc[1];
            return data;
        }

        /// <summary>
        /// 获取发送的指令
        /// </summary>
        /// <returns></returns>
        public byte[] GetWriteSingleData(int outIndex, int setBit)
        {
            // The (byte) casts keep only the low 8 bits, so outIndex 258 becomes 2, and both high
            // bytes stay 0.
            byte[] data = new byte[8]
            {0x01,
             0x06,
             0x00,
            (byte)outIndex,
             0x00,
             (byte)setBit,
            0x00,0x00 };
            byte[] crc = StaticClass.CalculateCRC(data, data.Length - 2);
            data[6] = crc[0];
            data[7] = crc[1];
            return data;
        }
        /// <summary>
        /// 解析读写线圈数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public ZSKJIOInfo DataAnalysis(byte[] data)
        {
            // Returns null when the data is too short; an unknown function code or output index
            // returns an info object whose flags are all false.
            ZSKJIOInfo info = new ZSKJIOInfo();
            // This length check only guards the function code. The input branch needs index 10
            // and the output branch index 5, and each checks its own length before reading.
            if (data == null || data.Length < 3)
            {
                LogHelper.Trace($"数据长度异常");
                return null;
            }
            bool bbit;
            var code = data[1];//功能码，判断输入还是输出
            switch (code)
            {
                case (byte)SlaveType.slave1:
                    {   //输入
                        if (data.Length < 11)
                        {
                            LogHelper.Trace($"数据长度异常");
                            return null;
                        }
                        // After address, function code and byte count, each register takes two
                        // bytes, and only the low byte of registers 0–3 (indices 4, 6, 8, 10) is
                        // tested.
                        bbit = data[3 + 1] != 0;
                        info.X1 = bbit;
                        bbit = data[5 + 1] != 0;
                        info.X2 = bbit;
                        bbit = data[7 + 1] != 0;
                        info.X3 = bbit;
                        bbit = data[9 + 1] != 0;
                        info.X4 = bbit;
                    }
                    break;
                case (byte)SlaveType.slave2:
                    {   //输出
                        if (data.Length < 6)
                        {
                            LogHelper.Trace($"数据长度异常");
                            return null;
                        }
                        // A write reply echoes the request: byte 3 is the output index and byte 5
                        // the value's low byte, so 01 06 00 02 00 01 sets Y3 true.
                        bbit = data[4 + 1] != 0;
                        switch (data[3])
                        {
                            case 0:
                                info.Y1 = bbit;
                                break;
                            case 1:
                                info.Y2 = bbit;
                                break;
                            case 2:
                                info.Y3 = bbit;
                                break;
                            case 3:
                                info.Y4 = bbit;
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                default:
                    break;
            }
            return info;
        }
    }
}
