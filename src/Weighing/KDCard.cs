/*
 * Encodes, decodes and verifies EPC tag data that carries check bytes from a reflected CRC-16.
 * Each CRC is taken over tag bytes followed by the same six fixed bytes. EPCEncode puts the CRC's
 * high byte into the last of 12 output bytes. EPCDecode and CardVerify recompute the CRC over all
 * but the last two bytes and compare it with the tag's ending; EPCDecode then drops the matching
 * check bytes, and CardVerify reports how many matched.
 */
using System;
using System.Linq;

namespace Weighing
{
    /// <summary>
    /// 卡片常用操作类
    /// </summary>
    public class KDCard
    {
        /// <summary>
        /// EPC编码
        /// </summary>
        public static byte[] EPCEncode(byte[] EPCTag)
        {
            // Expects a tag of at most 12 bytes, or the copy into ret overruns. Only the first 10
            // bytes enter the CRC, zero-padded when shorter and followed by the fixed six.
            byte[] data = new byte[16];
            for (int i = 0; i < EPCTag.Length && i < 10; i++)
            {
                data[i] = EPCTag[i];
            }

            data[data.Length - 6] = 0x33;
            data[data.Length - 5] = 0x38;
            data[data.Length - 4] = 0x38;
            data[data.Length - 3] = 0x31;
            data[data.Length - 2] = 0x31;
            data[data.Length - 1] = 0x37;
            int crc = CRC_16(data);
            // A 10-byte tag gives its 10 bytes, a zero byte, then the CRC's high byte; a 12-byte
            // tag has its last byte replaced by that high byte.
            byte[] ret = new byte[12];
            for (int i = 0; i < EPCTag.Length; i++)
            {
                ret[i] = EPCTag[i];
            }

            ret[ret.Length - 1] = (byte)((crc & 0xff00) >> 8);
            return ret;
        }

        private static byte[] Hex2Bytes(byte[] epcTag)
        {
            if (epcTag == null)
            {
                return null;
            }

            // The array is six bytes longer than the tag minus its last two bytes, so it holds
            // that prefix followed by the fixed six. A 12-byte tag is checked over the same 16
            // bytes EPCEncode uses for its first 10. Expects at least two bytes.
            byte[] data = new byte[epcTag.Length + 4];
            for (int i = 0; i < epcTag.Length - 2; i++)
            {
                data[i] = epcTag[i];
            }

            data[data.Length - 6] = 0x33;
            data[data.Length - 5] = 0x38;
            data[data.Length - 4] = 0x38;
            data[data.Length - 3] = 0x31;
            data[data.Length - 2] = 0x31;
            data[data.Length - 1] = 0x37;
            int crc = CRC_16(data);
            int preRead = 0;
            // Both trailing bytes matching (low byte, then high byte) strips two bytes. Only the
            // last byte matching the high byte strips one; otherwise the tag is returned whole. A
            // 12-byte EPCEncode result matches fully only when the CRC's low byte is zero;
            // otherwise 11 bytes remain.
            if (crc == ((epcTag[epcTag.Length - 1] << 8 | epcTag[epcTag.Length - 2])))
            {
                preRead = 2;
            }
            else if ((byte)((crc & 0xff00) >> 8) == epcTag[epcTag.Length - 1])
            {
                preRead = 1;
            }
            else
            {
                preRead = 0;
            }

            return epcTag.Take(epcTag.Length - preRead).ToArray();
        }

        /// <summary>
        /// EPC解码
        /// </summary>
        public static string EPCDecode(string EPCTag)
        {
            string eTag = null;
            // Null, odd-length or non-hex input yields null. Otherwise the result is the tag
            // without its check bytes, as uppercase hex with no separators.
            byte[] data = HexStrTobyte(EPCTag);
            if (data != null)
            {
                data = Hex2Bytes(data);
                eTag = BitConverter.ToString(data).Replace("-", "");
            }

            return eTag;
        }

        /// <summary>
        /// Card Verify
        /// </summary>
        /// <param name="EPCTag"></param>
        /// <returns>1 Success, 2 差1 fail</returns>
        public static int CardVerify(byte[] EPCTag)
        {
            // Returns 2 when both trailing bytes equal the CRC (low then high), 1 when only the
            // last byte equals its high byte, and 0 otherwise, using the same test Hex2Bytes uses.
            // Expects a non-null tag of at least two bytes.
            byte[] data = new byte[EPCTag.Length + 4];
            for (int i = 0; i < EPCTag.Length - 2; i++)
            {
                data[i] = EPCTag[i];
            }

            data[data.Length - 6] = 0x33;
            data[data.Length - 5] = 0x38;
            data[data.Length - 4] = 0x38;
            data[data.Length - 3] = 0x31;
            data[data.Length - 2] = 0x31;
            data[data.Length - 1] = 0x37;
            int crc = CRC_16(data);
            if (crc == ((EPCTag[EPCTag.Length - 1] << 8 | EPCTag[EPCTag.Length - 2])))
            {
                return 2;
            }
            else if ((byte)((crc & 0xff00) >> 8) == EPCTag[EPCTag.Length - 1])
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Card Verify
        /// </summary>
        /// <param name="EPCTag"></param>
        /// <returns>1 Success, 2 差1 fail</returns>
        public static int CardVerify(string EPCTag)
        {
            return CardVerify(EPCTag.HexToBytes());
        }

        private static byte[] HexStrTobyte(string epcTag)
        {
            // Null, empty or odd-length strings give null, and so does any pair that is not hex:
            // 1A2b gives 1A 2B, but 1G gives null.
            if (string.IsNullOrEmpty(epcTag) || epcTag.Length % 2 != 0)
            {
                return null;
            }

            byte[] retBytes = new byte[epcTag.Length / 2];
            for (int i = 0; i < retBytes.Length; i++)
            {
                try
                {
                    retBytes[i] = Convert.ToByte(epcTag.Substring(i * 2, 2), 16);
                }
                catch
                {
                    return null;
                }
            }

            return retBytes;
        }

        /// <summary>
        /// CRC校验
        /// </summary>
        private static int CRC_16(byte[] data)
        {
            // Reflected CRC-16: starts at 0xFFFF, shifts right with polynomial 0x8408 and applies
            // no final XOR. The result lies in 0..0xFFFF, and callers split it into high and low
            // bytes.
            int wCRC = 0xffff;
            for (int j = 0; j < data.Length; j++)
            {
                wCRC ^= data[j];
                for (int i = 0; i < 8; i++)
                {
                    if ((wCRC & 1) != 0)
                    {
                        wCRC = (wCRC >> 1) ^ 0x8408;
                    }
                    else
                    {
                        wCRC = wCRC >> 1;
                    }
                }
            }

            return wCRC;
        }
    }
}
