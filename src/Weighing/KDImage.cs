/*
 * Converts images to and from the kd file form and draws text overlays onto images. A kd file is
 * gzip-compressed ASCII text that holds the base64 of JPEG bytes. Encode saves an image as JPEG,
 * base64-encodes it and gzips the text, and the Decode methods reverse those steps into a string,
 * a byte array, an Image or a new image file. CreateOverlayText fills the bracketed fields of the
 * configured overlay template from the weight_information row for a serial number, and
 * DrawOverlayText draws that text on an image. OverlayFields is static, so once loaded it is
 * shared by all calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace Weighing
{
    public class KDImage
    {
        public KDImage()
        {
        }

        /// <summary>
        /// 解码图片,将kd文件还原成base64.
        /// </summary>
        /// <param name="kdFile">文件全路径</param>
        /// <returns>base64字符串</returns>
        public static string DecodeToBase64(string kdFile)
        {
            // Stays null when the file is missing or reading fails, so callers get null in both
            // cases.
            string content = null;
            try
            {
                if (File.Exists(kdFile))
                {
                    using (FileStream fs = File.OpenRead(kdFile))
                    {
                        using (GZipStream decompressStream = new GZipStream(fs, CompressionMode.Decompress))
                        {
                            using (StreamReader sr = new StreamReader(decompressStream))
                            {
                                // The decompressed text is the base64 form of the image bytes and
                                // is returned without decoding.
                                content = sr.ReadToEnd();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors, such as a file that is not valid gzip, are logged and not rethrown.
                LogHelper.Error("KDImage.DecodeToBase64: " + e.Message);
            }
            return content;
        }

        /// <summary>
        /// 解码图片,将kd文件还原成图片字节数据.
        /// </summary>
        /// <param name="imgFile">文件全路径</param>
        /// <returns>图片字节数据</returns>
        public static byte[] DecodeToBytes(string imgFile)
        {
            byte[] bytes = null;
            try
            {
                if (File.Exists(imgFile))
                {
                    using (FileStream fs = File.OpenRead(imgFile))
                    {
                        using (GZipStream decompressStream = new GZipStream(fs, CompressionMode.Decompress))
                        {
                            using (StreamReader sr = new StreamReader(decompressStream))
                            {
                                // Text that is not valid base64 raises FormatException, which the
                                // catch below logs, leaving the result null.
                                bytes = Convert.FromBase64String(sr.ReadToEnd());
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            return bytes;
        }

        /// <summary>
        /// 解码图片,将kd文件还原成图片.
        /// </summary>
        /// <param name="imgFile">kd文件全路径</param>
        public static Image Decode(string imgFile)
        {
            // This method has no try block, so errors from gzip or base64 decoding reach the
            // caller; a missing file gives null.
            if (!File.Exists(imgFile)) return null;

            FileStream fs = File.OpenRead(imgFile);
            GZipStream decompressStream = new GZipStream(fs, CompressionMode.Decompress);
            StreamReader sr = new StreamReader(decompressStream);
            string content = sr.ReadToEnd();
            // The readers are closed in reverse order of creation, after the whole text has been
            // read.
            sr.Close();
            decompressStream.Close();
            fs.Close();
            // Image.FromStream normally needs its stream kept open for the life of the image.
            // The decoded image is copied so the result does not depend on the stream closed below.
            MemoryStream ms = new MemoryStream(Convert.FromBase64String(content));
            ms.Position = 0;
            Image img;
            using (Image streamImg = Image.FromStream(ms))
            {
                img = CopyImage(streamImg);
            }
            ms.Close();
            ms.Dispose();
            return img;
        }

        public static void Decode(string srcFile, string desFile, ImageFormat imgFormat = null)
        {
            // Returns without writing when the source is missing, the target is blank, or both
            // paths match ignoring case; the last check keeps the source from being deleted below
            // before it is read.
            if (!File.Exists(srcFile) || string.IsNullOrWhiteSpace(desFile)) return;
            if (srcFile.ToLower().Equals(desFile.ToLower())) return;

            try
            {
                if (File.Exists(desFile))
                {
                    // The old target is removed first, so if decoding then fails, the catch below
                    // swallows the error and the old file stays deleted.
                    File.Delete(desFile);
                }

                using (var srcImg = Decode(srcFile))
                {
                    // JPEG is used when no format is given.
                    if (imgFormat == null) imgFormat = ImageFormat.Jpeg;
                    using (var desImg = CopyImage(srcImg))
                    {
                        desImg.Save(desFile, imgFormat);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 编码图片,将图片保存为kd文件.
        /// </summary>
        /// <param name="img">Image对象</param>
        /// <param name="destFile">kd文件全路径</param>
        /// <returns>是否编码成功</returns>
        public static bool Encode(Image img, string destFile)
        {
            // Returns false for a null image or an empty path and leaves the file untouched.
            if (img == null || string.IsNullOrEmpty(destFile)) return false;
            byte[] bytes;
            string str;
            using (MemoryStream memStream = new MemoryStream())
            {
                // The image is re-encoded as JPEG whatever its own format, so a later decode
                // yields JPEG bytes.
                img.Save(memStream, ImageFormat.Jpeg);
                bytes = new byte[memStream.Length];
                memStream.Position = 0;
                memStream.Read(bytes, 0, bytes.Length);
                str = Convert.ToBase64String(bytes);
            }

            // Create truncates any existing file, so no old bytes remain after the new gzip data.
            using (FileStream fStream = new FileStream(destFile, FileMode.Create, FileAccess.Write))
            {
                using (GZipStream gzStream = new GZipStream(fStream, CompressionMode.Compress))
                {
                    // Base64 text uses only ASCII characters, so ASCII encoding stores each
                    // character as one byte.
                    byte[] data = Encoding.ASCII.GetBytes(str);
                    gzStream.Write(data, 0, data.Length);
                }
            }
            // Errors from saving or writing are not caught here; the string overload catches them
            // and returns false.
            return true;
        }

        /// <summary>
        /// 编码图片,将图片保存为kd文件.
        /// </summary>
        /// <param name="imgFile">图片文件全路径</param>
        /// <param name="destFile">kd文件全路径</param>
        /// <returns>是否编码成功</returns>
        public static bool Encode(string imgFile, string destFile)
        {
            if (string.IsNullOrEmpty(imgFile) || !File.Exists(imgFile) || string.IsNullOrEmpty(destFile))
            {
                return false;
            }

            try
            {
                // The Image opened here is disposed after encoding, releasing the source file.
                using (var img = Image.FromFile(imgFile))
                {
                    return Encode(img, destFile);
                }
            }
            catch (Exception e)
            {
                // Failures are written to the console and reported only as false.
                Console.WriteLine(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds the overlay text for a weighing record. It starts from the OverlayText template
        /// and replaces each [field] with that column's value from the first weight_information row
        /// whose WIH001 equals SerialNum. It then appends a line with the translated licence label
        /// and LicenseManage.MD5 of the serial number. If no row matches, the placeholders remain
        /// as written.
        /// </summary>
        public static string CreateOverlayText(string SerialNum)
        {
            // 水印内容
            SysOptions opt = OptionsHelper.Options;
            string markText = opt.OverlayText;

            //值相同
            if (SerialNum == s_SerialNum && !s_MarkTxt.IsNullOrEmpty())
            {
                // Returned when the serial number equals s_SerialNum and s_MarkTxt is not empty,
                // which skips the query.
                return s_MarkTxt;
            }

            // Fields are extracted from the template only while OverlayFields is null, so after
            // the first load a changed template is not scanned again.
            if (OverlayFields == null && !opt.OverlayText.IsNullOrWhiteSpace())
            {
                //加载水印字段
                OverlayFields = opt.OverlayText.ExtractPairSignWords('[', ']');
            }

            if (OverlayFields != null && OverlayFields.Length > 0)
            {
                // Single quotes in the serial number are doubled so that it stays inside the SQL
                // string literal.
                string sql = $"SELECT * FROM weight_information WHERE WIH001='{SerialNum?.Replace("'", "''")}'";
                DataTable dt = Weighing.BLL.weight_informationBLL.Instance.GetDataTable(sql);

                Dictionary<string, string> dic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                // The lane number from the options is added first; a result column of the same
                // name, matched ignoring case, overwrites it in the loop below.
                dic.Add("LaneNum", opt.LaneNum);

                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];

                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        // Only the first row is used, and every column is stored under its name;
                        // DBNull values become empty strings through ToString.
                        dic[dt.Columns[i].ColumnName] = dr[i].ToString();
                    }

                    var digiWaterFields = GetDigiWaterMarkFields();

                    foreach (string field in OverlayFields)
                    {
                        string val = string.Empty;
                        if (dic.Keys.Contains(field))
                        {
                            val = dic[field];

                            // Numeric values of fields listed by GetDigiWaterMarkFields are
                            // rounded to their configured digits; for example, 12.3456 with 2
                            // digits becomes 12.35.
                            if (digiWaterFields.Keys.Contains(field) && val.IsNumeric())
                            {
                                val = Math.Round(val.ToDecimal(), digiWaterFields[field]).ToString();
                            }
                        }

                        // Every occurrence of the bracketed name is replaced, and a field with no
                        // matching column is replaced by an empty string.
                        markText = markText.Replace($"[{field}]", val);
                    }
                }
            }

            // Concatenating an empty string turns a null hash result into empty text, and this
            // line is added even when no fields were filled.
            string exPath = MultiLanguage.Translate("系统授权编号") + "：" + (LicenseManage.MD5(SerialNum) + "");
            // The licence line always follows a CRLF line break.
            markText = $"{markText}\r\n{exPath}";

            return markText;
        }

        /// <summary>
        /// Maps FicyviRens to a rounding digit count, for each weight_field_info row marked
        /// WaterMark in Extend4. Rows whose Extend5 is not an integer are skipped.
        /// </summary>
        private static Dictionary<string, int> GetDigiWaterMarkFields()
        {
            var dic = new Dictionary<string, int>();
            string sql = @"SELECT * FROM weight_field_info WHERE Extend4='WaterMark'";
            DataTable dt = Weighing.BLL.FieldDefinitionBLL.Instance.GetDataTable(sql);
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    string digits = dr["Extend5"].ToString();
                    if (digits.IsInt())
                    {
                        string fieldName = dr["FicyviRens"].ToString();
                        // When FicyviRens repeats, the digits from the last row read are kept.
                        dic[fieldName] = digits.ToInt32();
                    }
                }
            }
            // Returns an empty dictionary when no rows are marked, in which case no value is
            // rounded.
            return dic;
        }

        public static void DrawOverlayText(Image image, string text, string fontName, float fontSize, Color color, Point position)
        {
            // Nothing is drawn for null or empty text.
            if (string.IsNullOrEmpty(text)) return;

            try
            {
                using (Graphics g = Graphics.FromImage(image))
                {
                    // 创建画笔  
                    Brush brush = new SolidBrush(color);
                    // 创建字体  
                    float realFontSize = fontSize;
                    // When the image reports a vertical resolution, the fontSize argument is not
                    // used. The size comes from OptionsHelper.Options.OverlayFontSize, scaled by
                    // the image height in inches divided by 7.5 (720/96). For example, a
                    // 1080-pixel image at 96 dpi is 11.25 inches high, which gives a factor of
                    // 1.5, so a configured size of 12 becomes 18.
                    if (image.VerticalResolution > 0)
                    {
                        double px = image.Height.ToDouble();
                        double dpi = px / image.VerticalResolution / (720.0.ToDouble() / 96);
                        realFontSize = Math.Round(OptionsHelper.Options.OverlayFontSize.ToDouble() * dpi, 2).ToSingle();
                    }
                    // Font(string, float) measures the size in points.
                    Font font = new Font(fontName, realFontSize);
                    // The text's top-left corner is placed at the given point, and line breaks in
                    // the text start new lines.
                    g.DrawString(text, font, brush, position);
                }
            }
            catch (Exception e)
            {
                // Drawing errors, such as Graphics.FromImage refusing an indexed pixel format, are
                // logged and not rethrown.
                LogHelper.Track("在照片中添加水印出错,水印功能暂时关闭:" + e.Message);
            }
        }

        public static void DrawOverlayText(Image image, string serialNum)
        {
            try
            {
                SysOptions opt = OptionsHelper.Options;

                // No overlay is drawn when the template is blank.
                if (opt.OverlayText.IsNullOrWhiteSpace()) return;

                string text = CreateOverlayText(serialNum);
                // A stored colour of 0 is replaced by yellow on the options object itself, so
                // later reads of OverlayFontColor also see yellow.
                if (opt.OverlayFontColor == 0)
                {
                    opt.OverlayFontColor = Color.Yellow.ToArgb();
                }
                // The text is placed 10 pixels from the left and 80 from the top.
                DrawOverlayText(image, text, opt.OverlayFontName, opt.OverlayFontSize, Color.FromArgb(opt.OverlayFontColor), new Point(10, 80));
            }
            catch
            {

            }
        }

        public void AddVideoWaterMark(string vdoFile, string serialNum)
        {
            var waterTxt = CreateOverlayText(serialNum);
        }

        /// <summary>
        /// Returns a new Bitmap of the same size with the source drawn over it, so the result owns
        /// its pixels and does not depend on the source's stream or file; the caller must dispose
        /// it. A null source gives null.
        /// </summary>
        public static Image CopyImage(Image imgSrc)
        {
            if (imgSrc == null) return null;

            Bitmap bitDest = new Bitmap(imgSrc.Width, imgSrc.Height);

            //创建一个画布   
            using (Graphics g = Graphics.FromImage(bitDest))
            {
                g.DrawImage(imgSrc, new Rectangle(0, 0, bitDest.Width, bitDest.Height));
            }

            return bitDest;
        }

        /// <summary>
        /// 水印叠加的字段名（括在[]内）
        /// </summary>
        public static string[] OverlayFields;
        /// <summary>
        /// Read by CreateOverlayText, together with s_SerialNum, as a stored overlay text for one
        /// serial number.
        /// </summary>
        static string s_MarkTxt;
        static string s_SerialNum;
    }
}
