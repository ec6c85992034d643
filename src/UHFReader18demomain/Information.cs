/*
 * Builds reader command frames as byte arrays and checks tag EPCs against a salted signature.
 * Frames end in one of two ways: a two-byte CRC from uiCrc16Cal with the low byte first, or, for
 * frames that start with 0xA0, a one-byte CheckSum. Both EPC writers take a CRC over a 16-byte
 * block made of up to ten EPC bytes followed by CardSalt, and store that CRC's high byte as the
 * last data byte. IsKDCard rebuilds the same block to test a tag.
 */
using System;
using System.Linq;

namespace UHFReader18demomain
{
    public class Information
    {
        /// <summary>
        /// 卡片校验盐值
        /// </summary>
        private static readonly byte[] CardSalt = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// Crc16 校验
        /// </summary>
        /// <param name="data">Byte Array结构的数据帧</param>
        /// <returns>Int 型</returns>
        public static int uiCrc16Cal(byte[] data)
        {
            // Reflected CRC-16 with polynomial 0x8408 (the bit-reversed 0x1021), an initial value
            // of 0xFFFF and no final XOR. The result stays within 16 bits, and an empty array
            // returns 0xFFFF.
            int crc = 0xFFFF;

            for (int i = 0; i < data.Length; i++)
            {
                crc = (crc) ^ (data[i]);
                for (int j = 0; j < 8; j++)
                {
                    if (((crc) & 1) != 0)
                        crc = ((crc) >> 1) ^ 0x8408;
                    else
                        crc >>= 1;
                }
            }
            return crc;
        }

        /// <summary>
        /// 获取读写器设备信息
        /// </summary>
        /// <returns>Byte Array</returns>
        public static byte[] GetReaderInformation()
        {
            byte[] Information = { 0x04, 0xff, 0x21, 0x19, 0x95 };
            return Information;
        }


        public static byte[] GetWorkModeParameter(byte UHFReaderAdr)
        {
            byte[] GetModeParameter = { 0x04, UHFReaderAdr, 0x36, 0x00, 0x00 };
            int CrcValue = uiCrc16Cal(GetModeParameter.Take(3).ToArray());
            GetModeParameter[3] = Convert.ToByte((CrcValue & 0xff));
            GetModeParameter[4] = Convert.ToByte((CrcValue & 0xff00) >> 8);
            return GetModeParameter;
        }

        public static byte[] SetWorkMode(byte UHFReaderAdr, byte[] Parameter)
        {
            // Parameter needs at least six elements; only Parameter[0..5] are used, at indexes 3
            // to 8. The CRC of those first nine bytes fills indexes 9 and 10.
            byte[] ClearBuffer = { 0x0A, UHFReaderAdr, 0x35, Parameter[0], Parameter[1], Parameter[2], Parameter[3], Parameter[4], Parameter[5], 0x00, 0x00 };
            int CrcValue = uiCrc16Cal(ClearBuffer.Take(9).ToArray());
            ClearBuffer[9] = Convert.ToByte((CrcValue & 0xff));
            ClearBuffer[10] = Convert.ToByte((CrcValue & 0xff00) >> 8);

            return ClearBuffer;
        }


        public static byte[] Inventory_G2()
        {
            byte[] Inventory_G2 = { 0x04, 0xff, 0x01, 0x1b, 0xb4 };
            return Inventory_G2;
        }

        /// <summary>
        /// 生成写标签EPC指令
        /// </summary>
        /// <returns>Byte Array</returns>
        public static byte[] WriteEPC_G2(byte[] EPCnum)
        {
            byte[] signdata = new byte[16];
            byte[] writedata;
            byte[] Outdata;
            int signcrc;
            int crcvalue;

            for (int i = 0; i < EPCnum.Length && i < 10; i++)
                signdata[i] = EPCnum[i];
            for (int i = 0; i < CardSalt.Length; i++)
                signdata[signdata.Length - CardSalt.Length + i] = CardSalt[i];

            signcrc = uiCrc16Cal(signdata);

            writedata = new byte[12];
            // EPCnum may hold at most 12 bytes, or this loop runs out of range. Index 11 is then
            // overwritten with the signature's high byte, so a 12-byte EPC loses its last byte.
            for (int i = 0; i < EPCnum.Length; i++)
                writedata[i] = EPCnum[i];
            writedata[writedata.Length - 1] = ((byte)((signcrc & 0xff00) >> 8));

            // Builds a 22-byte frame. Index 0 is 21 and index 3 is EPCnum.Length/2+1 (7 for a
            // 12-byte EPC). Indexes 4-7 stay zero, the data fills 8-19, and the CRC of bytes 0-19
            // goes to 20 (low) and 21 (high).
            Outdata = new byte[writedata.Length + 10];
            Outdata[0] = ((byte)(writedata.Length + 9));
            Outdata[1] = 0xff;
            Outdata[2] = 0x04;
            Outdata[3] = ((byte)(EPCnum.Length / 2 + 1));
            for (int i = 0; i < writedata.Length; i++)
                Outdata[8 + i] = writedata[i];

            crcvalue = uiCrc16Cal(Outdata.Take(Outdata.Length - 2).ToArray());
            Outdata[Outdata.Length - 2] = ((byte)crcvalue);
            Outdata[Outdata.Length - 1] = ((byte)((crcvalue & 0xff00) >> 8));

            return Outdata;
        }

        public static byte CheckSum(byte[] data)
        {
            // Sums the bytes modulo 256 and negates the total in two's complement, so the data
            // plus the checksum add up to 0 mod 256. For example, {0x01,0x02} sums to 0x03 and
            // gives 0xFD; an empty array gives 0x00.
            byte check = 0x00;
            for (int i = 0; i < data.Length; i++)
            {
                check += data[i];
            }
            check = ((byte)(~(check) + 0x01));
            return check;
        }


        public static byte[] JTInventory_G2()
        {
            // The last byte is CheckSum of the first four: 0xA0+0x03+0x82+0x00 = 0x125, whose low
            // byte 0x25 negates to 0xDB. The other two JT frames follow the same rule.
            byte[] Inventory_G2 = { 0xa0, 0x03, 0x82, 0x00, 0xdb };
            return Inventory_G2;
        }

        public static byte[] JTStopRead()
        {
            byte[] Inventory_G2 = { 0xa0, 0x03, 0xa8, 0x00, 0xb5 };
            return Inventory_G2;
        }
        public static byte[] JTResetReader()
        {
            byte[] Inventory_G2 = { 0xa0, 0x03, 0x65, 0x00, 0xf8 };
            return Inventory_G2;
        }


        /// <summary>
        /// 生成写标签EPC指令
        /// </summary>
        /// <returns>Byte Array</returns>
        public static byte[] JTWriteEPC_G2(byte[] EPCnum)
        {
            byte[] signdata = new byte[16];
            byte[] writedata;
            byte[] Outdata;
            int signcrc;
            byte check;

            for (int i = 0; i < 10 && i < EPCnum.Length; i++)
                signdata[i] = EPCnum[i];
            for (int i = 0; i < CardSalt.Length; i++)
                signdata[signdata.Length - CardSalt.Length + i] = CardSalt[i];

            signcrc = uiCrc16Cal(signdata);

            // writedata is 12 bytes, as in WriteEPC_G2, with the same limits: EPCnum holds at most
            // 12 bytes, and index 11 is replaced by the signature's high byte.
            writedata = new byte[signdata.Length - 4];
            for (int i = 0; i < EPCnum.Length; i++)
                writedata[i] = EPCnum[i];
            writedata[writedata.Length - 1] = ((byte)((signcrc & 0xff00) >> 8));

            // 标签写入：数据块是带校验的EPC
            Outdata = new byte[writedata.Length + 8];
            // Fills a 20-byte frame: index 1 is 18, index 6 is the data length in byte pairs (6),
            // the data fills 7-18, and index 19 is CheckSum of bytes 0-18.
            Outdata[0] = 0xa0;
            Outdata[1] = (byte)(writedata.Length + 6);
            Outdata[2] = 0xAB;
            Outdata[3] = 0x00;
            Outdata[4] = 0x01;
            Outdata[5] = 0x02;
            Outdata[6] = (byte)(writedata.Length / 2);
            for (int i = 0; i < writedata.Length; i++)
                Outdata[7 + i] = writedata[i];

            check = Information.CheckSum(Outdata.Take(Outdata.Length - 1).ToArray());
            Outdata[Outdata.Length - 1] = check;
            return Outdata;
        }

        public static int IsKDCard(byte[] EPCnum)
        {
            // The block is EPCnum minus its last two bytes, followed by the salt, so for a 12-byte
            // EPC it matches the block the writers sign. EPCnum needs at least two bytes.
            byte[] Outdata = new byte[EPCnum.Length + 4];
            int crcvalue;

            for (int i = 0; i < EPCnum.Length - 2; i++)
                Outdata[i] = EPCnum[i];
            for (int i = 0; i < CardSalt.Length; i++)
                Outdata[Outdata.Length - CardSalt.Length + i] = CardSalt[i];

            crcvalue = uiCrc16Cal(Outdata);

            // Returns 2 when the last two bytes hold the full CRC (second-to-last as the low
            // byte). Returns 1 when only the last byte equals the CRC's high byte, as the writers
            // store it. Returns 0 otherwise.
            if (crcvalue == (EPCnum[EPCnum.Length - 1] << 8 | EPCnum[EPCnum.Length - 2]))
                return 2;
            else if (((byte)((crcvalue & 0xff00) >> 8)) == EPCnum[EPCnum.Length - 1])
                return 1;
            return 0;
        }


        public Information()
        {
        }
    }
}
