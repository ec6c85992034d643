/*
 * Turns one weighing record held in a DataRow into a printed receipt. The abstract Printer has a
 * single Print method. PrinterYSDA builds an ordered list of byte chunks: printer control
 * sequences, a centred two-line title, left-aligned GB2312-encoded "label value" lines each ended
 * by a line feed, and a final cut command. The constructor used decides how the chunks are sent:
 * written to a serial port, or passed to the Delta PLC connection. Chunks are sent one at a time
 * with a pause after each.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using Weighing.printer;
using System.IO.Ports;
using System.Data;
using HslCommunication.Profinet.Delta;
using Weighing.PLC;

namespace Weighing.printer
{
    /// <summary>
    /// 打印机基类
    /// </summary>
    public abstract class Printer
    {
        /// <summary>
        /// 打印驱动接口
        /// </summary>
        /// <param name="printds"></param>
        public abstract void Print(DataRow printds);
    }
    /// <summary>
    /// 易升打印机，串口接口
    /// </summary>
    public class PrinterYSDA : Printer
    {
        /// <summary>
        /// Either "com" or "plc", set only by the constructors; Print reads it to choose how to
        /// send the queued chunks.
        /// </summary>
        public string sendType;
        /// <summary>
        /// Used only when sendType is "com"; the caller must have opened the port before calling
        /// Print.
        /// </summary>
        public SerialPort sp;
        /// <summary>
        /// Used only when sendType is "plc"; each queued chunk is passed to its SendData as it is.
        /// </summary>
        public DeltaPLC_TCP plc;
        public int plcComNo;
        //打印队列
        List<byte[]> printCommands = new List<byte[]>();
        /// <summary>
        /// 串口打印
        /// </summary>
        /// <param name="serialPort"></param>
        public PrinterYSDA(SerialPort serialPort)
        {
            sp = serialPort;
            sendType = "com";
        }
        /// <summary>
        /// plc异步打印
        /// </summary>
        /// <param name="DeltaPLC"></param>
        /// <param name="comNo"></param>
        public PrinterYSDA(DeltaPLC_TCP DeltaPLC, int comNo)
        {
            plcComNo = comNo;
            plc = DeltaPLC;
            sendType = "plc";
        }
        /// <summary>
        /// 打印机发送
        /// </summary>
        /// <param name="printds"></param>
        public override void Print(DataRow printds)
        {
            //初始化打印内容，将排队打印的内容加入打印队列
            printCommands.Clear();
            // The queue is cleared first, so each call prints only the current record.
            printCommands.Add(new byte[] { 0x1b, 0x32 });              //设置默认行距
            printCommands.Add(new byte[] { 0x1d, 0x21, 0x02 });        //放大标题

            printCommands.Add(new byte[] { 0x1d, 0x4c, 0x04, 0x00 ,});    //标题左边距离X=4
            printCommands.Add(new byte[] { 0x1b, 0x63, 0x34, 0x02 });
            printCommands.Add(new byte[] { 0x1b, 0x61, 0x49 });        //水平对齐方式=居中
            printCommands.Add(new byte[] { 0x1c, 0x26 });     

            //表头内容 
            printCommands.Add(GetGBcode("过磅单"));
            // 0x0a is a line feed, ending the current line before the next chunk.
            printCommands.Add(new byte[] { 0x0a });
            printCommands.Add(GetGBcode("Weighing Bill"));
            printCommands.Add(new byte[] { 0x0a });

            // Alignment switches back to left after the title, so every field line below prints
            // left-aligned.
            printCommands.Add(new byte[] { 0x1b, 0x61, 0x48 });        //水平对齐方式=居左

            //开始写入称重偏移量=极差/2
            string nt = string.Format("{0,-10}{1}", "偏移量", printds["WeighOffset"].ToString());
            // {0,-10} pads the label with spaces to 10 characters. For example, "偏移量" is 3
            // characters and gets 7 spaces. Padding counts characters, not bytes, so after GB2312
            // encoding that label takes 6 + 7 = 13 bytes. A missing column makes the indexer
            // throw, and a DBNull value prints as an empty string.
            printCommands.Add(GetGBcode(nt));
            printCommands.Add(new byte[] { 0x0a });
            //开始写入称重项目代码
            nt = string.Format("{0,-10}{1}", "项目编号", printds["WeighItemsCode"].ToString());
            printCommands.Add(GetGBcode(nt));
            printCommands.Add(new byte[] { 0x0a });
            //开始写入称重日期
            nt = string.Format("{0,-10}{1}", "称重日期", printds["WeighingDate"].ToString());
            printCommands.Add(GetGBcode(nt));
            printCommands.Add(new byte[] { 0x0a });
            //开始写入称重时间
            nt = string.Format("{0,-10}{1}", "称重时间", printds["WeighingTime"].ToString());
            printCommands.Add(GetGBcode(nt));
            printCommands.Add(new byte[] { 0x0a });

            //开始写入客户名称
            nt = string.Format("{0,-10}{1}", "客户名称", printds["CustomerName"].ToString().PadRight(10));
            printCommands.Add(GetGBcode(nt));
            printCommands.Add(new byte[] { 0x0a });
            //开始写入称重级别
            nt = string.Format("{0,-10}{1}", "称重级别", printds["WeighingLevel"].ToString());
            printCommands.Add(GetGBcode(nt));
            printCommands.Add(new byte[] { 0x0a });
            //开始写入车号
            nt = string.Format("{0,-10}{1}", "车牌号码", printds["Car_number"].ToString());
            printCommands.Add(GetGBcode(nt));
            printCommands.Add(new byte[] { 0x0a });

            //开始写入皮重1
            nt = string.Format("{0,-10}{1}", "皮重1", printds["currenttare"].ToString());
            printCommands.Add(GetGBcode(nt));
            printCommands.Add(new byte[] { 0x0a });
            //开始写入皮重2
            nt = string.Format("{0,-10}{1}", "皮重2", printds["oldtare"].ToString());
            printCommands.Add(GetGBcode(nt));
            printCommands.Add(new byte[] { 0x0a });
            //开始写入皮重3
            nt = string.Format("{0,-10}{1}", "皮重3", printds["goodstare"].ToString());
            printCommands.Add(GetGBcode(nt));
            printCommands.Add(new byte[] { 0x0a });

            //开始写入收光率
            nt = string.Format("{0,-10}{1}", "收光率", printds["ChargeRate"].ToString());
            printCommands.Add(GetGBcode(nt));
            printCommands.Add(new byte[] { 0x0a });

            //开始写入净重
            nt = string.Format("{0,-10}{1}", "净   重", printds["NetWeight"].ToString());
            printCommands.Add(GetGBcode(nt));
            printCommands.Add(new byte[] { 0x0a });

            //开始写入配方号
            nt = string.Format("{0,-10}{1}", "配 方 号", printds["RecipeCode"].ToString());
            printCommands.Add(GetGBcode(nt));
            printCommands.Add(new byte[] { 0x0a });

            //开始写入插入个数
            nt = string.Format("{0,-10}{1}", "插入数", printds["InsertCount"].ToString());
            printCommands.Add(GetGBcode(nt));
            printCommands.Add(new byte[] { 0x0a });




            //开始切纸
            printCommands.Add(new byte[] { 0x1b, 0x6d });            //开始切纸

            // An unrecognised sendType sends nothing, and the queued chunks stay in the list until
            // the next Print clears them.
            switch (sendType)
            {
                case "plc":
                    //将打印队列发送到打印机
                    while (printCommands.Count>0)
                    {
                        // Chunks leave in the order they were added. First() reads the head and
                        // RemoveAt(0) drops it, until the list is empty.
                        plc.SendData(printCommands.First());
                        printCommands.RemoveAt(0);
                        // The 50 ms pause comes after every chunk. The queue holds 40 chunks (6
                        // setup, 4 title, 1 alignment, 14 fields × 2, 1 cut), so Print blocks the
                        // calling thread for about 2 seconds.
                        System.Threading.Thread.Sleep(50);
                    }
                    break;
                case "com":
                    //将打印队列发送到打印机
                    while (printCommands.Count > 0)
                    {
                        byte[] nb = printCommands.First();
                        // Each chunk is written whole, from offset 0 to its full length.
                        sp.Write(nb, 0, nb.Length);
                        printCommands.RemoveAt(0);
                        System.Threading.Thread.Sleep(50);
                    }
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// 将字符转换为GB2312编码
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public byte[] GetGBcode(string str)
        {
            // Characters that GB2312 cannot represent are replaced by the encoding's fallback
            // character, not rejected.
            return Encoding.GetEncoding("gb2312").GetBytes(str);
        }
    }
}
