/*
 * Drives an LED screen that also speaks, sending packed frames over TCP to each address in IP on
 * Port. DisplayLines builds one frame per row: LedTextDataPack lays out a 19-byte text header plus
 * GBK bytes, and FramePack wraps that in a 6-byte header and a CRC-16 trailer. All row frames are
 * sent together to each address. The SoundVolume setter and Speak follow the same pack-then-send
 * path with their own command bytes. IsSpecialVer changes the version byte of every frame, so it
 * has to be set before anything is sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ALVIMEX.Devices
{
    /// <summary>
    /// KD8000系列LED大屏
    /// </summary>
    public class KD8000LED : ILED
    {
        /// <summary>
        /// 屏幕横向像素数量
        /// </summary>
        public int Width { get; set; } = 64;
        public int Height { get; set; } = 64;

        /// <summary>
        /// 屏幕行数，目前只支持多行
        /// </summary>
        public int TotalLines { get; set; } = 4;

        /// <summary>
        /// 文字大小：9：9号点阵，15：15号点阵
        /// </summary>
        public int FontSize { get; set; } = 9;

        public KD8000LED() { }

        /// <summary>
        /// IP地址
        /// </summary>
        public string IP { get; set; }

        /// <summary>
        /// 端口
        /// </summary>
        public int Port { get; set; }
        /// <summary>
        /// Splits IP on ASCII commas, full-width commas or spaces and drops empty pieces; a null IP
        /// yields no addresses, so nothing is sent.
        /// </summary>
        private IEnumerable<string> IPs
        {
            get
            {
                char[] splitChars = new char[] { ',', '，', ' ' };
                return IP?.Split(splitChars, StringSplitOptions.RemoveEmptyEntries) ?? new string[0];
            }
        }
        public Encoding Encoding { get; set; }
        public LEDColorType ColorType { get; set; }                

        /// <summary>
        /// 是否特殊版本
        /// </summary>
        public bool IsSpecialVer { get; set; }

        /// <summary>
        /// 显示多行内容
        /// </summary>
        /// <param name="lines"></param>
        /// <returns></returns>
        public BoolResult DisplayLines(IEnumerable<string> lines)
        {
            // Success stays false unless at least one address accepts the batch. An exception is
            // only logged, and the failure message is kept.
            var result = new BoolResult("发送LED多行文字失败", false);
            try
            {
                List<byte[]> bytesList = new List<byte[]>();
                var linesArr = lines.ToArray();
                // Exactly TotalLines frames are built: missing or empty rows become a single
                // space, and extra input lines are dropped.
                for (int rowNum = 0; rowNum < TotalLines; rowNum++)
                {
                    string lineText = rowNum < linesArr.Length ? linesArr[rowNum] : " "; //每一行的文字内容
                    if (string.IsNullOrEmpty(lineText))
                        lineText = " ";

                    // Even rows default to green and odd rows to red; an escape prefix in the text
                    // can replace this colour inside LedTextDataPack.
                    LEDColor lineColor = rowNum % 2 == 0 ? LEDColor.Green : LEDColor.Red;//每一行的颜色
                    
                    byte[] retBytesArr = LedTextDataPack(lineText, rowNum, lineColor);    //参数rowNum为第几行
                    byte[] sendBytesArr = FramePack(retBytesArr, CMDType.LedText);  //通信协议打包
                    bytesList.Add(sendBytesArr);
                }

                // Send returns a bool here. OR-ing the results means one reachable address is
                // enough for success, and an empty address list leaves it false.
                foreach (var ip in IPs)
                {
                    result.Success |= TcpHelper.Send(bytesList, ip, Port, 3000);
                }

                if(result.Success)
                    result.Message = "多行文本已发送";
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            return result;
        }

        /// <summary>
        /// 设置声音音量
        /// </summary>
        public int SoundVolume
        {
            get
            {
                // Reading always yields 0; the device is not queried.
                return 0;
            }
            set
            {
                // Values wrap into 0–100 by remainder, so 150 becomes 49 and 101 becomes 0. Each
                // assignment is sent at once to every address.
                byte soundValue = (byte)(value % 101);  //音量调节范围0-100
                byte[] data = new byte[] { soundValue };
                byte[] frame = FramePack(data, CMDType.SetVolumn);
                foreach (var ip in IPs)
                    TcpHelper.Send(new List<byte[]> { frame }, ip, Port, 3000);
            }
        }
        /// <summary>
        /// 语速
        /// </summary>
        public int VoiceSpeed { get; set; }
        /// <summary>
        /// 播放语音
        /// </summary>
        /// <param name="text"></param>
        public void Speak(string text)
        {
            // Blank or whitespace-only text produces an empty payload, but a frame with length 0
            // is still sent.
            byte[] data = VoiceDataPack(text);
            byte[] frame = FramePack(data, CMDType.PlayVoice);
            foreach (var ip in IPs)
                TcpHelper.Send(new List<byte[]> { frame }, ip, Port, 3000);
        }

        /// <summary>
        /// 异步播放语音
        /// </summary>
        /// <param name="text"></param>
        public void SpeakAsync(string text)
        {
            // Runs Speak on the thread pool without awaiting it, so the caller gets no result and
            // never sees its exceptions.
            Task.Run(() =>
            {
                Speak(text);
            });
        }

        #region 打包文本帧数据
        /// <summary>
        /// Builds a 19-byte header followed by the GBK text. Null text gives an empty array, which
        /// FramePack still wraps in a frame.
        /// </summary>
        private byte[] LedTextDataPack(string text, int lineIndex, LEDColor textColor)
        {
            List<byte> bytes = new List<byte>();

            if (text != null)
            {
                // A colour found by the escape prefix replaces the row's default colour, and the
                // prefix itself is removed from the text.
                var (escapeColor, escapeText) = LedUtils.GetEscapeColor(text);
                if (escapeColor != null)
                {
                    text = escapeText;
                    textColor = escapeColor.Value;
                }
                var textRgbColor = LedUtils.ToRGBColor(textColor);

                //公共数据打包                
                byte[] pubData = new byte[19];
                byte[] gb2312 = System.Text.Encoding.GetEncoding("GBK").GetBytes(text); //gb2312编码
                pubData[0] = (byte)lineIndex;  //第几行
                //文本块[0-3]：此文本块的起始坐标
                //Y方向的坐标是从显示屏的下往上计算的。如果自动布屏的话(X,Y都为0)，最多支持8行，
                //单种颜色最多4行，内置9和15点阵字库，8行的话设置高度为8行的高度就行，
                //多种颜色最多支持4组颜色，每组有两行组成，字体颜色都一样。可支持480乘以4的屏，即120列4行。
                if (gb2312.Length <= 8)
                {
                    // Encoded text of up to 8 bytes, for example four Chinese characters, uses
                    // start bytes 0 and 1; longer text uses 21 and 3.
                    pubData[1] = 0;
                    pubData[2] = 1; //横坐标起始
                }
                else
                {
                    pubData[1] = 21;
                    pubData[2] = 3; //横坐标起始
                }
                pubData[3] = 0; //纵坐标起始
                                        //pubData[4、5：设置起始坐标显示时的入场方式 
                                        //pubData[6]：设置起始坐标显示时的出场方式 
                                        //pubData[7]：设置起始坐标显示时的停留时间，单位为秒。 
                                        //pubData[8]：保留
                pubData[4] = 255;
                pubData[5] = 0;
                pubData[6] = 0;
                pubData[7] = 3;
                pubData[8] = 0;  //保留

                //文本块[9-12]：文本颜色
                pubData[9] = textRgbColor.R;  //文本颜色红色分量		
                pubData[10] = textRgbColor.G;  //文本颜色绿色分量		
                pubData[11] = textRgbColor.B;  //文本颜色蓝色分量	
                pubData[12] = 0;   //保留

                //文本块[13]、[14]：文本高度区域坐标
                pubData[13] = 0;   //文本高度终止坐标，Y方向的坐标是从显示屏的下往上计算的
                pubData[14] = 0;   //文本高度起始坐标 ，Y方向的坐标是从显示屏的下往上计算的

                //文本块[15]：保留
                pubData[15] = 0;

                //文本块[16]、[17]：文本编码长度
                pubData[16] = 0;  //文本编码长度(高8位)
                pubData[17] = (byte)(gb2312.Length);  //文本编码长度(低8位) 
                pubData[18] = 0;  //保留

                // The header and the text are concatenated with no separator; the receiver relies
                // on byte 17 for the text length.
                bytes.AddRange(pubData);
                bytes.AddRange(gb2312);
            }

            return bytes.ToArray();
        }
        #endregion

        #region 拥堵情况
        private byte[] TrafficDataPack(byte channel = 0, byte time = 255)
        {
            //通道 1字节   0：A+B；1：A；2：B
            //显示方式 1字节 1：草地；2：行人
            //拥堵程度   1字节  1：拥堵；0：畅通
            //显示时间  1字节 0~255
            //保留  2字节  保留

            return new byte[] { channel, 0x01, 0x00, 0x00, 0x00, time };
        }
        #endregion

        #region 打包语音帧数据
        private byte[] VoiceDataPack(string text)
        {
            List<byte> bytes = new List<byte>();
            if (!string.IsNullOrWhiteSpace(text))
            {
                byte[] gb2312 = System.Text.Encoding.GetEncoding("GBK").GetBytes(text); // 以GB2312编码
                bytes.Add(0x01);  //语音内容块格式 ：0x00 UNICODE 编码 0x01 GB2312 编码
                bytes.AddRange(gb2312);
            }
            return bytes.ToArray();
        }
        #endregion

        #region 帧数据打包
        /// <summary>
        /// 帧数据打包
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private byte[] FramePack(byte[] data, CMDType cmdType)
        {
            // Layout: a 6-byte header (frame start, version, receiver, sender, command, payload
            // length), then the payload, then the CRC low and high bytes. The CRC covers both
            // header and payload. A one-byte volume payload gives 6 + 1 + 2 = 9 bytes; null data
            // gives an empty array.
            List<byte> bytes = new List<byte>();
            if (data != null)
            {
                bytes.AddRange(new byte[6]);

                // The version byte is the only part of the frame that IsSpecialVer affects.
                byte specialByte = (byte)(IsSpecialVer ? 0x88 : 0x64);

                bytes[0] = 0; //帧头	
                bytes[1] = specialByte; //协议版本号	
                bytes[2] = 0xFF; //接收方ID,单个设备时为0X00
                bytes[3] = 0xFF; //发送方ID	
                bytes[4] = (byte)cmdType; //命令
                bytes[5] = (byte)(data.Length); //帧内容长度
                bytes.AddRange(data);

                var crcBytes16 = Crc16(bytes.ToArray());    // 计算CRC-16校验值
                bytes.Add((byte)(crcBytes16 & 0x00FF));     //校验值低字节
                bytes.Add((byte)((crcBytes16 & 0xFF00) >> 8)); //校验值高字节
            }
            return bytes.ToArray();
        }
        #endregion

        #region CRC校验
        /// <summary>
        /// CRC-16(Modbus)校验
        /// </summary>
        /// <param name="crcData"></param>
        /// <returns></returns>
        private static ushort Crc16(byte[] crcData)
        {
            // Standard CRC-16/MODBUS: it starts at 0xFFFF, shifts right, and XORs the reflected
            // polynomial 0xA001 whenever the dropped bit is 1, with no final XOR. The ASCII string
            // "123456789" gives 0x4B37, sent as 37 4B.
            ushort crc = 0xFFFF;
            ushort polynomial = 0xA001;
            for (int i = 0; i < crcData.Length; i++)
            {
                crc ^= crcData[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    if ((crc & 1) == 1)
                    {
                        crc >>= 1;
                        crc ^= polynomial;
                    }
                    else
                    {
                        crc >>= 1;
                    }
                }
            }
            return crc;
        }
        #endregion

        /// <summary>
        /// 命令字，与当前播放状态有关，
        /// 例如语音播放时，无法播放LED等
        /// </summary>
        private enum CMDType
        {
            /// <summary>
            /// 设置音量 
            /// </summary>
            SetVolumn = 0x0D,

            /// <summary>
            /// 语音播放
            /// </summary>
            PlayVoice = 0x30,

            /// <summary>
            /// 播放单行文本
            /// </summary>
            LedText = 0x62,

            /// <summary>
            /// 多行文本确认
            /// </summary>
            MultiLine = 0x6F,

            /// <summary>
            /// 拥堵通知
            /// </summary>
            Traffic = 0x0f,
        }
    }
}
