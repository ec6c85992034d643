/*
 * Sends text and images to an LED screen over two channels. Ordinary text and images go through
 * native LSLEDSDK calls. CreateProgram builds a program sized by Width, Height and ColorTypeCode,
 * and one area is added per text row, or one area for an image file. The program is then sent to
 * the address from CommunicationInfo and deleted. Traffic-light text and CreateCodeArea instead
 * build byte commands by hand, wrap them with CreateFrames and send each frame over TCP to IP and
 * Port. Width, Height and ColorTypeCode feed both the native programs and the hand-built display
 * header. Most public methods catch exceptions, log them and report failure in their result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using Weighing.Comm;
using Weighing;

namespace ALVIMEX.Devices
{
    /// <summary>
    /// 朗斯LED
    /// </summary>
    public class LSLED : ILED
    {

        /// <summary>
        /// 命令执行类型
        /// </summary>
        public enum LSLEDColor
        {
            /// <summary>
            /// Native colour values handed to the SDK as FontColor; DisplayLinesCore casts the
            /// chosen member straight to int.
            /// </summary>
            Red = 255,
            Green = 65280,
            Yellow = 65535
        }

        /// <summary>
        /// 端口
        /// </summary>
        public int Port { get; set; } = 10000;
     
        /// <summary>
        /// 行数
        /// </summary>
        public int TotalLines { get; set; } = 4;

        /// <summary>
        /// 字体名字
        /// </summary>
        public string FontName { get; set; } = "宋体";

        /// <summary>
        /// 字体大小
        /// </summary>
        public int FontSize { get; set; } = 9;

        #region ILED接口成员

        /// <summary>
        /// 设备ID
        /// </summary>
        public string DeviceID { get; set; }
        /// <summary>
        /// 设备名字
        /// </summary>
        public string DeviceName { get; set; }
        /// <summary>
        /// 屏幕宽度
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 屏幕高度
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// IP地址
        /// </summary>
        public string IP { get; set; }
        /// <summary>
        /// 登录用户名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 登录密码
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// LED显示的颜色
        /// </summary>
        public LEDColorType ColorType { get; set; }
        /// <summary>
        /// 显示字符集
        /// </summary>
        public Encoding Encoding { get; set; }
        /// <summary>
        /// 文本对齐方式
        /// </summary>
        public HorizontalAlign TextAlign { get; set; }
        /// <summary>
        /// 文字间距
        /// </summary>
        public int WordPoint { get; set; }
        /// <summary>
        /// 红绿灯模式
        /// </summary>
        public bool IsTrafficLight { get; set; }
        /// <summary>
        /// 红绿灯模式下的多个区域定义
        /// </summary>
        public LedArea[] Areas { get; set; }

        /// <summary>
        /// LEDULT2能识别的 彩色显示模式
        /// 1:单色 
        /// 2:双色 
        /// 3:七彩 
        /// 4:全彩
        /// </summary>
        public int ColorTypeCode
        {
            // Maps ColorType to the numeric code passed to LV_CreateProgram and written into the
            // display header by CreateDisplayData; Unknown gives 0, and any unlisted value falls
            // back to 1.
            get
            {
                int r = 1;
                switch (this.ColorType)
                {
                    case LEDColorType.Unknown: r = 0; break;
                    case LEDColorType.SingleColor: r = 1; break;
                    case LEDColorType.DoubleColor: r = 2; break;
                    case LEDColorType.TripleColor: r = 3; break;
                    case LEDColorType.FullColor: r = 4; break;
                    default: r = 1; break;
                }
                return r;
            }
        }

        /// <summary>
        /// Only acts in traffic-light mode. It writes the single glyph to area 0 through
        /// SetCodeAreaText, red when isRed is true and green otherwise. DisplayLinesCore's
        /// traffic-light rows start at area 1, so the light and the text rows target different area
        /// ids.
        /// </summary>
        public bool SetTrafficLight(bool isRed)
        {
            if (IsTrafficLight)
            {
                var areaId = 0;
                var color = isRed ? LEDColor.Red : LEDColor.Green;
                try
                {
                    return this.SetCodeAreaText(new LedArea { AreaId = areaId, Text = "●", Color = color });
                }
                catch (Exception e)
                {
                    // A send exception is logged here and the method reports false.
                    LogHelper.Error(string.Format("SetTrafficLight {0} {1}", this.IP, e));
                    return false;
                }
            }
            // Outside traffic-light mode nothing is sent and the call reports true.
            return true;
        }

        /// <summary>
        /// 按行显示文本
        /// </summary>
        /// <param name="lines"></param>
        /// <returns></returns>
        public BoolResult DisplayLines(IEnumerable<string> lines)
        {
            // Defaults to red and defaultSetting, which in ordinary mode lets DisplayLinesCore
            // pick the row colours itself.
            return this.DisplayLines(lines, LEDColor.Red, LedShowColorType.defaultSetting);
        }

        /// <summary>
        /// 按行显示文本
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="color"></param>
        /// <returns></returns>
        public BoolResult DisplayLines(IEnumerable<string> lines, LEDColor color, LedShowColorType ledShowColorType = LedShowColorType.defaultSetting)
        {

            // The requested colour is reduced to a native LSLEDColor first; on Unknown or
            // single-colour screens this is always Red.
            var cc = this.LEDColorToLSColor(color);
            return this.DisplayLinesCore(lines, cc, ledShowColorType);
        }

        /// <summary>
        /// 以朗斯原生的颜色数值来显示文本
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="screenColor">Green:65280 YELLOW:65535 RED:255</param>
        /// <returns></returns>
        public BoolResult DisplayLinesCore(IEnumerable<string> lines, LSLEDColor screenColor, LedShowColorType ledShowColorType = LedShowColorType.defaultSetting)
        {
            // Success is set true only on the successful send paths below; early returns and the
            // catch keep the failure text or replace it with an error message.
            BoolResult result = new BoolResult("发送多行文本到LED失败");
            // A null sequence is treated as empty, so in ordinary mode every row is sent as empty
            // text.
            lines = lines ?? new string[] { };
            //创建节目，每次执行先创建节目再写入内容

            try
            {

                // Traffic-light mode bypasses the SDK: screenColor and ledShowColorType are
                // ignored, and each line becomes a hand-built area command.
                if (this.IsTrafficLight)
                {
                    #region 红绿灯显示
                    var sendData = new List<LedArea>();
                    var areaId = 1;
                    var isLeft = this.TextAlign == HorizontalAlign.Left;
                    foreach (var line in lines)
                    {

                        // Line n goes to area id n+1, and its colour and width come from Areas at
                        // that same index, so Areas[0] is never read here. A missing entry falls
                        // back to Red and the screen Width.
                        var area = this.Areas.ElementAtOrDefault(areaId);
                        var sendArea = new LedArea { AreaId = areaId, Text = line, Color = area?.Color ?? LEDColor.Red };
                        if (isLeft)
                        {
                            // When TextAlign is Left, PadLeft adds leading spaces worth about half
                            // of the free width, using the area width when Areas has an entry.
                            sendArea.Text = this.PadLeft(sendArea.Text, area?.Width ?? Width);
                        }
                        sendData.Add(sendArea);
                        areaId++;
                    }
                    // All areas go out together in one SetCodeAreaText call, and its bool becomes
                    // Success. An exception, such as from a null Areas array, lands in the catch
                    // below.
                    var success = this.SetCodeAreaText(sendData.ToArray());
                    result.Success = success;
                    if (success) result.Message = "发送成功";

                    #endregion
                }
                else
                {
                    #region 一般显示
                    int programNo = 1;
                    // Program number 1 is used to create the program and is passed again to every
                    // LV_ call below that adds to it.
                    IntPtr program = this.CreateProgram(programNo);//programNo 一般选择1,  表示节目号
                    //创建节目失败
                    string error = null;
                    // CreateProgram signals failure with IntPtr.Zero, so nothing is sent and the
                    // method returns with the creation error.
                    if (program == IntPtr.Zero)
                    {
                        error = "创建节目失败";
                        result.Message = "创建节目失败";
                        LogHelper.Error(error);
                        return result;
                    }
                    //定义显示区域，按行数分成多个区域
                    LSLEDSDK.AREARECT areaRect = new LSLEDSDK.AREARECT { height = this.Height / this.TotalLines, width = this.Width, left = 0, top = 0 };
                    // The rectangle above gives each row an equal band with height Height /
                    // TotalLines in integer division; for example, Height 32 and TotalLines 4 give
                    // 8-pixel rows. TotalLines 0 throws DivideByZeroException, which the catch
                    // turns into the result message.
                    int cc = (int)screenColor;
                    //---定义显示风格
                    string fontName = this.FontName;                //使用的字体 ， 在 fonts.conf 有配置的字体
                    int fontSize = this.FontSize;                    //字体大小
                    LSLEDSDK.FONTPROP fontProp = new LSLEDSDK.FONTPROP
                    {
                        FontName = fontName,
                        FontSize = fontSize,
                        FontColor = cc,
                        FontBold = 0    //是否粗体字 0表示否 1表示是
                    };
                    //---定义节目进出清下
                    LSLEDSDK.PLAYPROP playPprop = new LSLEDSDK.PLAYPROP
                    {
                        InStyle = 0,
                        DelayTime = 3,
                        Speed = 4
                    };
                    int wp = this.WordPoint == 0 ? 0 : this.WordPoint;//文本间距  = 2
                    int added = -1;
                    //一行一行的添加
                    for (int i = 0; i < this.TotalLines; i++)
                    {
                        // Rows run over TotalLines, not over the input. Lines beyond TotalLines
                        // are dropped and missing ones become empty text, so every row is
                        // rewritten on each send.
                        var text = i < lines.Count() ? lines.ToArray()[i] : string.Empty;
                        //需要满足几个条件
                        //1. 参数化定义的排列方式为左
                        //2. 文本的大小超过了line的宽度
                        //3. 先处理右移的数量ialR，=0不移动
                        if (this.TextAlign == HorizontalAlign.Left)
                        {
                            // Padding estimate: each GBK byte counts as wp + 1 pixels, and the
                            // byte count is rounded up to even. Example: with wp 2, text "AB中" is
                            // 4 bytes and width 12. With Width 64, the spare 52 gives Ceiling(52 /
                            // 2 / 3) = 9 leading spaces. Text as wide as the screen or wider gets
                            // no padding.
                            decimal wpSend = wp + 1;
                            int byteCount = Encoding.GetEncoding("GBK").GetByteCount(text);
                            if (byteCount % 2 == 1) byteCount += 1;//每个字符2个字节
                            int width = byteCount * (int)wpSend;
                            double overWidth = Width - width;
                            int offset = 0;
                            if (overWidth > 0)
                                offset = (int)Math.Ceiling(overWidth / 2 / (int)wpSend);
                            if (offset > 0)
                            {
                                text = text.PadLeft(text.Count() + offset);
                            }
                        }
                        // With defaultSetting, the colour passed in is replaced per row. On
                        // screens whose ColorTypeCode exceeds 1, odd rows (1, 3) are green and
                        // even rows red; on single-colour or unknown screens every row is red. Any
                        // other ledShowColorType keeps the fontProp built from screenColor.
                        if (ledShowColorType == LedShowColorType.defaultSetting)
                        {
                            fontProp = new LSLEDSDK.FONTPROP
                            {
                                FontName = fontName,
                                FontSize = fontSize,
                                FontColor = (ColorTypeCode > 1 && i % 2 == 1) ? (int)LSLEDColor.Green : (int)LSLEDColor.Red,
                                FontBold = 0    //是否粗体字 0表示否 1表示是
                            };
                        }

                        // The same rectangle is reused and only top moves, so row i starts at i
                        // times the row height.
                        areaRect.top = i * areaRect.height;

                        var areaAdded = i + 1;
                        // Area ids run from 1 to TotalLines. A non-zero return is an SDK error
                        // code, which is turned into text with LS_GetError, logged as a trace and
                        // returned as the failure message.
                        added = LSLEDSDK.LV_AddImageTextArea(program, programNo, areaAdded, ref areaRect, 0);

                        if (added != 0)
                        {
                            error = LSLEDSDK.LS_GetError(added);
                            result.Message = error;
                            LogHelper.Trace(error);
                            return result;
                        }

                        // 为某个区域添加节目，该节目内容为Content
                        added = LSLEDSDK.LV_AddMultiLineTextToImageTextArea(program, programNo, areaAdded, 0, text, ref fontProp, ref playPprop, 0, 0);
                        if (added != 0)
                        {
                            error = LSLEDSDK.LS_GetError(added);
                            result.Message = error;
                            LogHelper.Trace(error);
                            return result;
                        }
                    }
                    LSLEDSDK.COMMUNICATIONINFO ci = this.CommunicationInfo;
                    // The whole program is sent once, after every row has been added, to the
                    // address from CommunicationInfo. A return of 0 means success; any other value
                    // is looked up with LS_GetError and logged with the IP.
                    int errSend = LSLEDSDK.LV_Send(ref ci, program);
                    if (errSend == 0)
                    {
                        //消息发送成功
                        result.Success = true;
                        result.Message = "发送成功";
                    }
                    else
                    {
                        error = LSLEDSDK.LS_GetError(errSend);
                        result.Message = error;
                        LogHelper.Error(this.IP + "," + error);
                    }
                    //删除节目
                    LSLEDSDK.LV_DeleteProgram(program);
                    #endregion
                }
            }
            catch (Exception e)
            {
                // Exceptions from the SDK calls or the layout maths end here; the message replaces
                // the failure text and the method still returns normally.
                result.Message = e.Message;
                LogHelper.Error(e.Message + "," + this.IP);
            }
            return result;
        }

        /// <summary>
        /// 线性
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        public BoolResult DisplayLinesAsImage(IEnumerable<string> lines, Font font)
        {

            BoolResult result = new BoolResult("以图片方式显示文本失败");
            try
            {

                // Lines are copied to an array once so they can be indexed by row; null becomes an
                // empty array.
                string[] a = lines != null ? lines.ToArray() : null;
                if (a == null)
                {
                    a = new string[] { };
                }
                //创建位图
                Bitmap bmp = new Bitmap(this.Width, this.Height);
                //如果行数据大于0
                if (this.TotalLines > 0)
                {
                    //创建画笔
                    using (var g = Graphics.FromImage(bmp))
                    {

                        using (Pen pen = new Pen(Color.Red, 1))
                        {

                            // Text is drawn with a solid red brush regardless of ColorType.
                            using (SolidBrush brush = new SolidBrush(Color.Red))
                            {

                                // Without a font, one is built from FontSize and the fixed face
                                // name, not from FontName.
                                if (font == null)
                                {
                                    font = new Font("宋体", this.FontSize);
                                }

                                for (int i = 0; i < this.TotalLines; i++)
                                {
                                    string text = "";
                                    if (i < a.Length)
                                    {
                                        text = a[i];
                                    }
                                    // Row i is drawn from y = Height / TotalLines * i in integer
                                    // division; for example, Height 32 and 4 rows put text at 0,
                                    // 8, 16 and 24. Missing lines leave their row blank.
                                    PointF point = new PointF(0, bmp.Height / this.TotalLines * i);
                                    g.DrawString(text, font, brush, point);
                                }

                            }
                        }
                    }
                    //图片发送到屏幕
                    result = this.DisplayImage(bmp);
                    // The bitmap is disposed only after DisplayImage(Image) has saved it to a file
                    // and sent it.
                    bmp.Dispose();
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("以图片方式显示文本异常," + e.Message);
            }



            // With TotalLines 0, or after an exception, nothing is sent and the initial failure
            // result is returned.
            return result;
        }




        /// <summary>
        /// 设置单行文本
        /// </summary>
        /// <param name="text"></param>
        /// <param name="rowIndex"></param>
        /// <param name="color"></param>
        /// <returns></returns>
        public BoolResult DisplaySinleLine(string text, int rowIndex, Color? color = null)
        {
            return new BoolResult("设置单行文本接口暂未实现");
        }

        /// <summary>
        /// 显示图片
        /// </summary>
        /// <param name="file">图片文件物理路径</param>
        /// <returns></returns>
        public BoolResult DisplayImage(string file)
        {

            // Sends one image file as a full-screen program in this order: create program 0, add a
            // single area covering Width by Height, attach the file, send, then delete the
            // program. An area or file error returns the SDK error text at once.
            BoolResult result = new BoolResult("显示图片失败");
            LogHelper.Trace("准备发送图片到屏幕");
            int programNo = 0; //一般选择0
            IntPtr program = this.CreateProgram(programNo);
            LSLEDSDK.AREARECT areaRect = new LSLEDSDK.AREARECT
            {
                height = this.Height,
                width = this.Width,
                left = 0,
                top = 0
            };
            LSLEDSDK.PLAYPROP playPprop = new LSLEDSDK.PLAYPROP
            {
                InStyle = 0,
                DelayTime = 3,
                Speed = 4
            };
            int added = LSLEDSDK.LV_AddImageTextArea(program, programNo, 1, ref areaRect, 1);
            if (added != 0)
            {
                result.Message = LSLEDSDK.LS_GetError(added);
                return result;
            }

            added = LSLEDSDK.LV_AddFileToImageTextArea(program, programNo, 1, file, ref playPprop);
            if (added != 0)
            {
                result.Message = LSLEDSDK.LS_GetError(added);
                return result;
            }
            LSLEDSDK.COMMUNICATIONINFO CI = this.CommunicationInfo;

            // Success depends only on LV_Send returning 0; other codes become the message through
            // LS_GetError.
            int sendError = LSLEDSDK.LV_Send(ref CI, program);
            if (sendError == 0)
            {
                result.Success = true;
                result.Message = "发送成功";
            }
            else
            {
                result.Message = LSLEDSDK.LS_GetError(sendError);
            }
            LSLEDSDK.LV_DeleteProgram(program);

            return result;
        }

        /// <summary>
        /// 显示图片
        /// </summary>
        /// <param name="image">图片对象</param>
        /// <returns></returns>
        public BoolResult DisplayImage(Image image)
        {

            BoolResult result = new BoolResult("显示图片失败");
            try
            {

                if (image != null)
                {
                    // The file name comes from the current tick count and is relative, so the
                    // image is written to the process working directory, sent through
                    // DisplayImage(string) and then deleted. A null image sends nothing and
                    // returns the failure result.
                    string filename = string.Format("{0}.png", DateTime.Now.Ticks);
                    image.Save(filename);
                    result = this.DisplayImage(filename);
                    System.IO.File.Delete(filename);
                }
            }
            catch (Exception e)
            {
                result.Message = e.Message;
                LogHelper.Error(e.Message);
            }
            return result;
        }

        private static string GetErrorMessage(int errCode)
        {
            return LSLEDSDK.LS_GetError(errCode);
        }

        /// <summary>
        /// Multi-colour screens map Red, Green and Yellow to their native values. Single-colour and
        /// Unknown screens, and any other colour, give Red.
        /// </summary>
        private LSLEDColor LEDColorToLSColor(LEDColor ledColor)
        {
            LSLEDColor r = LSLEDColor.Red;
            if (this.ColorType == LEDColorType.Unknown || this.ColorType == LEDColorType.SingleColor)
            {
                r = LSLEDColor.Red;
            }
            else
            {
                switch (ledColor)
                {
                    case LEDColor.Red: r = LSLEDColor.Red; break;
                    case LEDColor.Green: r = LSLEDColor.Green; break;
                    case LEDColor.Yellow: r = LSLEDColor.Yellow; break;
                    default:
                        r = LSLEDColor.Red;
                        break;
                }
            }
            return r;
        }

        /// <summary>
        /// Builds a fresh struct on each read. With a blank or whitespace IP, every field keeps its
        /// default; otherwise the IP is set with SendType 0 and LedNumber 1.
        /// </summary>
        private LSLEDSDK.COMMUNICATIONINFO CommunicationInfo
        {
            get
            {
                //设置下发的方式，UDP或者TCP
                LSLEDSDK.COMMUNICATIONINFO ci = new LSLEDSDK.COMMUNICATIONINFO();
                if (!string.IsNullOrWhiteSpace(this.IP))
                {
                    ci.IpStr = this.IP;
                    ci.SendType = 0;//0: 以太网 1:RS232 2:USB(云屏支持） 3:Wifi(云屏支持,需先通过以太网通讯方式侠士参数设置为模块连接的路由器的wifi账号及密码)
                    ci.LedNumber = 1;
                }
                return ci;
            }
        }

        /// <summary>
        /// Creates the native program and registers it under programNo. If LV_AddProgram returns an
        /// error, the code is logged and IntPtr.Zero is returned, which DisplayLinesCore treats as
        /// failure. An exception is only logged, and whatever pointer was held at that point is
        /// returned.
        /// </summary>
        private IntPtr CreateProgram(int programNo = 0)
        {
            IntPtr program = IntPtr.Zero;
            try
            {
                //创建发送的节目
                program = LSLEDSDK.LV_CreateProgram(this.Width, this.Height, ColorTypeCode); //1 表示为单基色，2表示双基色，4 表示三基色
                int result = LSLEDSDK.LV_AddProgram(program, programNo, 0, 1);//编号1的节目总是插入节目队尾
                if (result != 0)
                {
                    LogHelper.Trace(LSLEDSDK.LS_GetError(result));
                    program = IntPtr.Zero;
                    return program;
                }
            }
            catch (Exception err)
            {
                LogHelper.Error(err.Message);
            }
            return program;
        }

        /// <summary>
        /// Gives the display name for a ColorTypeCode value; codes outside 1 to 4, including 0 for
        /// Unknown, give the unknown name.
        /// </summary>
        private string ColorTypeCodeToName(int colorTypeCode)
        {
            string r = "未知";
            switch (colorTypeCode)
            {
                case 1: r = "单色"; break;
                case 2: r = "双色"; break;
                case 3: r = "七彩"; break;
                case 4: r = "全彩"; break;
                default:
                    r = "未知";
                    break;
            }
            return r;
        }

        #endregion

        #region 网口型 LED的处理流程

        /// <summary>
        /// Size passed to Chunk when CreateFrames splits a payload.
        /// </summary>
        private const int MAX_FRAME_LENGHT = 512;
        /// <summary>
        /// Header and tail are written at the start and end of every outgoing frame; GetFrameLength
        /// checks replies against matching values.
        /// </summary>
        private static readonly byte[] FRAME_HEADER = new byte[] { 0x55, 0xAA, 0X00, 0X00 };
        private static readonly byte[] FRAME_TAIL = new byte[] { 0X00, 0X00, 0X0D, 0X0A };
        /// <summary>
        /// Command words are copied into bytes 6 and 7 of each frame: CMD_DISPLAY for
        /// CreateCodeArea and CMD_AREA for SetCodeAreaText.
        /// </summary>
        private static readonly byte[] CMD_DISPLAY = new byte[] { 0X00, 0XDA };
        private static readonly byte[] CMD_AREA = new byte[] { 0X00, 0XD9 };
        private static readonly byte[] CMD_SEARCH = new byte[] { 0X00, 0X03 };
        public static readonly byte[] CMD_NET_MODIFY = new byte[] { 0X00, 0XCA };

        private int _udpPort = 9999;


        /// <summary>
        /// 在LED上创建一个处理区域，在区域里显示要指定的文本信息
        /// </summary>
        /// <param name="areas"></param>
        public BoolResult CreateCodeArea(IEnumerable<LedArea> areas)
        {
            //result	Int32
            //结果。0表示成功，非0表示失败，失败时下面的参数为空。
            //0	正常
            //1	失败
            //2	协议错
            //3	硬件不支持返回数据时
            //4	接受端 CRC校验错

            BoolResult result = new BoolResult("失败");

            try
            {

                List<byte[]> areasBytes = new List<byte[]>();

                // Nesting runs inside out. Each area becomes a record from CreateAreaData, and all
                // records go into program 0 by CreateProgramData. That program follows the 30-byte
                // display header from CreateDisplayData, and the result is split into frames with
                // CMD_DISPLAY.
                foreach (var area in areas)
                {
                    var areaBytes = CreateAreaData(area);
                    areasBytes.Add(areaBytes);
                }
                var programBytes = new List<byte[]>();
                var programBytesTemp = CreateProgramData(0, areasBytes);
                programBytes.Add(programBytesTemp);

                var displayBytes = CreateDisplayData(programBytes);

                var frames = CreateFrames(displayBytes, CMD_DISPLAY);

                foreach (var frame in frames)
                {
                    // Each frame is sent and its reply unpacked. Only a reply whose payload is
                    // exactly 4 bytes changes the result; that payload is read as a UInt32 status,
                    // and the last such reply decides Success. A null areas or a send error ends
                    // in the catch with the exception message.
                    var resultBytes = TcpHelper.Send(frame, this.IP, this.Port, 1000);
                    var ResultBytesData = this.UnpackFrame(resultBytes);
                    if (ResultBytesData != null && ResultBytesData.Length == 4)
                    {
                        uint sendState = BitConverter.ToUInt32(ResultBytesData, 0);
                        // Only code 0 counts as success, as in the table above.
                        result.Success = sendState == 0;
                        if (result.Success)
                        {
                            result.Message = "成功";
                        }
                        else
                        {
                            result.Message = string.Format("创建区域失败,错误码 {0}", sendState);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                result.Message = e.Message;
            }

            return result;

        }

        public bool SetCodeAreaText(params LedArea[] areas)
        {
            bool rtn = false;
            // Null or empty input sends nothing and returns false.
            if (areas == null || areas.Length == 0) return rtn;
            // All areas are packed into one text command and split into frames. The returned value
            // is TcpHelper.Send's result for the last frame. Exceptions are not caught here;
            // SetTrafficLight and DisplayLinesCore catch them.
            var cmds = this.CreateCodeAreaData(areas);
            var frames = CreateFrames(cmds, CMD_AREA);
            foreach (var frame in frames)
            {
                rtn = TcpHelper.Send(frame, this.IP, this.Port);
            }
            return rtn;
        }


        /// <summary>
        /// 按协议打包发送的数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static List<byte[]> CreateFrames(byte[] data, byte[] cmd)
        {
            // Each chunk becomes one frame 24 bytes longer than the chunk, laid out as follows: a
            // 4-byte header, bytes 4 and 5 set to 1, the command at 6 and 7, bytes 8 and 9 left
            // zero, the chunk index at 10, the total data length at 14, the chunk length at 18
            // (two bytes copied), the chunk from 20, and the tail right after it. Example: a
            // 100-byte chunk makes a 124-byte frame with the tail at 120. Errors go to the
            // console, and the frames built so far are returned.
            var frames = new List<byte[]>();
            try
            {
                List<byte[]> chunks = data.Chunk(MAX_FRAME_LENGHT);

                for (int i = 0; i < chunks.Count; i++)
                {
                    var chunk = chunks[i];
                    byte[] frame = new byte[chunk.Length + 24];
                    //16bit   开始标志 0X55AA000000 1到4字节 define 目前取值固定
                    System.Array.Copy(FRAME_HEADER, 0, frame, 0, 4);
                    //分包有效字节 1  表示起始
                    frame[4] = 0X01;
                    //通信作用 1  表示主控向 LED 屏下发数据 
                    frame[5] = 0X01;
                    //命令字 2
                    System.Array.Copy(cmd, 0, frame, 6, 2);
                    //分包计数 4
                    System.Array.Copy(i.ToBytes(), 0, frame, 10, 4);
                    //命令字最大长度 4 整个帧给 LED 屏返回数据的最大字节数
                    System.Array.Copy(data.Length.ToBytes(), 0, frame, 14, 4);
                    //命令字长度 2
                    System.Array.Copy(chunk.Length.ToBytes(), 0, frame, 18, 2);
                    //数据起始位置
                    System.Array.Copy(chunk, 0, frame, 20, chunk.Length);
                    //帧尾 校验和1 +校验和2 +结尾位1+ 结尾位2+
                    System.Array.Copy(FRAME_TAIL, 0, frame, frame.Length - 4, 4);

                    frames.Add(frame);
                }
            }
            catch (Exception err)
            {

                Console.WriteLine(err.Message);
            }
            return frames;
        }

        /// <summary>
        /// 拆数据包
        /// </summary>
        /// <param name="data"></param>
        private byte[] UnpackFrame(byte[] data)
        {
            byte[] ResultBytes = null;
            try
            {
                // Returns the payload that starts at offset 20, with the length read by
                // GetFrameLength. An invalid or empty reply gives null. A declared length running
                // past the end of data makes Array.Copy throw, which is logged and also gives
                // null.
                int resLen = GetFrameLength(data); //帧数据长度
                if (resLen > 0)
                {
                    ResultBytes = new byte[resLen];
                    Array.Copy(data, 20, ResultBytes, 0, ResultBytes.Length);
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            return ResultBytes;
        }

        /// <summary>
        /// 获取帧内容长度
        /// </summary>
        /// <param name="frame"></param>
        /// <returns></returns>
        private int GetFrameLength(byte[] frame)
        {
            int len = 0;
            if (frame != null && frame.Length > 24)
            {
                int head = BitConverter.ToInt32(frame, 0);
                int tail = BitConverter.ToInt32(frame, frame.Length - 4);
                // A reply counts only if it is longer than 24 bytes and its first and last four
                // bytes, read as Int32, equal these values; on a little-endian machine these are
                // FRAME_HEADER and FRAME_TAIL. The payload length is then the Int16 at offset 18,
                // where CreateFrames writes the chunk length.
                if (head == 43605 && tail == 168624128)
                {
                    len = BitConverter.ToInt16(frame, 18);
                }
            }
            return len;
        }


        /// <summary>
        /// 添加代码编程区域
        /// </summary>
        /// <param name="areas"></param>
        /// <returns></returns>
        private byte[] CreateCodeAreaData(params LedArea[] areas)
        {
            // The colour marker starts as ':' and is declared outside the loop, so an area whose
            // colour is not listed reuses the marker of the area before it.
            string dorder = ":";

            StringBuilder sb = new StringBuilder();


            foreach (LedArea ar in areas)
            {
                switch (ar.Color)
                {
                    case LEDColor.Red: dorder = ":"; break;
                    case LEDColor.Green: dorder = ";"; break;
                    case LEDColor.Yellow: dorder = "<"; break;
                    case LEDColor.DoubleFlash: dorder = ">"; break;
                    case LEDColor.ContinuousFlash: dorder = "="; break;
                    case LEDColor.TripleFlash: dorder = "?"; break;
                    case LEDColor.FullColor: dorder = "@"; break;
                }

                // Each area becomes "%disp" + area id + colour marker + "0" + text, appended with
                // no separator; for example, area 1 in green with text AB gives %disp1;0AB. The
                // whole string is GBK-encoded at the end.
                var displayMessage = $"%disp{ar.AreaId}{dorder}0{ar.Text}";

                sb.Append(displayMessage);
            }
            return System.Text.Encoding.GetEncoding("GBK").GetBytes(sb.ToString());
        }


        /// <summary>
        /// 创建显示数据
        /// byte[30]
        /// </summary>
        /// <param name="programs">编制程序</param>
        /// <returns></returns>
        private byte[] CreateDisplayData(IEnumerable<byte[]> programs)
        {
            List<byte> data = new List<byte>();
            // The 30-byte header holds the width at 16, the height at 18, ColorTypeCode at 20 and
            // the program count at 21; all other bytes stay zero, and the program records follow
            // directly.
            byte[] wBytes = ((Int16)this.Width).ToBytes();
            byte[] hBytes = ((Int16)this.Height).ToBytes();

            byte[] bytes = new byte[30];

            //这里采用小尾模式进行传输
            System.Array.Copy(wBytes, 0, bytes, 16, 2);
            //这里采用小尾模式进行传输
            System.Array.Copy(hBytes, 0, bytes, 18, 2);
            bytes[20] = (byte)ColorTypeCode;
            bytes[21] = (byte)programs.Count();

            data.AddRange(bytes);

            foreach (var program in programs)
            {
                data.AddRange(program);
            }

            return data.ToArray();
        }
        /// <summary>
        /// 发送的数据分2层
        /// 1. 报表
        /// 2. 多个Area 字节流
        /// </summary>
        /// <param name="programId"></param>
        /// <param name="areas"></param>
        /// <returns></returns>
        private byte[] CreateProgramData(byte programId, IEnumerable<byte[]> areas)
        {
            List<byte> data = new List<byte>();
            // The length field counts the 25-byte header plus all area records; for example, one
            // 29-byte area gives 54. Byte 0 is the program id, bytes 1 to 4 the length and byte 5
            // the area count, and the rest stay zero.
            int programLen = 25 + areas.Sum(x => x.Length);//25 + 80 * 2 = 185
            byte[] bytes = new byte[25];
            bytes[0] = programId;//节目序号
            System.Array.Copy((programLen).ToBytes(), 0, bytes, 1, 4);//节目长度
            bytes[5] = (byte)areas.Count();  //区域总数
            data.AddRange(bytes);
            foreach (var area in areas)
            {
                data.AddRange(area);
            }
            return data.ToArray();
        }
        /// <summary>
        /// 客户端域协议
        /// </summary>
        /// <returns></returns>
        private byte[] CreateAreaData(LedArea area)
        {
            string disPlayText = area.Text;
            byte[] textBytes = System.Text.Encoding.GetEncoding("GBK").GetBytes(disPlayText);//区域显示中文字符的字节流
            // The record size is 26 header bytes plus the GBK text bytes, while the count written
            // at 22 is the number of characters. For "A中" the record is 29 bytes but the count is
            // 2.
            byte[] textLen = disPlayText.Length.ToBytes();
            int areaLen = textBytes.Length + 26; //区域总长度
            byte[] area26Bytes = new byte[areaLen];
            //区域开始位置是代码区域部分之后的某个字节
            area26Bytes[0] = 0x01;  //区域标志默认为0x01

            //四个字节到当前 ”区域一长度” 标志位的长度之和(包含区域本身的长度)
            System.Array.Copy((areaLen).ToBytes(), 0, area26Bytes, 1, 4);

            // Byte 5 is fixed at 14; the coordinates follow at 6, 8, 10 and 12 as shorts from
            // Left, Top, Right and Bottom.
            area26Bytes[5] = 14;  //区域信息长度默认为0x0e
            //区域的左上角X坐标，值为 0 - 屏幕宽度。
            System.Array.Copy(((short)area.Left).ToBytes(), 0, area26Bytes, 6, 2);

            //区域的左上角Y坐标，值为 0 - 屏幕高度。  
            System.Array.Copy(((short)area.Top).ToBytes(), 0, area26Bytes, 8, 2);
            //区域的右下角X坐标，值为 0 - 屏幕宽度− 1。  //注：在做坐标判断区域大小的时候不能包含右下角坐标。
            System.Array.Copy(((short)area.Right).ToBytes(), 0, area26Bytes, 10, 2);
            //区域的右下角Y坐标，值为 0 - 屏幕高度− 1。
            System.Array.Copy(((short)area.Bottom).ToBytes(), 0, area26Bytes, 12, 2);

            byte ledColor = 0x01; //区域显示颜色类型 1：红色 2：绿色 3：黄色 4：双闪 5：连闪 6：三闪 7：全彩色
            // Only Red, Green, Yellow and DoubleFlash have codes here; any other colour keeps 1.
            switch (area.Color)
            {
                case LEDColor.Red: ledColor = 0x01; break;
                case LEDColor.Green: ledColor = 0x02; break;
                case LEDColor.Yellow: ledColor = 0x03; break;
                case LEDColor.DoubleFlash: ledColor = 0x04; break;
            }

            // Bytes 15, 16 and 20 stay zero; bytes 17 to 19 hold fixed flags, and byte 21 holds
            // the font size truncated to a byte.
            area26Bytes[14] = ledColor;
            //区域类型标志默认0x01
            area26Bytes[17] = 0x01;
            //子区域类型标志默认0x04
            area26Bytes[18] = 0x04;
            //子区域类型标志默认0x03
            area26Bytes[19] = 0x03;
            //字体大小
            area26Bytes[21] = (byte)area.FontSize;

            //显示的字符数量
            System.Array.Copy(textLen, 0, area26Bytes, 22, 4);
            //要显示的中文字符
            System.Array.Copy(textBytes, 0, area26Bytes, 26, textBytes.Length);

            return area26Bytes;
        }

        #endregion

        private string PadLeft(string str, int maxWidth)
        {
            str = str?.TrimEnd();
            var r = str;
            // Estimated width is the length minus half the count of characters below 256 (integer
            // division), times WordPoint, plus the length minus one. Example: "AB中" with WordPoint
            // 2 gives (3 - 1) * 2 + 2 = 6. With maxWidth 64, the padding is (64 - 6) / 2 = 29.
            // Trailing spaces are trimmed first, and no padding is added when the text fills the
            // width.
            var wh = (str.Length - str.Count(x => x < 256) / 2) * this.WordPoint + str.Length - 1;
            var paddingWidth = (maxWidth - wh) / 2;
            if (paddingWidth > 0)
            {
                // The divisor is WordPoint * 0.5 + 1, so the example above gives Round(30 / 2) =
                // 15 spaces, and WordPoint 0 turns the padding width plus one straight into a
                // space count.
                var offsetIndex = (int)Math.Round((paddingWidth + 1) / (this.WordPoint * 0.5 + 1), 0);
                r = str.PadLeft(str.Length + offsetIndex);
            }
            return r;
        }
    }
}
