/*
 * Pulls one fixed-length frame out of a received byte buffer and turns the ASCII digits in it into
 * a signed decimal number. It also has helpers for hex formatting and for appending timestamped
 * lines to a daily log file. dataprocessing reads the frame layout from DataParam as strings:
 * length, start byte, end byte, decimal places, digit order, first digit position and digit count;
 * index 4 is only checked for being non-empty. It scans the buffer once to fill a frame array,
 * then validates and decodes that frame, returning -1 on rejected input or an incomplete frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.IO;


namespace MeterDataAnalysis
{
    public class MeterDataAnalysis
    {

        /// <summary>
        /// Each entry in frame, start and end joins a model name to a value with an underscore; an
        /// empty part after the underscore leaves that value blank.
        /// </summary>
        public string [] MeterModel = { "D2008F","XK3190-D2+P", "2008 TF=2", "自定义", "顶松-指令应答" };
        public List<string> frame = new List<string> { "D2008F_12", "XK3190-D2+P_9", "2008 TF=2_8" };
        public List<string> start = new List<string> { "D2008F_2", "XK3190-D2+P_61", "2008 TF=2_" };
        public List<string> end = new List<string> { "D2008F_3", "XK3190-D2+P_", "2008 TF=2_61" };

        /// <summary>
        /// The log folder sits under the application base directory and is created on first use.
        /// The file is named by today's date, so each day starts a new file.
        /// </summary>
        public void LogWrite(string content)
        {
            if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "log"))
            {
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "log");
            }
            string strV = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "   " + content;
            Boolean IsBool = true;
            // This loop checks that the daily file opens for append; if it cannot be opened, the
            // entry is dropped.
            while (IsBool)
            {
                try
                {
                    using (FileStream fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "log\\" + DateTime.Now.ToString("yyyyMMdd") + ".txt", FileMode.Append))
                    {
                        IsBool = false;
                    }
                }
                catch
                {
                    return;
                }
            }
            // The test stream above is already closed by its using block, so the file can be
            // opened again here for appending.
            StreamWriter sw = File.AppendText(AppDomain.CurrentDomain.BaseDirectory + "log\\" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
            sw.WriteLine(strV);
            sw.Close();
        }
      
        /// <summary>
        /// Each byte becomes two uppercase hex digits with no separator, so {0x0A, 0xFF} gives
        /// "0AFF"; null or empty input gives an empty string.
        /// </summary>
        public static string ByteToHexStr(byte[] bytes)
        {
            string returnStr = "";
            if (bytes != null)
            {
                for (var i = 0; i < bytes.Length; i++)
                {
                    returnStr += bytes[i].ToString("X2");
                }
            }
            return returnStr;
        }
        /// <summary>
        /// 字符串转16进制字节数组
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private string StringToHexString(string s)
        {
            // Each UTF-8 byte is written as unpadded lowercase hex, preceded by a comma, so "A\n"
            // gives ",41,a".
            byte[] bytes = Encoding.UTF8.GetBytes(s);//返回 static 表示当前访问编码的对象
            string rByte = string.Empty;
            for (int i = 0; i < bytes.Length; i++)
            {
                rByte = rByte + "," + Convert.ToString(bytes[i], 16);
               
            }
            return rByte;
        }
        public double dataprocessing(byte[] redata, string[] DataParam)
        {
            double getdata = -1;
            // Every parameter must be non-empty, and the markers may not be the text "0d" or "0D".
            // Convert.ToByte below reads them as decimal, so "2" means byte 0x02.
            if (DataParam[0] == ""
                || DataParam[1] == ""
                || DataParam[1] == "0d"
                || DataParam[1] == "0D"
                || DataParam[2] == ""
                || DataParam[2] == "0d"
                || DataParam[2] == "0D"
                || DataParam[3] == ""
                || DataParam[4] == ""
                || DataParam[5] == ""
                || DataParam[6] == ""
                || DataParam[7] == "")
            {
                return -1;
            }
            else
            {
                Int16 Frame_length = Convert.ToInt16(DataParam[0]);//协议长度
                Byte Frame_start = Convert.ToByte(DataParam[1]);//协议开始
                Byte Frame_end = Convert.ToByte(DataParam[2]);//协议结束
                if (redata.Length < Frame_length)
                {
                    return -1;
                }
                else
                {
                    // count is how many frame bytes are filled; identify[0] holding the start byte
                    // marks a frame in progress.
                    byte[] identify = new byte[Frame_length];
                    int count = 0;//此字节开始呈现有效性
                    for (int i = 0; i < redata.Length; i++)
                    {
                        if (redata[i] == Frame_start)//判断当前字符是否跟开始字符相同
                        {
                            if (count == Frame_length)
                            {
                                break;
                            }//如果已识别一帧完整数据则跳出识别
                            // When start and end share one byte, the end branch below is never
                            // reached. The frame is cut around this marker instead: from the bytes
                            // before it if there are enough, else from the bytes after it.
                            if (DataParam[1] == DataParam[2])
                            {                         
                                // With Frame_length 8 and the marker at i = 10, redata[3..9] fill
                                // identify[1..7].
                                if (i >= Frame_length - 1)//如果开头与结尾扫描一致,Frame_length个字前不出现新首尾时，需要前置Frame_length-1个字节
                                {
                                    for (int j = 1; j < Frame_length; j++)
                                        identify[j] = redata[i - Frame_length + j];//从第i - Frame_length + 1个字节开始给identify赋值Frame_length-1个字节

                                    identify[0] = Frame_start;//identify[0]赋值当前接收的字节--到第Frame_length个字节

                                    count = Frame_length;//此字节开始帧指数u8NextData为有效性
                                    break;
                                }
                                else if (i <= redata.Length - Frame_length)
                                {

                                    for (int j = 0; j < Frame_length; j++)
                                        identify[j] = redata[i + j];//从当前字节开始给identify赋值Frame_length个字节

                                    count = Frame_length;//此字节开始帧指数u8NextData为有效性
                                    //已识别一帧完整数据
                                    break;//跳出识别
                                }
                            }

                            // Otherwise a start byte restarts the frame and drops anything
                            // gathered so far.
                            identify[0] = redata[i];
                            count = 1;

                        }
                        else if (redata[i] == Frame_end)//判断当前字符是否跟结尾字符相同
                        {
                            // The end byte always goes to the last slot. The frame is complete
                            // only if exactly Frame_length bytes were counted; otherwise
                            // everything is cleared.
                            identify[Frame_length - 1] = redata[i];//identify最新存储该字节
                            count++;//帧指数累加
                            if (count == Frame_length)
                            {
                                break;
                            }//如果已识别一帧完整数据则跳出识别
                            else
                            {
                                identify = new byte[Frame_length];
                                count = 0;//清零，此字节及本次之前均是无效字节
                            }

                        }
                        else
                        {
                            // A data byte arriving after the frame is full replaces the last slot
                            // and stops the scan one short of full, which still passes the check
                            // below.
                            if (count >= identify.Length)
                            {
                                identify[identify.Length - 1] = redata[i];
                                count = identify.Length - 1;
                                break;
                            }
                            else if (identify[0] == Convert.ToByte(DataParam[1]))
                            {
                                // Bytes before the first start byte are skipped, because
                                // identify[0] is not yet the start byte.
                                identify[count] = redata[i];
                                count++;//帧指数累加

                            }
                        }

                    }

                    // The frame needs at least Frame_length - 1 bytes, so a missing end byte is
                    // tolerated.
                    if (identify[0] == Convert.ToByte(DataParam[1]) && count >=identify.Length-1)//获取到的16进制字符串不为0而且协议长度不等于0字节且数据读取完整
                    {
                        List<byte> getlist = new List<byte>();
                        Boolean isNegative = true;//默认是正数
                        for (int i = 0; i < identify.Length; i++)
                        {
                            // Bytes 0xB0 to 0xB9 are digits flagged with a decimal point; 0xB5
                            // becomes 0x35, ASCII '5'.
                            if (identify[i] > 0xAF && identify[i] < 0xBA)
                            {
                                identify[i] = Convert.ToByte(identify[i] - 0x80);
                            }//如果显示带小数点了以后，去除小数点影响
                                                      
                            // Only ASCII digits inside the window are kept. With DataParam[6] =
                            // "2" and DataParam[7] = "6", that is frame indexes 1 to 6.
                            if (i >= Convert.ToInt16(DataParam[6])-1 && identify[i] > 0x2F && identify[i] < 0x3A && i < Convert.ToInt16(DataParam[6]) + Convert.ToInt16(DataParam[7])-1)
                            {
                                getlist.Add(identify[i]);
                            }//截取有效数据部分

                            // A '-' byte anywhere in the frame, not only in the window, makes the
                            // result negative, since false here means negative.
                            if (identify[i] == 0x2D)
                            {
                                isNegative = false;
                            }

                        }
                        getdata = 0;
                        for (int i = 0; i < getlist.Count; i++)//把有效数据部分转化为实际的10进制数据
                        {
                            // "正序" treats the first digit as most significant. Digits
                            // '0','1','2','3' give 123 here and 3210 in the other order.
                            if (DataParam[5] == "正序")
                            {
                                getdata += (getlist[i] - 0x30) * Math.Pow(10.0, getlist.Count - 1 - i);
                            }
                            else
                            {
                                getdata += (getlist[i] - 0x30) * Math.Pow(10.0, i);
                            }
                        }
                        // DataParam[3] sets the decimal places, so 123 with "2" becomes 1.23.
                        getdata = getdata / Math.Pow(10.0, Convert.ToByte(DataParam[3]));//小数部分乘以变比系数
                        if (isNegative == false)
                        {
                            getdata = 0 - getdata;
                        }
                        return getdata;
                    }
                    else
                        return getdata;
                }

            }
               
        }
            
        
    }
    


}
