/*
 * Builds byte frames for networked LED display cards and sends them over UDP. VoicePlay frames a
 * text string with a length header and an XOR checksum, then sends it from a fixed local port.
 * LedPlay packs GB2312 text lines with colour and font settings into a frame and hands it to Send.
 * ComSend only assembles a CRC-terminated frame and returns it. Send opens a short-lived UDP
 * client for each call and waits for one reply. LedPlay and ComSend share GetColor to map a
 * System.Drawing colour to the card's colour code, and ComSend reads the static Color field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Weighing.Comm
{
    public static partial class LongQiLED
    {
        /// <summary>
        /// Socket state for VoicePlay, replaced on each of its calls: the local endpoint on port
        /// 1020, the client bound to it, and the remote endpoint on port 8453.
        /// </summary>
        private static IPEndPoint iep1 = null;
        private static UdpClient Socketudp = null;
        private static IPEndPoint _iepkz = null;
        public static string IP;
        public static int Port;
        /// <summary>
        /// Colour name that ComSend reads through Color.FromName; null or empty gives colour code
        /// 0.
        /// </summary>
        public static string Color;
        public static string ComName;
        /// <summary>
        /// Two-byte prefixes; LedPlay writes FeatureCodeAD at the start of its payload.
        /// </summary>
        private static readonly byte[] FeatureCodeAA = new byte[] { 0x55, 0xaa };
        private static readonly byte[] FeatureCodeAD = new byte[] { 0x55, 0xad };
        private static readonly byte[] FeatureCodeCC = new byte[] { 0x55, 0xcc };
        private static readonly byte[] FeatureCodeDD = new byte[] { 0x55, 0xdd };
        #region 语音播报


        /// <summary>
        /// 语音播报
        /// </summary>
        /// <param name="voiceContent">播报文本内容</param>
        public static byte[] VoicePlay(string voiceContent, string ip)
        {
            // Closes any client left from an earlier call so that port 1020 can be bound again
            // below.
            if (Socketudp != null)
            {
                Socketudp.Close();
            }
            // Returned on every path; on the early returns it is still all zeros.
            byte[] VoicePlayReturn = new byte[2048];
            if (string.IsNullOrEmpty(voiceContent))
            {
                return VoicePlayReturn;
            }
            byte[] TextBytes;
            if (ip != null)
            {
                iep1 = new IPEndPoint(IPAddress.Any, 1020);
                Socketudp = new UdpClient(iep1);
                // The card is addressed on UDP port 8453, the same port LedPlay passes to Send.
                _iepkz = new IPEndPoint(IPAddress.Parse(ip.Trim()), 8453);
                // A 60-byte block of zeros is sent before the framed text.
                byte[] arr = new byte[60];
                Socketudp.Send(arr, 60, _iepkz);
                if (Socketudp == null)
                {
                    LogHelper.Trace("红字LED控制卡语音设备没有初始化");
                    return VoicePlayReturn;
                }
            }
            else
            {
                return VoicePlayReturn;
            }
            // Encoding.Default follows the machine's ANSI code page, so these bytes can differ
            // from the GB2312 bytes that LedPlay sends.
            TextBytes = Encoding.Default.GetBytes(voiceContent);
            VoicePlayReturn[0] = 34;
            VoicePlayReturn[1] = 34;
            VoicePlayReturn[2] = 0;
            VoicePlayReturn[3] = 0;
            VoicePlayReturn[4] = 0;
            // Header lengths come from the text byte count n: bytes 5-7 hold n+8 as a 24-bit
            // big-endian value, bytes 8-9 hold n+6 and bytes 11-12 hold n+3. For n=4 these are
            // 0,0,12 then 0,10 then 0,7.
            VoicePlayReturn[5] = (byte)((TextBytes.Length + 8) >> 16);
            VoicePlayReturn[6] = (byte)((TextBytes.Length + 8) >> 8);
            VoicePlayReturn[7] = (byte)(TextBytes.Length + 8);
            VoicePlayReturn[8] = (byte)((TextBytes.Length + 6) >> 8);
            VoicePlayReturn[9] = (byte)(TextBytes.Length + 6);
            VoicePlayReturn[10] = 253;
            VoicePlayReturn[11] = (byte)((TextBytes.Length + 3) >> 8);
            VoicePlayReturn[12] = (byte)(TextBytes.Length + 3);
            VoicePlayReturn[13] = 1;
            VoicePlayReturn[14] = 0;
            // The text starts at index 15, so the 2048-byte buffer holds at most 2032 text bytes
            // plus the checksum; more text than that throws.
            Buffer.BlockCopy(TextBytes, 0, VoicePlayReturn, 15, TextBytes.Length);
            // The checksum byte is the XOR of every byte from index 10 through the last text byte.
            // For n=4 it sits at index 19 and covers indexes 10-18.
            VoicePlayReturn[15 + TextBytes.Length] = 0;
            for (int i = 10; i < 15 + TextBytes.Length; i++)
            {
                VoicePlayReturn[15 + TextBytes.Length] = (byte)(VoicePlayReturn[15 + TextBytes.Length] ^ VoicePlayReturn[i]);
            }
            // Sends the header, text and checksum, n+16 bytes in all (20 bytes for n=4).
            Socketudp.Send(VoicePlayReturn, TextBytes.Length + 16, _iepkz);
            // Blocks the calling thread for 5 seconds before the socket is closed.
            Thread.Sleep(5000);
            Socketudp.Close();
            return VoicePlayReturn;
        }

        #endregion


        #region 信息发布

        /// <param name="lines">文本行内容 </param>
        public static void LedPlay(string[] lines, string ip, Color? color = null)
        {
            try
            {
                // A null array is treated as empty, which produces a frame with zero text bytes.
                if (lines == null)
                {
                    lines = new string[0];
                }
                float fontsize = 1.6f;//字高比例
                int i;
                List<byte> list;
                List<byte> retList;
                List<byte> outList = new List<byte>();
                list = new List<byte>();
                retList = new List<byte>();
                for (i = 0; i < lines.Length; i++)
                {
                    string strLine = i < lines.Length ? lines[i] : string.Empty;
                    // Each line is GB2312-encoded and ends with a 0x0A byte, so lines "AB" and "C"
                    // give 41 42 0A 43 0A.
                    retList.AddRange(Encoding.GetEncoding("GB2312").GetBytes(strLine));
                    retList.Add(0x0A);
                }
                byte TextColor = GetColor(color);
                // GetColor returns 0 only for a null colour; here that becomes 1, the same code
                // Red gets.
                if (TextColor == 0) { TextColor = 0x01; }
                list.AddRange(FeatureCodeAD);//控制卡特征码
                list.Add(0x00); //00-新控制卡, 55-老控制卡
                list.Add(TextColor);//颜色
                list.Add(0x00); //显示位置，00-顶格
                list.Add(0x08); //字体
                // Font size 1.6 goes out as the int 16, followed by the text byte count as a
                // short, both in BitConverter's machine byte order; a count above 32767 does not
                // fit the short.
                list.AddRange(BitConverter.GetBytes((int)(fontsize*10))); 
                list.AddRange(BitConverter.GetBytes((short)retList.Count));
                list.AddRange(retList);
                byte[] retBuffer = list.ToArray();
                // The outer frame is four fixed bytes, then the payload length as a 4-byte
                // big-endian value from ToBytes(false), then the payload. With 5 text bytes the
                // payload is 2+4+4+2+5 = 17 bytes, so the length bytes are 00 00 00 11.
                outList.AddRange(new byte[] { 0x21, 0x21, 0x00, 0x00 });
                outList.AddRange((retBuffer.Length).ToBytes(false));
                outList.AddRange(retBuffer.ToArray());
                byte[] buffer = outList.ToArray();
                // Any reply from Send is ignored; Send logs its own send and receive failures, so
                // they never reach this catch.
                Send(ip, 8453, buffer, 3000);
            }
            catch (Exception ex)
            {
                LogHelper.Error("IP LED Exception:" + ex.Message);
                return;
            }

        }

        /// <summary>
        /// Sends one datagram to the given host and port from an ephemeral local port and returns
        /// the first datagram that comes back. It returns null if data is null or if anything
        /// throws, including a receive that times out after timeout milliseconds.
        /// </summary>
        public static byte[] Send(string remoteHost, int remotePort, byte[] data, int timeout = 3000)
        {
            byte[] ret = null;
            try
            {
                if (data != null)
                {
                    IPEndPoint targetIpe = new IPEndPoint(IPAddress.Parse(remoteHost), remotePort);
                    using (UdpClient udpClient = new UdpClient(new IPEndPoint(IPAddress.Any, 0)))
                    {
                        udpClient.Client.ReceiveTimeout = timeout;
                        udpClient.Client.SendTimeout = timeout;
                        // Connect limits Receive to datagrams coming from the target endpoint.
                        udpClient.Connect(targetIpe);
                        udpClient.Send(data, data.Length);
                        ret = udpClient.Receive(ref targetIpe);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Send Exception:" + ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Maps a colour to a card code: Red 1, Green 2, Yellow 3, any other colour 1, and null 0.
        /// A colour built from RGB values reports no known colour, so it gets 1 even when its
        /// channels match green.
        /// </summary>
        private static byte GetColor(Color? b)
        {
            if (b == null)
            {
                return 0;
            }
            byte ret = 1;
            switch (b.Value.ToKnownColor())
            {
                case KnownColor.Red: ret = 1; break;
                case KnownColor.Green: ret = 2; break;
                case KnownColor.Yellow:ret= 3; break;
                default: ret = 1; break;
            }

            return ret;
        }

        /// <summary>
        /// LED控制
        /// </summary>
        /// <param name="content">LED顯示內容</param>
        public static byte[] ComSend(string content)
        {
            // Builds a frame without sending it: a fixed 16-byte prefix, one colour byte taken
            // from the Color field, the content as GB2312, then the bytes StaticClass.CalculateCRC
            // returns for everything before them.
            List<byte> Buffer = new List<byte>();

            Buffer.AddRange(new byte[] { 2, 16, 0, 0, 0, 9, 0x12, 0, 0, 0, 0, 0, 5, 0, 0, 0 });
            // Unlike LedPlay, a null or empty Color leaves code 0 here instead of 1.
            Buffer.Add(GetColor(string.IsNullOrEmpty(Color) ? null : System.Drawing.Color.FromName(Color)));
            Encoding src = Encoding.GetEncoding("UTF-16");
            Encoding dest = Encoding.GetEncoding("GB2312");
            byte[] srcBytes = src.GetBytes(content);
            // content is converted from UTF-16 to GB2312; null content throws from GetBytes.
            byte[] dstBytes = Encoding.Convert(src, dest, srcBytes);
            Buffer.AddRange(dstBytes);
            byte[] crc = StaticClass.CalculateCRC(Buffer.ToArray(), 0);
            Buffer.AddRange(crc);
            return Buffer.ToArray();
        }

        #endregion

    }
}
