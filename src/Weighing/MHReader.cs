/*
 * Builds an RFID reader on RFIDReader. ReadSingleCard sends a fixed command, and each received
 * buffer is checked as one reply frame that becomes a card ID event when valid. A frame is
 * accepted only if it has at least 12 bytes, starts with one of two known five-byte headers and
 * has a matching check byte at index 11.
 */
using System;
using System.Linq;

namespace Weighing
{
    public class MHReader : RFIDReader
    {
        public MHReader(bool isServer)
        {
            IsServer = isServer;
        }

         private readonly byte[] Cmd_ReadCards = new byte[] { 0x01, 0x08, 0xA1, 0x20, 0x00, 0x01, 0x00, 0x76 };

        public override void ReadSingleCard()
        {
            SendData(Cmd_ReadCards);
        } 
 
        protected override void OnDataReceived(byte[] data)
        {
            UnpackFrames(data);
        }

        void UnpackFrames(byte[] data)
        {
            byte[] recFrame = data;
            if (recFrame.Length >= 12)
            {
                var head = BitConverter.ToString(recFrame).Replace("-", string.Empty).Substring(0, 10);
                //黑ID和蓝ID前十个固定，区分要分不同的值
                if (new string[] { "0108A12200", "0108A02200" }.Contains(head))
                {
                    if (recFrame[11] == CalCheckSum(recFrame, 0, 11))
                    {
                         // Bytes 7 to 10 become 8 uppercase hex digits, e.g. 12 34 AB CD gives
                         // 1234ABCD.
                         var cardID = BitConverter.ToString(recFrame.Skip(7).Take(4).ToArray()).Replace("-", string.Empty);

                        RaiseCardIDReceivedEvent(this, new CardIDventArgs(cardID));                      
                    } 
                }
            }
        }


        byte CalCheckSum(byte[] frame)
        {
            if (frame == null || frame.Length < 1)
                return 0x00;
            return CalCheckSum(frame, 0, frame.Length);
        }

        /// <summary>
        /// XORs the bytes in range and then inverts the result, e.g. an XOR of 0x5A gives 0xA5; a
        /// range past the array end returns 0.
        /// </summary>
        byte CalCheckSum(byte[] frame, int start, int length)
        {
            byte checkSum = 0x00;

            if (frame == null || frame.Length < start + length)
                return 0x00;

            for (int i = start; i < start + length; i++)
            {
                checkSum ^= frame[i];
            }
            checkSum = (byte)~checkSum;
            return checkSum;
        }



    }
}
