/*
 * Shows up to TotalLines rows of text on an LED screen over TCP and reports whether any listed
 * address answered. DisplayLines cuts the screen into equal horizontal bands and turns each row
 * into an AreaBlock inside one ProgramBlock. LedProgram, ProgramBlock and AreaBlock each serialize
 * their own layer, so length-prefixed headers nest from the program down to the encoded text.
 * ReqFramePack then wraps the program bytes in a 20-byte request header and a 4-byte tail. The
 * finished frame goes to every address in IP.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ALVIMEX.Devices
{
    /// <summary>
    /// 海康威视LED—发送工具
    /// </summary>
    public class HikLed : ILED
    {
        /// <summary>
        /// 屏幕横向像素数量
        /// </summary>
        public int Width { get; set; } = 64;
        /// <summary>
        /// DisplayLines divides this by TotalLines to get each row's band height; with 64 and 4,
        /// each row is 16 pixels tall.
        /// </summary>
        public int Height { get; set; } = 64;

        /// <summary>
        /// 屏幕行数，目前只支持多行
        /// </summary>
        public int TotalLines { get; set; } = 4;

        /// <summary>
        /// 文字大小：16,32,FontSize.Font_16, FontSize.Font_16B, FontSize.Font_32 
        /// </summary>
        public int FontSize { get; set; } = 9;

        public HikLed() { }

        /// <summary>
        /// May hold several addresses separated by ASCII commas, full-width commas or spaces; each
        /// address is sent the same frame.
        /// </summary>
        public string IP { get; set; }
        /// <summary>
        /// Empty pieces from repeated separators are dropped, so "a,,b" yields two entries. A null
        /// IP yields none, in which case DisplayLines sends nothing and reports failure.
        /// </summary>
        private IEnumerable<string> IPs
        {
            get
            {
                char[] splitChars = new char[] { ',', '，', ' ' };
                return IP?.Split(splitChars, StringSplitOptions.RemoveEmptyEntries) ?? new string[0];
            }
        }
        public LEDColorType ColorType { get; set; }
        /// <summary>
        /// GBK is resolved by name when the instance is created. It is handed to each AreaBlock to
        /// encode row text, where a Chinese character becomes two bytes and an ASCII character one.
        /// </summary>
        private Encoding _encoding = Encoding.GetEncoding("GBK");
        public Encoding Encoding
        {
            get { return _encoding; }
            set
            {
                if (_encoding != null)
                    _encoding = value;
            }
        }

        /// <summary>
        /// 显示多行内容，可彩行显示，如果想要改变颜色，在行首加转义颜色代码，例如绿色： /@CG
        /// RGBWCMY    
        /// \/@CR	红色
        /// \/@CG	绿色
        /// \/@CB	蓝色
        /// \/@CY	黄色（红+绿）
        /// \/@CQ	青色（绿+蓝）
        /// \/@CZ	紫色（蓝+红）
        /// \/@CW	白色 
        /// </summary>
        /// <param name="lines"></param>
        /// <returns></returns>
        public BoolResult DisplayLines(IEnumerable<string> lines)
        {
            // Starts as a failure so that an exception, or no non-empty reply from any address,
            // leaves Success false.
            var result = new BoolResult("发送LED节目失败", false);
            try
            {
                // One program holding one block; every row becomes an area of that single block.
                var program = new LedProgram();
                var block = new ProgramBlock() { ProgramId = 1 };
                program.ProgramBlocks.Add(block);

                var lineArr = lines.ToArray();
                // Integer band height per row: 64 / 4 = 16, while 70 / 4 = 17 leaves the bottom 2
                // pixels outside every band. A TotalLines of zero throws DivideByZeroException,
                // which the catch below turns into a failed result.
                ushort height = (ushort)(Height / TotalLines);
                // Always emits exactly TotalLines rows: missing input lines become a single space
                // and extra input lines are ignored.
                for (int i = 0; i < TotalLines; i++)
                {
                    var lineText = i < lineArr.Length ? lineArr[i] : " ";
                    // Null or empty lines become a space, so every area carries at least one
                    // encoded byte and AreaBlock.GetBytes never receives null text.
                    if (string.IsNullOrEmpty(lineText)) lineText = " ";
                    // Default colour alternates by row: rows 0 and 2 are green, rows 1 and 3 red,
                    // unless an escape prefix overrides it below.
                    LEDColor lineColor = i % 2 == 0 ? LEDColor.Green : LEDColor.Red;

                    #region 支持转义颜色代码解析
                    // For "/@CYTotal" this yields Yellow and "Total"; a line without a recognised
                    // four-character prefix keeps its text and its default colour.
                    var (color, text) = GetEscapeColor(lineText);
                    if (color != null)
                    {
                        lineText = text;
                        lineColor = color.Value;
                    }
                    #endregion

                    // Row i occupies the full-width band starting at y = i * height; with a height
                    // of 16, row i = 2 starts at y = 32.
                    var rect = new LedRectangle(0, (ushort)(i * height), (ushort)Width, height);
                    // The AreaId set here is overwritten by ProgramBlock.GetBytes, which numbers
                    // areas 1, 2, 3 and so on in list order.
                    var area = new AreaBlock(this.Encoding)
                    {
                        AreaId = 1,
                        Actions = HIKELEDACTION.HOLD,
                        Coordinate = rect,
                        DataType = HIKLEDAREATYPE.AREA_TXT,
                        FontColor = LEDColorToHikColor(lineColor),
                        FontSize = HIKLEDFONTSIZE.Font_16,
                        PageDuration = 5,
                        Text = lineText,
                        Speed = 10,
                    };
                    block.AreaBlocks.Add(area);
                }

                // Serialization has to happen after all areas are added, because each header's
                // length field is computed from the bytes of its children.
                var programData = program.GetBytes();
                var data = ReqFramePack(programData, HIKCommand.HIK_CMD_GEN_MESSAGE);

                byte[] ret = null;
                var success = false;
                // The same frame goes to every address on port 10000. ret keeps only the last
                // reply, but success becomes true if any address returned a non-empty reply.
                foreach (var ip in IPs)
                {
                    ret = TcpHelper.Send(data, ip, 10000, 3000);
                    success |= ret != null && ret.Length != 0;
                }

                if (success)
                {
                    result.Success = true;
                    result.Message = "LED节目发送成功";
                }
            }
            catch (Exception ex)
            {
                // The exception text replaces the failure message so the caller sees the cause;
                // Success stays false.
                result.Message = ex.Message;
                LogHelper.Error("海康LED发送多行文本出错:" + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Maps the shared LEDColor values onto the device colour codes; Pink maps to Purple, and
        /// any LEDColor not in the table falls back to RED.
        /// </summary>
        private HIKLEDCOLOR LEDColorToHikColor(LEDColor sysColor)
        {
            HIKLEDCOLOR ledColor = HIKLEDCOLOR.RED;
            var dict = new Dictionary<LEDColor, HIKLEDCOLOR>
            {
                { LEDColor.Red, HIKLEDCOLOR.RED },
                { LEDColor.Green, HIKLEDCOLOR.GREEN },
                { LEDColor.Yellow, HIKLEDCOLOR.YELLOW },
                { LEDColor.Blue, HIKLEDCOLOR.BLUE },
                { LEDColor.Pink, HIKLEDCOLOR.Purple },
                { LEDColor.Cyan, HIKLEDCOLOR.Cyan },
                { LEDColor.White, HIKLEDCOLOR.White },
            };
            if (!dict.TryGetValue(sysColor, out ledColor))
                ledColor = HIKLEDCOLOR.RED;

            return ledColor;
        }

        #region 解析转义颜色
        protected (LEDColor? color, string text) GetEscapeColor(string text)
        {
            var colorDict = new Dictionary<string, LEDColor>
            {
                { "/@CR", LEDColor.Red },
                { "/@CG", LEDColor.Green },
                { "/@CB", LEDColor.Blue },
                { "/@CY", LEDColor.Yellow },
                { "/@CQ", LEDColor.Cyan },
                { "/@CZ", LEDColor.Pink },
                { "/@CW", LEDColor.White },
            };
            LEDColor? color = null;
            if (text?.Length > 4)
            {
                var key = text.Substring(0, 4);
                if (colorDict.ContainsKey(key))
                {
                    text = text.Substring(4);
                    color = colorDict[key];
                }
            }
            return (color, text);
        }
        #endregion

        #region 请求帧打包
        /// <summary>
        /// 请求帧打包
        /// </summary>
        /// <param name="data"></param>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private byte[] ReqFramePack(byte[] data, HIKCommand cmd)
        {
            // Frame layout: a 20-byte header, the payload, then 00 00 0D 0A. Header byte 7 holds
            // the command and bytes 8–9 the sub-command, which is 0 here. Bytes 10–13 and 16–19
            // both hold the payload length, low byte first, and bytes 14–15 are zero.
            List<byte> tmp = new List<byte>();
            tmp.AddRange(new byte[20]);
            byte[] postfix = new byte[] { 0x00, 0x00, 0x0D, 0x0A };
            int data_len = data.Length;
            int sub_cmd = 0;//保留功能
            tmp[0] = 0x55; tmp[1] = 0xAA;
            tmp[2] = 0; tmp[3] = 0; tmp[4] = 1; tmp[5] = 0; tmp[6] = 0;// 网络设置、ID号为1
            tmp[7] = (byte)cmd; tmp[8] = (byte)sub_cmd; tmp[9] = (byte)(sub_cmd >> 8);
            // Example: a 300-byte payload (0x012C) is written as 2C 01 00 00 in both length
            // fields, and the whole frame is 20 + 300 + 4 = 324 bytes.
            tmp[10] = (byte)data_len; tmp[11] = (byte)(data_len >> 8);
            tmp[12] = (byte)(data_len >> 16); tmp[13] = (byte)(data_len >> 24);
            tmp[14] = 0; tmp[15] = 0;
            tmp[16] = (byte)data_len; tmp[17] = (byte)(data_len >> 8);
            tmp[18] = (byte)(data_len >> 16); tmp[19] = (byte)(data_len >> 24);
            // The payload is appended only after the header indexes are set, because indexed
            // writes can only reach the 20 placeholder bytes already in the list.
            tmp.AddRange(data);
            tmp.AddRange(postfix);
            return tmp.ToArray();
        }
        #endregion

        /// <summary>
        /// LED海康节目
        /// </summary>
        private class LedProgram
        {
            /// <summary>
            /// 节目块
            /// </summary>
            public List<ProgramBlock> ProgramBlocks { get; private set; } = new List<ProgramBlock>();

            /// <summary>
            /// Output is a one-byte block count followed by each block's bytes. Blocks are
            /// renumbered 1, 2, 3 and so on in list order, overwriting any ProgramId the caller
            /// set.
            /// </summary>
            public byte[] GetBytes()
            {
                var bytes = new List<byte>();

                bytes.Add((byte)ProgramBlocks.Count);
                int progId = 1;
                foreach (var prog in ProgramBlocks)
                {
                    prog.ProgramId = progId;
                    bytes.AddRange(prog.GetBytes());
                    progId++;
                }
                return bytes.ToArray();
            }
        }
        /// <summary>
        /// LED海康节目块
        /// </summary>
        private class ProgramBlock
        {
            public int ProgramId { get; set; }

            /// <summary>
            /// 区域块
            /// </summary>
            public List<AreaBlock> AreaBlocks { get; private set; } = new List<AreaBlock>();

            //array_int8 0：节目ID；
            //1-4:  节目长度；
            //5：  区域个数；
            public byte[] GetBytes()
            {
                var bytes = new List<byte>();
                int areaCount = this.AreaBlocks.Count;
                // Reserves a 24-byte header. Only byte 0 (program id), bytes 1–4 (total length)
                // and byte 5 (area count) are filled; the rest stay zero.
                bytes.AddRange(new byte[24]);

                bytes[0] = (byte)ProgramId;
                bytes[5] = (byte)areaCount; //区域个数；                  

                // Areas are renumbered from 1 in list order, so the AreaId values set by
                // DisplayLines do not reach the wire.
                int areaId = 1;
                foreach (var area in AreaBlocks)
                {
                    area.AreaId = areaId;
                    bytes.AddRange(area.GetBytes());
                    areaId++;
                }

                // The length counts the 24-byte header plus every area, so it can only be written
                // after the loop. For example, four areas of 28 bytes give 24 + 112 = 136, stored
                // as 88 00 00 00.
                int dataLength = bytes.Count;
                //节目长度
                bytes[1] = (byte)dataLength;
                bytes[2] = (byte)(dataLength >> 8);
                bytes[3] = (byte)(dataLength >> 16);
                bytes[4] = (byte)(dataLength >> 24);

                return bytes.ToArray();
            }
        }
        /// <summary>
        /// LED海康节目区域块
        /// </summary>
        private class AreaBlock
        {
            /// <summary>
            /// Unicode is used only when the constructor receives null; DisplayLines always passes
            /// the HikLed encoding.
            /// </summary>
            public Encoding Encoding { get; set; } = Encoding.Unicode;
            public int AreaId { get; set; } = 1;
            public int Speed { get; set; } = 10;

            public int PageDuration { get; set; } = 5;  //持续时间

            public AreaBlock(Encoding encoding)
            {
                if (encoding != null)
                    this.Encoding = encoding;
            }

            /// <summary>
            /// 区域类型
            /// </summary>
            public HIKLEDAREATYPE DataType { get; set; }

            /// <summary>
            /// 区域
            /// </summary>
            public LedRectangle Coordinate { get; set; }
            public HIKLEDCOLOR FontColor { get; set; }
            public HIKELEDACTION Actions { get; set; }
            public HIKLEDFONTSIZE FontSize { get; set; }
            public int TextLength
            {
                get { return this.Text?.Length ?? 0; }
            }

            public string Text { get; set; }
            /// <summary>
            /// Output is a 26-byte header followed by the encoded text. Text must be non-null,
            /// since Encoding.GetBytes throws ArgumentNullException on a null string.
            /// </summary>
            public byte[] GetBytes()
            {
                var bytes = new List<byte>();
                bytes.AddRange(new byte[26]);
                var cmdStrDataBuf = this.Encoding.GetBytes(this.Text);
                int strLength = cmdStrDataBuf.Length;
                // The block length includes the header: with GBK, "OK" encodes to 2 bytes, giving
                // 2 + 26 = 28, written low byte first into bytes 1–4.
                int areaLength = cmdStrDataBuf.Length + 26;

                //区域ID
                bytes[0] = (byte)this.AreaId;

                //区域块的长度
                bytes[1] = (byte)areaLength;
                bytes[2] = (byte)(areaLength >> 8);
                bytes[3] = (byte)(areaLength >> 16);
                bytes[4] = (byte)(areaLength >> 24);

                //区域类型
                bytes[5] = (byte)this.DataType;

                //显示区域左边数值
                bytes[6] = (byte)(this.Coordinate.Left);
                // Left, Top, Right and Bottom of Coordinate are each written as two bytes, low
                // byte first.
                bytes[7] = (byte)(this.Coordinate.Left >> 8);

                //显示区域上边数值
                bytes[8] = (byte)(this.Coordinate.Top);
                bytes[9] = (byte)(this.Coordinate.Top >> 8);
                //显示区域右边数值
                bytes[10] = (byte)(this.Coordinate.Right);
                bytes[11] = (byte)(this.Coordinate.Right >> 8);
                //显示区域下边数值
                bytes[12] = (byte)(this.Coordinate.Bottom);
                bytes[13] = (byte)(this.Coordinate.Bottom >> 8);
                //文字颜色
                bytes[14] = (byte)this.FontColor;                
                // Only the low byte of Speed is kept, so the default 10 goes out as 0x0A.
                bytes[15] = 0; //文字背景颜色

                //字体
                bytes[16] = 0;

                //切换模式
                bytes[17] = (byte)this.Actions;

                bytes[18] = 0;
                //文字速度；
                bytes[19] = (byte)(this.Speed & 0x00FF);
                //文字持续时间 ；
                bytes[20] = (byte)PageDuration;
                //字体大小
                bytes[21] = (byte)this.FontSize;
                //文字编码长度；
                bytes[22] = (byte)(strLength & 0x00FF);
                //文字编码长度；
                bytes[23] = (byte)(strLength >> 8 & 0x00FF);
                bytes[24] = (byte)(strLength >> 8 & 0x00FF);
                bytes[25] = (byte)(strLength >> 8 & 0x00FF);

                // The text bytes follow the header directly, so the length fields above must
                // describe exactly cmdStrDataBuf.
                bytes.AddRange(cmdStrDataBuf);
                return bytes.ToArray();
            }
        }
        /// <summary>
        /// 海康LED区域类型
        /// </summary>
        public enum HIKLEDAREATYPE
        {
            AREA_BMP = 1,
            AREA_TXT = 0x0e,
            AREA_TIM = 0x21,
            AREA_VOICE = 0x2D,
        }
        /// <summary>
        /// Each colour is a single bit, and the chosen value is cast to one byte at header offset
        /// 14.
        /// </summary>
        public enum HIKLEDCOLOR
        {
            RED = 1,
            GREEN = 2,
            YELLOW = 4,
            BLUE = 8,
            Purple = 32,
            Cyan = 16,
            White = 64,
        }
        /// <summary>
        /// 海康LED切换方式
        /// </summary>
        public enum HIKELEDACTION
        {
            HOLD = 1,            //中间
            MOVE_LEFT = 28,      //左移
            MOVE_RIGHT = 29,     //右移
            MOVE_UP = 0x1A,        //上移
            MOVE_DOWN = 0x1B,      //下移
            MOVE_CUP = 30,       //循环上卷
            MOVE_CDOWN = 0x1F,     //循环下卷
            MOVE_CLEFT = 32,     //循环左移
            MOVE_CRIGHT = 33,    //循环右移
            MOVE_FLASH = 0x29,     //闪烁
        }
        /// <summary>
        /// HIK字体大小
        /// </summary>
        public enum HIKLEDFONTSIZE
        {
            /// <summary>
            /// 16 点阵 
            /// </summary>
            Font_16 = 0x0010,
            /// <summary>
            /// These values are cast to one byte at header offset 21; all of them fit, for example
            /// Font_32 is 0x20.
            /// </summary>
            Font_16B = 0x0011,
            Font_32 = 0x0020,
        }

        /// <summary>
        /// 海康协议命令类型
        /// </summary>
        private enum HIKCommand
        {
            
            /// <summary>
            /// 查询设备状态命令
            /// </summary>
            HIK_CMD_CHECK_DEVICE = 0xa0,     //查询设备状态命令
            /// <summary>
            /// 查询指定区域的设备状态命令
            /// </summary>
            HIK_CMD_CHECK_DEVICE1 = 0xa1,    //查询指定区域的设备状态命令           
            /// <summary>
            /// 测试模式命令
            /// </summary>
            HIK_TEST_MODE = 0xc0,            //测试模式命令
            /// <summary>
            /// 设备配置命令
            /// </summary>
            HIK_CMD_CONFIG = 0xc1,           //设备配置命令
            /// <summary>
            /// 设备配置回应命令
            /// </summary>
            HIK_CMD_SETTING = 0xc2,          //设备配置回应命令
            /// <summary>
            /// 设置设备上、下线话第次扫描间隔
            /// </summary>
            HIK_CMD_SACNLINE = 0xc3,         //设置设备上、下线话第次扫描间隔
            /// <summary>
            /// 设置当前屏的时间
            /// </summary>
            HIK_CMD_TIME = 0xc5,             //设置当前屏的时间
            /// <summary>
            /// 设置显示屏定时开关
            /// </summary>
            HIK_CMD_TIME_ONOFF_DISPLAY = 0xc7,//设置显示屏定时开关
            /// <summary>
            /// 继电器控制命令
            /// </summary>
            HIK_CMD_REALAY_CONTROL = 0xc8,    //继电器控制命令
            /// <summary>
            /// 亮度调节命令
            /// </summary>
            HIK_CMD_LIGHT_SETTING = 0xc9,     //亮度调节命令
            /// <summary>
            /// 网络设置命令
            /// </summary>
            HIK_CMD_NET_SETTING = 0xca,       //网络设置命令
            /// <summary>
            /// 串口通信参数设置
            /// </summary>
            HIK_CMD_COM_SETTING = 0xcb,       //串口通信参数设置
            /// <summary>
            /// 更新字库命令
            /// </summary>
            HIK_CMD_FONTFILE_16CH_UPDATE = 0xd0,     //更新字库命令
            /// <summary>
            /// 更新字库命令
            /// </summary>
            HIK_CMD_FONTFILE_16EN_UPDATE = 0xd1,    //更新字库命令
            /// <summary>
            /// 更新字库命令
            /// </summary>
            HIK_CMD_FONTFILE_32CH_UPDATE = 0xd2,    //更新字库命令
            /// <summary>
            /// 更新字库命令
            /// </summary>
            HIK_CMD_FONTFILE_32EN_UPDATE = 0xd3,     //更新字库命令
            /// <summary>
            /// 更新字库命令
            /// </summary>
            HIK_CMD_FONTFILE_24EN_UPDATE = 0xd6,    //更新字库命令
            /// <summary>
            /// 更新字库命令
            /// </summary>
            HIK_CMD_FONTFILE_24CH_UPDATE = 0xd7,     //更新字库命令
            
            /// <summary>
            /// 设置字符消息，
            /// 用于上位机与下位机联机播放
            /// </summary>
            HIK_CMD_GEN_MESSAGE = 0xda,      //设置字符消息，用于上位机与下位机联机播放
            /// <summary>
            /// 设置中性消息，
            /// </summary>
            HIK_CMD_INT_MESSAGE = 0xdb,      //设置中性消息，
            /// <summary>
            /// 停止播放中性消息，恢复字符消息
            /// </summary>
            HIK_CMD_STOP_INT_MESSAGE = 0xDC,   //停止播放中性消息，恢复字符消息
            /// <summary>
            /// 删除所有消息
            /// </summary>
            HIK_CMD_DELETE_ALL_MSG = 0xDD,     //删除所有消息
            /// <summary>
            /// 升级下位机程序
            /// </summary>
            HIK_CMD_FIRMWARE_UPDATE = 0xD5,   //升级下位机程序
            /// <summary>
            /// 查询射频倒计时
            /// </summary>
            HIK_CMD_CHECK_COUNTDOWN = 0xF1,   //查询射频倒计时
            /// <summary>
            /// 删除所有节目
            /// </summary>
            HIK_CMD_DELETE_ALL_PROGRAM = 0xf2,  //删除所有节目
            /// <summary>
            /// 上位机播放节目
            /// </summary>
            HIK_CMD_CLIENT_SCENE_CONFIG = 0xf3,  //上位机播放节目
            /// <summary>
            /// 上位机读取当前屏显的节目
            /// </summary>
            HIK_CMD_CLIENT_SCENE_READ = 0xF4,   //上位机读取当前屏显的节目
            /// <summary>
            /// 设置射频卡的工作频率
            /// </summary>
            HIK_CMD_SACN_FREQ_SETTING = 0xF5,  //设置射频卡的工作频率
            /// <summary>
            /// 语音控制设置
            /// </summary>
            HIK_CMD_VOICE_CONTRL_SETTING = 0xF6,  //语音控制设置
            /// <summary>
            /// 默认消息设置
            /// </summary>
            HIK_CMD_DEFAULT_MSG_SETTING = 0xF7, //默认消息设置
        }        
    }
}
