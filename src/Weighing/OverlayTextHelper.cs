/*
 * Builds the text stamped onto captured images for a weighing record and draws it. Bracketed names
 * in the configured template are extracted once into a shared static array. Each name is then
 * replaced with the matching column of the weight_information row whose weighingId equals the
 * serial number, rounded by the decimal counts from field_definition where one is given. Finally
 * an authorization line derived from the serial number is appended. The serial-number
 * DrawOverlayText overload reads font settings from the options and calls the drawing overload.
 */
using HslCommunication;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Weighing {
    public class OverlayTextHelper {
        static string lastOverlayText;
        static string lastSerialNum;
        static Dictionary<string, string> recordInfoDic;
        public static string[] OverlayFields;
        private static SysOptions option = SysOptions.Instance;
        public static string CreateOverlayText(string SerialNum) {
            string overlayText = option.OverlayText;
            if (SerialNum == lastSerialNum && !lastOverlayText.IsNullOrEmpty())
                return lastOverlayText;
            // OverlayFields is filled only while it is null. Later edits to option.OverlayText
            // therefore change the template text but not the list of placeholders searched for.
            if (OverlayFields == null && !option.OverlayText.IsNullOrWhiteSpace())
                OverlayFields = option.OverlayText.ExtractPairSignWords('[', ']');
            // The serial number is concatenated straight into the SQL, and only all-digit values
            // reach it. For any other serial, including null or empty, or when no row matches, the
            // placeholders stay unreplaced.
            if (OverlayFields != null && OverlayFields.Length > 0 && IsDigitString(SerialNum)) {
                string sql = "select * from weight_information where weighingId=" + SerialNum;
                System.Data.DataTable dt = Weighing.BLL.weight_informationBLL.Instance.GetDataTable(sql, new object[] { });
                // Lookups ignore case. 地磅编号 is seeded with the lane number but is overwritten if
                // the row has a column of the same name.
                Dictionary<string, string> dicFieldInfo = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
                    {"地磅编号",option.LaneNum}
                };
                if (dt.Rows.Count > 0) {
                    DataRow dr = dt.Rows[0];

                    for (int i = 0; i < dt.Columns.Count; i++)
                        dicFieldInfo[dt.Columns[i].ColumnName] = dr[i].ToString();
                    var dicFieldDecimalCount = GetOverlayFieldDecimalCount();
                    foreach (string field in OverlayFields) {
                        string value = string.Empty;
                        if (dicFieldInfo.Keys.Contains(field)) {
                            value = dicFieldInfo[field];
                            // For example, a field with field_decimal 2 and value "12.3456"
                            // becomes "12.35". Math.Round rounds a midpoint to even, so "2.125"
                            // becomes "2.12". A placeholder missing from the row is replaced by an
                            // empty string.
                            if (dicFieldDecimalCount.Keys.Contains(field) && value.IsNumeric()) {
                                value = Math.Round(value.ToDecimal(), dicFieldDecimalCount[field]).ToString();
                            }
                            //判断是不是数字 然后根据字段定义 截取小数点
                        }
                        overlayText = overlayText.Replace("[" + field + "]", value);
                    }
                }

            }
            // The authorization line is appended whether or not a lookup happened, with nothing
            // between it and the template text.
            string licenseCode = MultiLanguage.Instance.Trans("是否授权秤", null) + "：" + (LicenseManage.MD5(SerialNum));
            overlayText = overlayText + "" + licenseCode;
            return overlayText;
        }
        private static bool IsDigitString(string s) {
            return !string.IsNullOrEmpty(s) && s.All(c => c >= '0' && c <= '9');
        }
        /// <summary>
        /// Maps field_name to field_decimal. Rows whose field_decimal is not an integer are
        /// skipped, and a repeated field_name keeps the last row's value. The keys here match
        /// case-sensitively, unlike the row dictionary.
        /// </summary>
        static Dictionary<string, int> GetOverlayFieldDecimalCount() {
            Dictionary<string, int> dicFieldDecimalCount = new Dictionary<string, int>();
            string sql = "select * from field_definition";
            DataTable dtFieldInfo = Weighing.BLL.FieldDefinitionBLL.Instance.GetDataTable(sql, new object[] { });
            if (dtFieldInfo.Rows.Count > 0) {
                foreach (DataRow drFieldInfo in dtFieldInfo.Rows) {
                    var FieldDecimalCount = drFieldInfo["field_decimal"].ToString();
                    if (FieldDecimalCount.IsInt()) {
                        var fieldName = drFieldInfo["field_name"].ToString();
                        dicFieldDecimalCount[fieldName] = FieldDecimalCount.ToInt32();
                    }
                }
            }
            return dicFieldDecimalCount;
        }
        public static void DrawOverlayText(Image image, string text, string fontName, float fontSize, Color color, Point position) {
            if (string.IsNullOrEmpty(text)) {
                return;
            }
            try {
                using (Graphics graphics = Graphics.FromImage(image)) {
                    float difFontSize = fontSize;
                    // When the image reports a vertical resolution, the size comes from
                    // option.OverlayFontSize times scale, not from fontSize. For example, height
                    // 1080 at resolution 96 gives 1080 / 96 / 7.5 = 1.5, so a configured size of
                    // 12 draws at 18.
                    if (image.VerticalResolution > 0) {
                        double scale = image.Height.ToDouble() / image.VerticalResolution / (720.ToDouble() / 96);
                        difFontSize = Math.Round(option.OverlayFontSize.ToDouble() * scale, 2).ToSingle();
                    }
                    Font font = new Font(fontName, difFontSize);
                    SolidBrush brush = new SolidBrush(color);
                    graphics.DrawString(text, font, brush, position);
                }
            } catch (Exception ex) {
                LogHelper.Trace("绘制文字错误：" + ex.Message);
            }
        }

        public static void DrawOverlayText(Image image, string serialNum) {
            try {
                if (option.OverlayText.IsNullOrWhiteSpace())
                    return;
                string text = CreateOverlayText(serialNum);
                // A colour of 0 is treated as unset and replaced by yellow, which is written back
                // into the shared options.
                if (option.OverlayFontColor == 0)
                    option.OverlayFontColor = Color.Yellow.ToArgb();
                DrawOverlayText(image, text, option.OverlayFontName, option.OverlayFontSize, Color.FromArgb(option.OverlayFontColor), new Point(10, 80));
            } catch { }
        }
        public void AddVideoWaterMark(string vdoFile, string serialNum) {
            string text = CreateOverlayText(serialNum);
        }

        /// <summary>
        /// Returns null when the file does not exist or reading it fails; a failure is also logged.
        /// </summary>
        public static string ViedoToBase64(string videoFile) {
            string base64Str = null;
            try {
                if (File.Exists(videoFile))
                    using (FileStream fs = File.OpenRead(videoFile)) {
                        base64Str = Convert.ToBase64String(File.ReadAllBytes(videoFile));
                    }
            } catch (Exception ex) {
                LogHelper.Error("示例客户视频转Base64错误：" + ex.Message);
            }
            return base64Str;
        }
    }
}
