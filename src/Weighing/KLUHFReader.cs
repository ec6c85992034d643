/*
 * Talks to a serial UHF card reader through the base class's SendData and card-ID event.
 * ReadSingleCard sends a fixed query frame. WriteEPCTagG2 wraps up to 15 EPC bytes in a frame made
 * of a length byte, a fixed address byte, command 0x04, a word count and a CRC. OnDataReceived
 * logs each reply as hex, and DecodeData accepts only CRC-checked replies for command 0x01. A
 * reply that yields data is raised as an uppercase hex card ID. The same CRC-16 routine both signs
 * outgoing frames and checks incoming ones, with the low byte stored first.
 */
namespace Weighing
{
    using System.IO.Ports;
    using System.Linq;

    public class KLUHFReader : UHFReader
    {
        private readonly byte[] cmd = new byte[] { 0x04, 0xFF, 0x01, 0x1B, 0xB4 };

        private readonly byte[] cmd2 = new byte[] { 0xA0, 0x03, 0x65, 0x00, 0xF8 };

        public override void ReadSingleCard() { SendData(cmd); }
        public override void WriteEPCTagG2(byte[] EPCBytes)
        {

            var datas = EncodeData(EPCBytes);

            SendData(datas);

        }

        /// <summary>
        /// 接收数据
        /// </summary>
        /// <param name="data"></param>
        protected override void OnDataReceived(byte[] data)
        {
            if (data != null && data.Length > 0)
            {
                string hexString = System.BitConverter.ToString(data).Replace('-', ' ');
                LogHelper.Trace("接收卡片数据：" + hexString);

                var bytes = DecodeData(data);
                if (bytes != null && bytes.Length > 0)
                {
                    // The hyphens are removed, so bytes 0xE2 0x00 0x1A become the card ID
                    // "E2001A".
                    var str = System.BitConverter.ToString(bytes).Replace("-", string.Empty);
                    RaiseCardIDReceivedEvent(this, new CardIDventArgs(str));
                    return;
                }
                LogHelper.Trace("解析后数据为空");

            }

        }


        private byte[] DecodeData(byte[] bytes)
        {
            byte[] value = null;
            if (bytes == null)
            {
                return value;
            }

            // A six-byte reply to command 0x04 with status 0 returns null, so OnDataReceived
            // raises no card event for it.
            if (bytes.Length == 6 && bytes[2] == 0x04 && bytes[3] == 0x00)
            {
                //设置成功
                return value;
            }
            // Any other frame shorter than nine bytes also returns null.
            if (bytes.Length >= 9)
            {
                if (bytes[2] != 0x01 || bytes[3] != 0x01)
                {
                    return value;
                }

                // The CRC covers all but the last two bytes, and the check value is stored low
                // byte first: CRC 0x1234 expects bytes[n-2]=0x34 and bytes[n-1]=0x12.
                int crc = CRC16_CCITT_FFFF(bytes.Take(bytes.Length - 2).ToArray());
                if (crc != bytes[bytes.Length - 1] * 256 + bytes[bytes.Length - 2])
                {
                    return value;
                }
                // bytes[5] is the data length; the copy reads bytes[6] through bytes[5+bytes[5]],
                // so the frame must contain that many bytes.
                value = new byte[bytes[5]];
                for (int i = 0; i < value.Length; i++)
                {
                    value[i] = bytes[6 + i];
                }
            }
            return value;
        }

        private byte[] EncodeData(byte[] bytes)
        {
            // EPC data is limited to 15 bytes; longer input is truncated.
            if (bytes.Length > 15)
            {
                bytes = bytes.Take(15).ToArray();
            }
            // The frame is ten bytes longer than the data; 12 EPC bytes give a 22-byte frame with
            // value[0]=21, its length without the first byte.
            byte[] value = new byte[bytes.Length + 10];
            value[0] = (byte)(value.Length - 1);
            value[1] = 0xff;
            value[2] = 0x04;
            // The byte count becomes 16-bit words, rounded up: 12 bytes give 6 and 13 give 7.
            int s = bytes.Length % 2 == 0 ? bytes.Length / 2 : bytes.Length / 2 + 1;
            value[3] = (byte)s;
            for (int i = 0; i < bytes.Length; i++)
            {
                // Data starts at offset 8; bytes 4 to 7 stay zero.
                value[i + 8] = bytes[i];
            }
            var crc = CRC16_CCITT_FFFF(value.Take(value.Length - 2).ToArray());
            // The CRC is stored low byte first, the same order DecodeData checks.
            value[value.Length - 2] = (byte)crc;
            value[value.Length - 1] = (byte)((65280 & crc) >> 8);
            return value;
        }

        /// <summary>
        /// The register starts at 0xFFFF and shifts right, XORing with 0x8408 (33800), the
        /// bit-reversed CCITT polynomial; no final XOR is applied, and the result fits in 16 bits.
        /// </summary>
        private int CRC16_CCITT_FFFF(byte[] data)
        {
            int wCRC = 65535;
            int i, j;
            for (i = 0; i < data.Length; i++)
            {
                wCRC ^= data[i];
                for (j = 0; j < 8; j++)
                {
                    if ((wCRC & 1) != 0)
                        wCRC = (wCRC >> 1) ^ 33800;
                    else
                        wCRC >>= 1;
                }
            }
            return wCRC;

        }
    }
}
