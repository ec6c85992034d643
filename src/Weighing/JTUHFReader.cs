/*
 * Talks to a UHF card reader in byte frames. ReadSingleCard and WriteEPCTagG2 build command frames
 * and hand them to the base class's SendData, while OnDataReceived parses each received byte
 * block. A recognised frame yields a card ID, which is raised through RaiseCardIDReceivedEvent as
 * uppercase hex; anything else is only logged. Outgoing frames end with a ComputeChecksum byte,
 * and incoming frames headed 00 are checked with the same function.
 */
using HslCommunication.BasicFramework;
using System;
using System.IO.Ports;
using System.Linq;

namespace Weighing
{
    public class JTUHFReader : UHFReader
    {
        /// <summary>
        /// The last byte is the ComputeChecksum of the four before it: A0+03+82+00 = 0x125, low
        /// byte 0x25, two's complement 0xDB.
        /// </summary>
        private readonly byte[] CMD_GetEPCID = { 0xA0, 0x03, 0x82, 0x00, 0xDB };
        /// <summary>
        /// Same rule: A0+03+A8+00 = 0x14B, low byte 0x4B, two's complement 0xB5.
        /// </summary>
        private readonly byte[] CMD_WriteCart = { 0xA0, 0x03, 0xA8, 0x00, 0xB5 };

        public JTUHFReader() : base()
        { }

        public override void ReadSingleCard()
        {
            this.SendData(this.CMD_GetEPCID);
        }

        public override void WriteEPCTagG2(byte[] EPCBytes)
        {
            byte[] sendByte = GetWriteCartCmd(EPCBytes);
            this.SendData(sendByte);
        }

        /// <summary>
        /// Null or empty input is ignored. Each block passed in is parsed on its own, with no
        /// buffering between calls here.
        /// </summary>
        protected override void OnDataReceived(byte[] data)
        {
            if (data != null && data.Length > 0)
            {
                string str = BitConverter.ToString(data).Replace('-', ' ');
                LogHelper.Trace($"jt uhf reader recv data:{str}");

                byte[] id = this.GetCartIDBytes(data);

                if (id != null && id.Length > 0)
                {
                    // ID bytes E2 00 34 become the string E20034.
                    string cartID = BitConverter.ToString(id).Replace("-", string.Empty);
                    this.RaiseCardIDReceivedEvent(this, new CardIDventArgs(cartID));
                }
                else
                {
                    LogHelper.Trace("not found epc id from recv data");
                }
            }
        }

        /// <summary>
        /// Expects a non-null ID; bytes past the twelfth are cut off. The frame has n + 8 bytes:
        /// fixed bytes, then byte 1 = n + 6 (frame length minus 2, as in the fixed commands), the
        /// word count in byte 6, the ID from byte 7, and the checksum of all earlier bytes last.
        /// </summary>
        private byte[] GetWriteCartCmd(byte[] id)
        {
            if (id.Length > 12)
            {
                id = id.Take(12).ToArray();
            }

            byte[] bys = new byte[8 + id.Count()];
            bys[0] = 160;
            bys[1] = (byte)(6 + id.Count());
            bys[2] = 171;
            bys[3] = 0;
            //1-单个写入,2-连续写入
            bys[4] = 1;
            //2-epc区
            bys[5] = 2;
            //字数
            int workLength = id.Length % 2 == 0 ? id.Length / 2 : (id.Length / 2 + 1);
            // The word count rounds up to whole 16-bit words: 12 bytes give 6 and 5 bytes give 3.
            bys[6] = (byte)workLength;
            for (int i = 0; i < id.Count(); i++)
            {
                bys[7 + i] = id[i];
            }

            // A 12-byte ID gives a 20-byte frame with byte 1 = 18, byte 6 = 6, and the checksum of
            // bytes 0–18 in byte 19.
            byte checksum = this.ComputeChecksum(bys, 0, bys.Length - 1);
            bys[bys.Length - 1] = checksum;
            return bys;
        }

        /// <summary>
        /// Returns null unless one of the layouts below matches. Frames starting 00 00 carry a
        /// trailing FF and a verified checksum; frames starting E0 carry a length in byte 1 and are
        /// not checksum-verified.
        /// </summary>
        private byte[] GetCartIDBytes(byte[] bys)
        {
            byte[] cardID = null;
            if (bys != null && bys.Length > 0)
            {
                byte head = bys[0];
                int codeLen;
                byte checksum;
                switch (head)
                {
                    case 0x00:
                        if (bys.Length > 2 && bys[1] == 0x00)
                        {
                            // Fixed 17-byte form: the ID is in bytes 2–13, the checksum of bytes
                            // 0–14 is in byte 15, and FF is in byte 16.
                            if (bys.Length == 17 && bys[16] == 0xff)
                            {
                                codeLen = 12;
                                byte sum = this.ComputeChecksum(bys, 0, bys.Length - 2);
                                checksum = bys[15];
                                if (sum == checksum)
                                {
                                    cardID = new byte[codeLen];
                                    Array.Copy(bys, 2, cardID, 0, cardID.Length);
                                }
                            }
                            else
                            {
                                // Length-prefixed form: byte 2 holds the ID length L, and the ID
                                // occupies bytes 3 to L+2. The checksum of bytes 0 to L+3 sits at
                                // L+4, with FF at L+5. For L = 12 the frame needs at least 18
                                // bytes, with FF at index 17.
                                codeLen = bys[2];
                                if (bys.Length > codeLen + 5 && bys[codeLen + 5] == 0xff)
                                {
                                    byte sum = this.ComputeChecksum(bys, 0, codeLen + 3 + 1);
                                    checksum = bys[codeLen + 3 + 1];
                                    if (sum == checksum)
                                    {
                                        cardID = new byte[codeLen];
                                        Array.Copy(bys, 3, cardID, 0, cardID.Length);
                                    }
                                }
                            }
                        }
                        break;

                    case 0xE0:
                        // Byte 1 is a length N. With byte 2 = 0x82 and at least N + 2 bytes, the
                        // ID is the N − 4 bytes starting at byte 5. N = 16 gives a 12-byte ID from
                        // bytes 5–16, while N = 4 gives an empty ID, which OnDataReceived treats
                        // as none.
                        int lengthReaded = bys.Length > 2 ? bys[1] : 0;
                        if (lengthReaded >= 4 && bys[2] == 0x82 && bys.Length >= (lengthReaded + 2))
                        {
                            cardID = new byte[lengthReaded - 4];
                            Array.Copy(bys, 5, cardID, 0, cardID.Length);
                        }
                        break;
                }
            }

            return cardID;
        }

        /// <summary>
        /// Same two's-complement checksum as ComputeChecksum, taken over the whole array.
        /// </summary>
        private byte GetValideCheckSum(byte[] bytes)
        {
            byte sum = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                sum = (byte)(sum + bytes[i]);
            }

            sum = (byte)(~sum + 1);
            return sum;
        }

        /// <summary>
        /// Adds the bytes modulo 256 and returns the two's complement, so the covered bytes plus
        /// the result sum to zero modulo 256; the fixed commands above show a worked value.
        /// </summary>
        private byte ComputeChecksum(byte[] bytes, int start, int length)
        {
            byte sum = 0;
            for (int i = start; i < (start + length); i++)
            {
                sum = (byte)(sum + bytes[i]);
            }

            sum = (byte)(~sum + 1);
            return sum;
        }
    }
}
