/*
 * Turns a layout DataSet and a row of weighing data into one binary packet for a networked LED
 * screen, then sends it over a short-lived TCP connection. Display calls GetDisplayData, which
 * builds up to four text areas. GetDisplayData calls GetProgramData to wrap the areas.
 * GetProgramData calls GetAreaData for each area, and GetAreaData gets UTF-16 text from
 * GetStringData. Each level writes its own length fields after its contents are known, as
 * little-endian integers. Layout is read from the first row of the DataSet's first table, and
 * placeholder values come from the first row of dt_data.
 */
namespace Weighing.LEDScreen
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO.Ports;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Windows.Forms;
    /// <summary>
    /// 指令和返回信息
    /// 恒科LED屏幕
    /// </summary>
    public class LED_HK : LEDDisplay
    {
        public SerialPort SerialConnection;
        public enum ConnectionMethod
        {
            serialPort = 0,
            Network = 1,
            Penetrate = 2//透传
        };
        public ConnectionMethod connectionMethod = ConnectionMethod.Network;
        public IPAddress IP = IPAddress.Parse("192.168.0.101");
        public int port = 10000;

        /// <summary>
        /// Only the endpoint is set here; connectionMethod stays Network, so Display sends over
        /// TCP.
        /// </summary>
        public LED_HK(IPAddress ip, int Port)
        {
            this.IP = ip;
            this.port = Port;
        }
        /// <summary>
        /// Only the sending is guarded; a bad layout value in GetDisplayData throws straight to the
        /// caller.
        /// </summary>
        public override bool Display(DataSet ds, DataTable dt_data)
        {
            byte[] data;

            data = GetDisplayData(ds, dt_data);

            return sendData(data);
        }

        public bool sendData(byte[] data)
        {
            switch (connectionMethod)
            {
                case ConnectionMethod.serialPort:
                    break;
                case ConnectionMethod.Network:
                default:
                    //向LED发送消息(单次)
                    try
                    {
                        // Each call opens a new connection, sends the packet once and closes it by
                        // disposing the socket; Connect blocks until it succeeds or throws.
                        using (Socket sockSend = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                        {
                        IPEndPoint ep = new IPEndPoint(IP, port);
                        sockSend.Connect(ep);
                        if (sockSend.Connected)
                        {
                            sockSend.Send(data);
                        }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A connect or send failure shows a message box on the calling thread and
                        // returns false.
                        MessageBox.Show("LED屏幕显示异常:" + ex.Message);
                        return false;
                    }
                    break;
                case ConnectionMethod.Penetrate:
                    break;
            }
            return true;
        }

        /// <summary>
        /// 获取显示数据
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="dt_data"></param>
        /// <returns></returns>
        public byte[] GetDisplayData(DataSet ds, DataTable dt_data)
        {
            int dataLength;

            string AreaLocal, AreaSize;
            int width, height;
            int left, top;
            int i, j;
            List<int> AreaNo = new List<int>();
            List<AreaLocal> arealocal = new List<AreaLocal>();
            List<string> message = new List<string>();
            byte[] Program;
            //处理消息
            for (i = 1; i <= 4; i++)
            {
                // Column names are built from the slot number 1 to 4; Convert.ToBoolean accepts
                // "True" or "False" in any case and throws on other text.
                if (Convert.ToBoolean(ds.Tables[0].Rows[0][("IsShow" + i.ToString() + ("位置"))].ToString()))
                {
                    string str = ds.Tables[0].Rows[0][("Text" + i.ToString() + ("显示内容"))].ToString();
                    for (j = 0; j < dt_data.Columns.Count; j++)
                    {
                        //替换（
                        if ((str.IndexOf("[" + dt_data.Columns[j].ColumnName + "]") > -1))
                        {
                            // Each "[ColumnName]" in the text is replaced by that column's value
                            // from the first data row; "Net: [Weight]" with Weight 35.2 becomes
                            // "Net: 35.2".
                            str = str.Replace("[" + dt_data.Columns[j].ColumnName + "]", dt_data.Rows[0][j].ToString());
                        }
                    }
                    AreaSize = ds.Tables[0].Rows[0][("Text" + i.ToString() + ("区域"))].ToString();
                    // The size text must be "width*height"; "160*16" gives width 160 and height
                    // 16.
                    width = Convert.ToInt32(AreaSize.Substring(0, AreaSize.IndexOf("*")));
                    height = Convert.ToInt32(AreaSize.Substring(AreaSize.IndexOf("*") + 1, AreaSize.Length - AreaSize.IndexOf("*") - 1));

                    AreaLocal = ds.Tables[0].Rows[0][("Text" + i.ToString() + ("位置"))].ToString();
                    // The position text must be "left,top"; "0,16" gives left 0 and top 16.
                    left = Convert.ToInt32(AreaLocal.Substring(0, AreaLocal.IndexOf(",")));
                    top = Convert.ToInt32(AreaLocal.Substring(AreaLocal.IndexOf(",") + 1, AreaLocal.Length - AreaLocal.IndexOf(",") - 1));

                    // Right and Bottom are inclusive: left 0 with width 160 gives Right 159, and
                    // top 16 with height 16 gives Bottom 31.
                    AreaLocal al = new AreaLocal(left, top, left + width - 1, top + height - 1);//0,0,20*8,16-1

                    arealocal.Add(al);
                    // The stored area number is the slot number, so showing slots 1 and 3 sends
                    // areas 1 and 3, not 1 and 2.
                    AreaNo.Add(i);
                    message.Add(str);
                }
            }

            Program = GetProgramData(message.ToArray(), AreaNo.ToArray(), arealocal.ToArray());

            // Program length plus one is written twice below, in machine byte order from
            // BitConverter (low byte first on little-endian hardware).
            dataLength = Program.Length + 1;

            List<Byte> dataPackage = new List<byte>()
            {
                0x55,0xAA,//Head头标识
                0x00,0x00,//Length长度
                0x01,
                0x00,0x00,//CutNo 
                0xDA,
                0x00,
                0x00,
                BitConverter.GetBytes(dataLength)[0],
                BitConverter.GetBytes(dataLength)[1],
                BitConverter.GetBytes(dataLength)[2],
                BitConverter.GetBytes(dataLength)[3],
                0x00,//显示字体颜色绿色
                0x00,
                BitConverter.GetBytes(dataLength)[0],
                BitConverter.GetBytes(dataLength)[1],
                BitConverter.GetBytes(dataLength)[2],
                BitConverter.GetBytes(dataLength)[3],
                0x01/*第1屏*/
            };
            // The program block is followed by a fixed four-byte trailer that ends with CR LF.
            dataPackage.AddRange(Program);
            dataPackage.Add(0x00);
            dataPackage.Add(0x00);
            dataPackage.Add(0x0D);
            dataPackage.Add(0x0A);
            return dataPackage.ToArray();
        }

        /// <summary>
        /// Coordinates are inclusive screen pixels; GetAreaData writes each one as a 16-bit value.
        /// </summary>
        public struct AreaLocal
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;

            public AreaLocal(int left, int top, int right, int bottom)
            {
                this.Left = left;
                this.Top = top;
                this.Right = right;
                this.Bottom = bottom;
            }
        }
        /// <summary>
        /// 根据区域位置，显示内容 更新编辑区域
        /// </summary>
        /// <param name="message">显示内容</param>
        /// <param name="AreaNo">区域编号</param>
        /// <param name="areaLocal">区域位置</param>
        /// <returns></returns>
        public byte[] GetProgramData(string[] message, int[] AreaNo, AreaLocal[] areaLocal)
        {
            List<byte> Program = new List<byte>();
            // Bytes 1 to 4 are placeholders for the total length, filled in once all areas are
            // appended; with byte 0, the area count at byte 5 and 18 reserved bytes, the header is
            // 24 bytes.
            Program.Add(0x01);
            Program.Add(0x00);
            Program.Add(0x00);
            Program.Add(0x00);
            Program.Add(0x00);
            // The area count fits one byte.
            Program.Add((byte)message.Length);
            for (int i = 0; i < 18; i++)//保留字节
            {
                Program.Add(0x00);
            }
            for (int i = 0; i < message.Length; i++)
            {
                Program.AddRange(GetAreaData(message[i], AreaNo[i], areaLocal[i]));
            }
            // The length includes the 24-byte header; one area holding "ABCD" is 34 bytes, so the
            // total is 58, stored as 58,0,0,0.
            int length = Program.Count;
            Program[1] = (byte)length;
            Program[2] = (byte)((length & 0xFF00) >> 8);
            Program[3] = (byte)((length & 0xFF0000) >> 16);
            Program[4] = (byte)((length & 0xFF000000) >> 24);
            return Program.ToArray();
        }
        public byte[] GetAreaData(string message, int AreaNo, AreaLocal areaLocal)
        {
            List<byte> AreaData = new List<byte>();

            //显示内容
            byte[] StringData = GetStringData(message);


            // The 26 fixed bytes written below plus the text make up the whole area block, this
            // length field included.
            long DataLength = StringData.Length + 26;

            AreaData.Add((byte)AreaNo);
            AreaData.Add((byte)DataLength);
            AreaData.Add((byte)((DataLength & 0xFF00) >> 8));
            AreaData.Add((byte)((DataLength & 0xFF0000) >> 16));
            AreaData.Add((byte)((DataLength & 0xFF000000) >> 24));

            AreaData.Add(0x0E);//保留字节组合	VER_CLK_JUS
            // Each coordinate is written low byte first: 159 becomes 0x9F,0x00 and 300 becomes
            // 0x2C,0x01.
            AreaData.Add((byte)areaLocal.Left);
            AreaData.Add((byte)((areaLocal.Left & 0xFF00) >> 8));
            AreaData.Add((byte)areaLocal.Top);
            AreaData.Add((byte)((areaLocal.Top & 0xFF00) >> 8));
            AreaData.Add((byte)areaLocal.Right);
            AreaData.Add((byte)((areaLocal.Right & 0xFF00) >> 8));
            AreaData.Add((byte)areaLocal.Bottom);
            AreaData.Add((byte)((areaLocal.Bottom & 0xFF00) >> 8));
            AreaData.Add(0x01);
            AreaData.Add(0x00);
            AreaData.Add(0x00);//VER_CLK_JUS位

            // The threshold is counted in UTF-16 bytes, so four characters (8 bytes) display
            // normally and five or more (10 bytes upward) scroll.
            AreaData.Add(StringData.Length < 9 ? (byte)0x01 : (byte)0x20);//显示模式： 0x01-正常A,0x20-整屏滚动

            AreaData.Add(0x00);//特彩模式
            AreaData.Add(0xff);//颜色
            AreaData.Add(0xff);
            AreaData.Add(0x10);//VER_CLK_JUS
            // This is the text byte count, not the character count, written as a little-endian
            // 32-bit value.
            AreaData.Add((byte)StringData.Length);
            AreaData.Add((byte)((StringData.Length & 0xFF00) >> 8));
            AreaData.Add((byte)((StringData.Length & 0xFF0000) >> 16));
            AreaData.Add((byte)((StringData.Length & 0xFF000000) >> 24));
            AreaData.AddRange(StringData);

            return AreaData.ToArray();
        }

        /// <summary>
        /// 将显示内容转换为字节
        /// </summary>
        /// <param name="message">要显示的内容</param>
        /// <returns></returns>
        public byte[] GetStringData(string message)
        {
            // Encoding.Unicode is UTF-16 little-endian, so each character in the Basic
            // Multilingual Plane takes two bytes.
            return Encoding.Unicode.GetBytes(message);
        }
    }
}
