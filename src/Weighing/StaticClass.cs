/*
 * Collects helpers for the weighing program: two 8-bit sum checks and a CRC-16 with the Modbus
 * parameters for framing, hex encoding and decoding, gzip-compressed Base64 "kd" files for
 * pictures, and a serial-port list for a ComboBox. It also merges DataTables and provides a packet
 * assembler that joins received chunks into frames. The methods are independent of each other; the
 * one link is that KDToString reads back the text that the ImageToBase64 overloads write.
 * CheckPacketData alone uses shared state: a lock object that serializes its work on the caller's
 * buffer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.IO;
using System.IO.Compression;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Weighing;

namespace Weighing
{
    public static partial class StaticClass
    {
        /// <summary>
        /// Shared by every call to CheckPacketData, so concurrent calls run one at a time,
        /// whichever buffers they pass.
        /// </summary>
        private static object syncRoot = new object();

        /// <summary>
        /// 校验和
        /// </summary>
        /// <param name="data">计算的字节</param>
        /// <param name="length">长度</param>
        /// <returns></returns>
        public static byte ComputeChecksum(byte[] data, int length)
        {
            // Byte sum that wraps at 256 over the first length bytes, e.g. 0xF0 + 0x20 + 0x05 gives 0x15.
            byte num = 0;
            // A length larger than data.Length throws, and a length of 0 returns 0.
            for (int i = 0; i < length; i++)
            {
                num = (byte)((num + data[i]) % 0x100);
            }
            return num;
        }

        /// <summary>
        /// 计算CRC校验码
        /// </summary>
        /// <param name="data">要计算的字节数组</param>
        /// <param name="nLength">要移位的长度解决粘包问题</param>
        /// <returns></returns>
        public static byte[] CalculateCRC(byte[] data, int nLength = 0)
        {
            // An nLength of 0 means the whole array, so a zero-length prefix cannot be requested.
            if (nLength == 0)
            {
                nLength = data.Length;
            }
            // Uses the reflected CRC-16 with initial value 0xFFFF and polynomial 0xA001, the
            // Modbus parameters. Each byte is XORed into the low end of the register and then
            // shifted out one bit at a time.
            ushort wCrc = 0xffff;
            for (int i = 0; i < nLength; i++)
            {
                wCrc ^= data[i];
                for (int j = 0; j < 8; j++)
                {
                    if ((wCrc & 1) != 0)
                    {
                        wCrc >>= 1;
                        wCrc ^= 0xA001;//异或多项式
                    }
                    else
                    {
                        wCrc >>= 1;
                    }
                }
            }
            // BitConverter uses the machine's byte order. On little-endian machines the low CRC
            // byte comes first, which is the order Modbus RTU frames send it.
            return BitConverter.GetBytes(wCrc);
        }

        /// <summary>
        /// 将字节数组转换为十六进制的16进制显示
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string ToHex(byte[] bytes)
        {
            // Null input gives an empty string. Each byte becomes two uppercase hex digits, e.g.
            // {0x0A, 0xFF} gives "0AFF".
            string hexString = string.Empty;
            if (bytes != null)
            {
                StringBuilder strB = new StringBuilder();
                for (int i = 0; i < bytes.Length; i++)
                {
                    strB.Append(bytes[i].ToString("X2"));
                }
                hexString = strB.ToString();
            }
            return hexString;
        }

        /// <summary>
        /// 将十六进制字符串，转换为字符串
        /// </summary>
        /// <param name="hex"></param>
        /// <param name="charset">传入转换为编码格式转换为指定编码格式的字符串字符串，</param>
        /// <returns></returns>
        public static string UnHex(string hex, string charset)
        {
            if (hex == null)
                throw new ArgumentNullException("hex");
            // Separators are stripped before parsing. Only the uppercase prefix "0X" is removed,
            // so a lowercase "0x" stays in the text and fails to parse. Example: "48,69" with
            // charset "ascii" gives "Hi".
            hex = hex.Replace(",", "");
            hex = hex.Replace("\n", "");
            hex = hex.Replace("\\", "");
            hex = hex.Replace(" ", "");
            hex = hex.Replace("0X", "");
            // An odd count of hex digits throws ArgumentException.
            if (hex.Length % 2 != 0)
            {
                hex += "20";//空格
                throw new ArgumentException("对应的非ASCII字符.", "ERROR"); //其他字符如汉字所占字长不同了              
            }
            //两位一节 
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                try
                {
                    //每两位字符转化为十进制 
                    //通过将十六进制字符串解析转为整型
                    bytes[i] = byte.Parse(hex.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                }
                catch
                {
                    throw new ArgumentException("对应的非ASCII字符.", "ERROR");
                }
            }
            // Throws if charset is not a known encoding name.
            return System.Text.Encoding.GetEncoding(charset).GetString(bytes); //按照指定编码将字节数组解析为字符串
        }

        /// <summary>
        /// 将kd文件转换为字符串
        /// </summary>
        /// <param name="pash">文件路径</param>
        /// <returns></returns>
        public static string KDToString(string pash)
        {
            // Gunzips a kd file and returns the text inside it. For files written by
            // ImageToBase64, that text is the Base64 of the picture, not the picture's bytes.
            FileStream streamFileToDecompress = File.OpenRead(pash);
            GZipStream stream = new GZipStream(streamFileToDecompress, CompressionMode.Decompress);
            StreamReader sr = new StreamReader(stream);
            string b = sr.ReadToEnd();
            sr.Close();
            stream.Close();
            streamFileToDecompress.Close();
            return b;
        }

        /// <summary>
        ///  将文件转换为可写的字节数组
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static byte[] FileToByte(string path)
        {
            // Returns the whole file as bytes. If opening or reading fails, the error is logged
            // and null is returned. The stream is closed in both cases.
            FileStream fs = null;
            try
            {
                fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                byte[] bytes = new byte[fs.Length];
                fs.Read(bytes, 0, (int)fs.Length);
                return bytes;
            }
            catch (Exception e)
            {
                LogHelper.Error("读取文件为字节数组发生异常", new object[] { e });
                return null;
            }
            finally
            {
                if (fs != null) fs.Close();
            }
        }
        /// <summary>
        /// 获取串口列表
        /// </summary>
        /// <param name="comboBoxSP"></param>
        public static void GetSerialPortList(ref ComboBox comboBoxSP)
        {
            // Replaces the items with the port names currently present, and selects the first one
            // when any exist.
            comboBoxSP.Items.Clear();
            comboBoxSP.Items.AddRange(SerialPort.GetPortNames());
            if (comboBoxSP.Items.Count > 0) { comboBoxSP.SelectedIndex = 0; }
        }

        /// <summary>
        /// 获取DataTable的所有数据添加到现有的DataTable上面来
        /// </summary>
        /// <param name="sourceDt"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static DataTable AddDataTable(this DataTable sourceDt, DataTable dt)
        {
            //获取新表的数据行
            DataRow[] newRows = dt.Select();
            // ImportRow copies each row with its values and row state into sourceDt. sourceDt is
            // changed in place and is also returned, so calls can be chained.
            for (int i = 0; i < newRows.Length; i++)
            {
                //添加到源表中
                sourceDt.ImportRow(newRows[i]);
            }
            return sourceDt;
        }

        /// <summary>
        /// 检查返回数据包是完整的
        /// </summary>
        /// <param name="receiveddata"></param>
        /// <param name="packetDataParam"></param>
        /// <param name="receiveddataList"></param>
        /// <returns></returns>
        public static byte[] CheckPacketData(byte[] receiveddata, PacketDataParam packetDataParam, ref List<byte> receiveddataList)
        {
            lock (syncRoot)
            {
                if (receiveddata == null || receiveddata.Length == 0)
                {
                    return null;
                }
                // With no framing parameters, returns whatever was buffered before this call and
                // empties the buffer. The new chunk is not added to the buffer in this case.
                if (packetDataParam == null)
                {
                    byte[] arry = receiveddataList.ToArray();
                    receiveddataList.Clear();
                    return arry;
                }
                // Appends the new chunk, then searches the whole buffer for the first start byte
                // and the first end byte. StartChars and EndChars must convert to single byte
                // values.
                receiveddataList.AddRange(receiveddata);
                byte startBytes = Convert.ToByte(packetDataParam.StartChars);
                byte endBytes = Convert.ToByte(packetDataParam.EndChars);
                int length = packetDataParam.PacketLength;
                int startIndex = receiveddataList.IndexOf(startBytes);
                int endIndex = receiveddataList.IndexOf(endBytes);
                // The frame length becomes endIndex - startIndex, which excludes the end byte,
                // only when both markers are past index 0; otherwise PacketLength is used.
                // Example: buffer 00 02 31 32 03 with start 02 and end 03 gives startIndex 1,
                // endIndex 4, length 3 and packet 02 31 32.
                if (endIndex > 0 && startIndex > 0)
                {
                    length = endIndex - startIndex;
                }
                byte[] packet = null;
                // A packet is cut only when both markers are present and the buffer holds at least
                // length bytes. Take stops at the end of the buffer.
                if (receiveddataList.Count >= length && startIndex >= 0 && endIndex >= 0)
                {
                    packet = receiveddataList.Skip(startIndex).Take(length).ToArray();
                }
                //清空结束符之前的所有数据  
                while (receiveddataList.Contains(endBytes))
                {
                    // Each pass removes everything up to and including the first remaining end
                    // byte. When the loop ends, only the bytes after the last end byte stay
                    // buffered for the next call; in the example above, all five bytes are
                    // dropped.
                    endIndex = receiveddataList.IndexOf(endBytes);
                    for (int i = endIndex; i >= 0; i--)
                    {
                        receiveddataList.RemoveAt(i);
                    }
                }
                // Null means no frame was cut on this call. Without an end byte, the partial data
                // stays in receiveddataList.
                return packet;
            }
        }

        /// <summary>
        /// CS (sum) check code: the low 8 bits of the sum of the first len bytes.
        /// </summary>
        public static byte CS(byte[] data, int len)
        {
            // Gives the same result as ComputeChecksum, but sums in an int and masks once at the
            // end, e.g. 0xFF + 0x02 = 0x101 gives 0x01.
            int sum = 0;
            for (int i = 0; i < len; i++)
                sum += data[i];
            return (byte)(sum & 0xFF);
        }

        /// <summary>
        /// Stores the picture file as gzip-compressed Base64 text beside it, with the extension
        /// "kd" (the form the program keeps pictures in), and deletes the source file when
        /// deleteSource is true.
        /// </summary>
        public static void ImageToBase64(string filename, bool deleteSource)
        {
            // The whole file is read into memory and Base64-encoded before the kd file is created.
            // Path.ChangeExtension turns "a.png" into "a.kd", and an existing file with that name
            // is overwritten.
            string base64Str = Convert.ToBase64String(File.ReadAllBytes(filename));
            string fileTo = Path.ChangeExtension(filename, "kd");
            // The nested usings dispose the writer, then the gzip stream, then the file. This
            // order flushes the gzip trailer, so KDToString can read the file to its end.
            using (FileStream toFs = new FileStream(fileTo, FileMode.Create, FileAccess.Write))
            using (GZipStream gzipStream = new GZipStream(toFs, CompressionMode.Compress))
            using (StreamWriter writer = new StreamWriter(gzipStream))
            {
                writer.Write(base64Str);
            }
            if (deleteSource)
            {
                // The source is deleted only after the kd file has been closed, so a write that
                // throws leaves the source file in place.
                File.Delete(filename);
            }
        }

        /// <summary>
        /// Stores the image, re-encoded as JPEG, as gzip-compressed Base64 text in a "kd" file
        /// named after filename. No file is deleted.
        /// </summary>
        public static void ImageToBase64(string filename, System.Drawing.Image image)
        {
            string base64Str;
            using (MemoryStream srcStream = new MemoryStream())
            {
                // The image is re-encoded as JPEG, so the stored bytes are not those of any
                // original file, whatever its format.
                image.Save(srcStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                base64Str = Convert.ToBase64String(srcStream.ToArray());
            }
            string fileTo = Path.ChangeExtension(filename, "kd");
            using (FileStream toFs = new FileStream(fileTo, FileMode.Create, FileAccess.Write))
            using (GZipStream gzipStream = new GZipStream(toFs, CompressionMode.Compress))
            using (StreamWriter writer = new StreamWriter(gzipStream))
            {
                writer.Write(base64Str);
            }
        }
    }
}
