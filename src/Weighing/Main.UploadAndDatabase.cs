/*
 * Sends stored weighing records, and their images and video, to remote services, runs SQL against
 * a local SQLite file or a remote database, and adds small disk, file-cleanup and speech helpers.
 * Each upload reads one row by serial number through DatabaseCmd, builds a payload, checks the
 * reply and then writes an upload flag (is_upload, is_upload2, is_upload3 or is_upload_cloud) back
 * through DatabaseCmd. ReUpload later rereads the rows from the last day whose first three flags
 * are not all set and retries whichever uploads are switched on. Database errors come back as a
 * DataSet holding a table named "Error" whose first row has three columns, and every caller logs
 * those three cells. The two Dordador uploads share the Kedatoken field, which each successful
 * reply replaces with a new ticket.
 */
using MSXML2;
using SpeechLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Weighing.GovernanceOverload;

namespace Weighing
{
    public partial class Main : Form
    {
        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL literal, e.g. O'Brien
        /// becomes O''Brien. A null input returns null, which string concatenation turns into an
        /// empty literal ''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private static string EscapeJsonValue(string value)
        {
            if (value == null)
            {
                return null;
            }
            // Capacity starts at the input length because most characters are copied one to one;
            // escapes only make the result longer.
            StringBuilder stringBuilder = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    case '"':
                        stringBuilder.Append("\\\"");
                        break;
                    case '\\':
                        stringBuilder.Append("\\\\");
                        break;
                    case '\n':
                        stringBuilder.Append("\\n");
                        break;
                    case '\r':
                        stringBuilder.Append("\\r");
                        break;
                    case '\t':
                        stringBuilder.Append("\\t");
                        break;
                    default:
                        // Characters from space upward, including all non-ASCII text, pass through
                        // as they are.
                        if (c < ' ')
                        {
                            stringBuilder.Append("\\u").Append(((int)c).ToString("x4"));
                        }
                        else
                        {
                            stringBuilder.Append(c);
                        }
                        break;
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Pushes the weighing record for one serial number to the GDYT service and, on a reply
        /// whose status is 1, sets is_upload for that row. It returns false when the service URL
        /// does not answer 200, the query fails, no row matches, building or sending throws, the
        /// reply status is not 1, or the flag update fails or touches no row.
        /// </summary>
        public bool UpLoadData(string SN)
        {
            bool result;
            // Probes WebServiceURL with a synchronous GET first, so an unreachable service fails
            // fast without touching the database.
            if (!InterfaceEnble(WebServiceURL))
            {
                result = false;
            }
            else
            {
                // The serial number is quote-escaped because it is concatenated straight into the
                // SQL text.
                string cmdstr = "SELECT * FROM weight_information where serial_number='" + EscapeSqlValue(SN) + "'";
                DataSet dataSet = DatabaseCmd(cmdstr, DatabasePath, true);
                // DatabaseCmd reports failures as an "Error" table rather than by throwing, so
                // this check has to come before Tables[0] is read.
                if (dataSet.Tables.Contains("Error"))
                {
                    NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                    logger.Error(dataSet.Tables["Error"].Rows[0][0].ToString() + dataSet.Tables["Error"].Rows[0][1].ToString() + dataSet.Tables["Error"].Rows[0][2].ToString());
                    result = false;
                }
                else if (dataSet.Tables[0].Rows.Count < 1)
                {
                    NLog.Logger logger2 = NLog.LogManager.GetLogger("Error_Nlog");
                    logger2.Error("数据上传失败，未找到相关数据，SN=" + SN);
                    result = false;
                }
                else
                {
                    // This conversion sits outside the try below, so an unparsable
                    // gross_weight_time throws to the caller instead of being logged and returning
                    // false.
                    DateTime dateTime = Convert.ToDateTime(dataSet.Tables[0].Rows[0]["gross_weight_time"].ToString());
                    string serviceReply;
                    try
                    {
                        // Detection id is stationid, then LaneNum, then the gross weight time as
                        // yyMMddHHmmss, then the last four characters of SN; an SN ending in 0042
                        // adds 0042. An SN shorter than four characters throws here and is caught
                        // below. Axle count comes from memo2 with the 轴 suffix stripped ("6轴"
                        // gives 6). The weights are parsed as doubles and truncated toward zero
                        // (49.8 gives 49), and memo5 is scaled by 1000 before truncation (0.125
                        // gives 125). Image and video names are derived from SN alone and are not
                        // checked against the disk.
                        VehicleInfo vehicleInfo = new VehicleInfo
                        {
                            dd_Detectionid = stationid + LaneNum + dateTime.ToString("yyMMddHHmmss") + SN.Substring(SN.Length - 4, 4),
                            dd_stationId = stationid,
                            dd_siteId = StationSite,
                            dd_DetextionTime = dateTime.ToString("yyyy-MM-dd HH:mm:ss"),
                            dd_PlateNum = dataSet.Tables[0].Rows[0]["car_number"].ToString(),
                            dd_Axle = Convert.ToInt32(dataSet.Tables[0].Rows[0]["memo2"].ToString().Replace("轴", "")),
                            dd_Lane = Convert.ToInt32(LaneNum),
                            dd_TotalWeight = (int)Convert.ToDouble(dataSet.Tables[0].Rows[0]["gross_weight"].ToString()),
                            dd_LimitWeight = (int)Convert.ToDouble(dataSet.Tables[0].Rows[0]["memo3"].ToString()),
                            dd_OverWeight = (int)Convert.ToDouble(dataSet.Tables[0].Rows[0]["memo4"].ToString()),
                            dd_RatioWeight = (int)(Convert.ToDouble(dataSet.Tables[0].Rows[0]["memo5"].ToString()) * 1000.0),
                            dd_LaneImage = SN + "_Lane.jpg",
                            dd_PlateNameImg = SN + "_Plate.jpg",
                            dd_DetectVideo = SN + ".mp4"
                        };
                        // Maps the plate colour text in memo1 to a code: 蓝 (blue) is 0, 黄 (yellow)
                        // is 1, 白 (white) is 2, 黑 (black) is 3, and any other value, including an
                        // empty one, is 255.
                        string plateColor = dataSet.Tables[0].Rows[0]["memo1"].ToString();
                        if (!(plateColor == "蓝"))
                        {
                            if (!(plateColor == "黄"))
                            {
                                if (!(plateColor == "白"))
                                {
                                    if (!(plateColor == "黑"))
                                    {
                                        vehicleInfo.dd_PlateColor = byte.MaxValue;
                                    }
                                    else
                                    {
                                        vehicleInfo.dd_PlateColor = 3;
                                    }
                                }
                                else
                                {
                                    vehicleInfo.dd_PlateColor = 2;
                                }
                            }
                            else
                            {
                                vehicleInfo.dd_PlateColor = 1;
                            }
                        }
                        else
                        {
                            vehicleInfo.dd_PlateColor = 0;
                        }
                        // A non-empty memo7 holds a recheck serial; only then are the recheck
                        // fields filled, using memo10 as the recheck time and memo9 as the outturn
                        // value.
                        string recheckSerial = dataSet.Tables[0].Rows[0]["memo7"].ToString();
                        if (recheckSerial != "")
                        {
                            DateTime recheckTime = Convert.ToDateTime(dataSet.Tables[0].Rows[0]["memo10"].ToString());
                            // The recheck id takes four characters ending one before the last, so
                            // a serial ending in 12345 adds 1234. A recheck serial shorter than
                            // five characters throws and is caught below.
                            vehicleInfo.dd_RecheckId = stationid + LaneNum + recheckTime.ToString("yyMMddHHmmss") + recheckSerial.Substring(recheckSerial.Length - 5, 4);
                            vehicleInfo.dd_Outturn = (int)Convert.ToDouble(dataSet.Tables[0].Rows[0]["memo9"].ToString());
                            vehicleInfo.dd_ExhortImage = recheckSerial + "_Front.jpg";
                            vehicleInfo.dd_ExhorPlateImage = recheckSerial + "_Plate.jpg";
                            vehicleInfo.dd_ExhorPlateName = dataSet.Tables[0].Rows[0]["car_number"].ToString();
                            // The recheck plate colour copies the code chosen above, so 255
                            // carries over for an unknown colour.
                            vehicleInfo.dd_ExhorPlatecolour = Convert.ToByte(vehicleInfo.dd_PlateColor);
                            vehicleInfo.dd_ExhorTime = recheckTime.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        serviceReply = GDYT.ReceiveVehicleData(vehicleInfo);
                    }
                    catch (Exception ex)
                    {
                        NLog.Logger logger3 = NLog.LogManager.GetLogger("Error_Nlog");
                        logger3.Error("源头治超数据上传错误，错误信息" + ex.Message);
                        result = false;
                        return result;
                    }
                    // The status defaults to "0", so any reply without "status:" counts as a
                    // failure.
                    string replyStatus = "0";
                    if (serviceReply.IndexOf("status:") > -1)
                    {
                        // Takes the single character at index 7, which follows "status:" only when
                        // the reply begins with that marker; "status:1,..." gives "1". If the
                        // marker appears later, a different character is read.
                        replyStatus = serviceReply.Substring(7, 1);
                    }
                    if (replyStatus == "1")
                    {
                        // Marks the data part of the record as sent so ReUpload skips it next
                        // time.
                        cmdstr = "UPDATE weight_information SET is_upload = 1 WHERE serial_number ='" + EscapeSqlValue(SN) + "'";
                        DataSet updateResult = DatabaseCmd(cmdstr, DatabasePath, true);
                        if (updateResult.Tables.Contains("Error"))
                        {
                            NLog.Logger logger4 = NLog.LogManager.GetLogger("Error_Nlog");
                            logger4.Error(updateResult.Tables["Error"].Rows[0][0].ToString() + updateResult.Tables["Error"].Rows[0][1].ToString() + updateResult.Tables["Error"].Rows[0][2].ToString());
                            result = false;
                        }
                        else if (Convert.ToInt32(updateResult.Tables["data"].Rows[0][0]) > 0)
                        {
                            NLog.Logger logger5 = NLog.LogManager.GetLogger("Trace_Nlog");
                            // The platform number in this trace line is rebuilt the same way as
                            // dd_Detectionid above.
                            logger5.Trace("源头治超数据上传成功，流水单号=" + SN + ",平台单号=" + stationid + LaneNum + dateTime.ToString("yyMMddHHmmss") + SN.Substring(SN.Length - 4, 4));
                            result = true;
                        }
                        else
                        {
                            NLog.Logger logger6 = NLog.LogManager.GetLogger("Error_Nlog");
                            logger6.Error("源头治超数据上传成功，数据库更新标记失败，流水单号" + SN);
                            result = false;
                        }
                    }
                    else
                    {
                        NLog.Logger logger7 = NLog.LogManager.GetLogger("Error_Nlog");
                        logger7.Error("源头治超数据上传失败，流水单号=" + SN + " 错误信息：" + serviceReply);
                        result = false;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Sends the plate and lane images for one serial number to the GDYT service and, on a
        /// reply with status 1, sets is_upload2. It follows the same probe, lookup and reply checks
        /// as UpLoadData. Here, however, the gross time parse and every later step sit inside one
        /// try, except the time parse, which still throws to the caller.
        /// </summary>
        public bool UpLoadPicture(string SN)
        {
            bool result;
            if (!InterfaceEnble(WebServiceURL))
            {
                result = false;
            }
            else
            {
                string cmdstr = "SELECT * FROM weight_information where serial_number='" + EscapeSqlValue(SN) + "'";
                DataSet dataSet = DatabaseCmd(cmdstr, DatabasePath, true);
                if (dataSet.Tables.Contains("Error"))
                {
                    NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                    logger.Error(dataSet.Tables["Error"].Rows[0][0].ToString() + dataSet.Tables["Error"].Rows[0][1].ToString() + dataSet.Tables["Error"].Rows[0][2].ToString());
                    result = false;
                }
                else if (dataSet.Tables[0].Rows.Count < 1)
                {
                    NLog.Logger logger2 = NLog.LogManager.GetLogger("Error_Nlog");
                    logger2.Error("图片上传失败，未找到相关数据，SN=" + SN);
                    result = false;
                }
                else
                {
                    DateTime dateTime = Convert.ToDateTime(dataSet.Tables[0].Rows[0]["gross_weight_time"].ToString());
                    try
                    {
                        VehicleImage vehicleImage = new VehicleImage
                        {
                            dd_siteId = StationSite,
                            dd_DetextionTime = dateTime.ToString("yyyy-MM-dd HH:mm:ss")
                        };
                        // Collects files in the top level of PicturePath whose names start with SN
                        // and end in .kd.
                        string[] files = Directory.GetFiles(PicturePath, SN + "*.kd", SearchOption.TopDirectoryOnly);
                        // With no matching files nothing is sent, the failure is logged, and
                        // is_upload2 stays 0, so ReUpload will try again.
                        if (files.Length != 0)
                        {
                            for (int i = 0; i < files.Length; i++)
                            {
                                // A path containing the lowercase text "plate" fills the plate
                                // image slot, and any other file fills the lane slot. If several
                                // files match one slot, the last one in the returned order wins.
                                if (files[i].IndexOf("plate") > -1)
                                {
                                    // The file's content is carried in the payload as the string
                                    // KDToString returns for it, while the platform file name is
                                    // fixed to SN_Plate.jpg.
                                    vehicleImage.PlateNameImg = KDToString(files[i]);
                                    vehicleImage.dd_PlateNameImg = SN + "_Plate.jpg";
                                }
                                else
                                {
                                    vehicleImage.LaneImage = KDToString(files[i]);
                                    vehicleImage.dd_LaneImage = SN + "_Lane.jpg";
                                }
                            }
                            string serviceReply = GDYT.ReceiveImage(vehicleImage);
                            string replyStatus = "0";
                            if (serviceReply.IndexOf("status:") > -1)
                            {
                                // The same index 7 status read as in UpLoadData, so the reply must
                                // begin with "status:" for its digit to be seen.
                                replyStatus = serviceReply.Substring(7, 1);
                            }
                            if (replyStatus == "1")
                            {
                                cmdstr = "UPDATE weight_information SET is_upload2 = 1 WHERE serial_number ='" + EscapeSqlValue(SN) + "'";
                                DataSet updateResult = DatabaseCmd(cmdstr, DatabasePath, true);
                                if (updateResult.Tables.Contains("Error"))
                                {
                                    NLog.Logger logger3 = NLog.LogManager.GetLogger("Error_Nlog");
                                    logger3.Error(updateResult.Tables["Error"].Rows[0][0].ToString() + updateResult.Tables["Error"].Rows[0][1].ToString() + updateResult.Tables["Error"].Rows[0][2].ToString());
                                    result = false;
                                    // An error on the flag update leaves the images sent but
                                    // is_upload2 unset, so ReUpload will send them again.
                                    return result;
                                }
                                if (Convert.ToInt32(updateResult.Tables["data"].Rows[0][0]) > 0)
                                {
                                    NLog.Logger logger4 = NLog.LogManager.GetLogger("Trace_Nlog");
                                    logger4.Trace("源头治超图片上传成功，流水单号=" + SN + ",平台车号图片名称=" + vehicleImage.dd_PlateNameImg + ",平台抓拍图片名称=" + vehicleImage.dd_LaneImage);
                                    result = true;
                                }
                                else
                                {
                                    NLog.Logger logger5 = NLog.LogManager.GetLogger("Error_Nlog");
                                    logger5.Error("源头治超图片上传成功，数据库更新标记失败，流水单号" + SN);
                                    result = false;
                                }
                            }
                            else
                            {
                                NLog.Logger logger6 = NLog.LogManager.GetLogger("Error_Nlog");
                                logger6.Error("源头治超图片上传失败，流水单号=" + SN + " 错误信息：" + serviceReply);
                                result = false;
                            }
                        }
                        else
                        {
                            NLog.Logger logger7 = NLog.LogManager.GetLogger("Error_Nlog");
                            logger7.Error("源头治超图片上传失败，未找到相关图片，流水单号=" + SN);
                            result = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        NLog.Logger logger8 = NLog.LogManager.GetLogger("Error_Nlog");
                        logger8.Error("源头治超图片上传错误，错误信息" + ex.Message);
                        result = false;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Sends the video for one serial number to the GDYT service and, on a reply with status 1,
        /// sets is_upload3. It follows the same lookup and status checks as the other GDYT uploads.
        /// </summary>
        public bool UpLoadVideo(string SN)
        {
            bool result;
            if (!InterfaceEnble(WebServiceURL))
            {
                result = false;
            }
            else
            {
                string cmdstr = "SELECT * FROM weight_information where serial_number='" + EscapeSqlValue(SN) + "'";
                DataSet dataSet = DatabaseCmd(cmdstr, DatabasePath, true);
                if (dataSet.Tables.Contains("Error"))
                {
                    NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                    logger.Error(dataSet.Tables["Error"].Rows[0][0].ToString() + dataSet.Tables["Error"].Rows[0][1].ToString() + dataSet.Tables["Error"].Rows[0][2].ToString());
                    result = false;
                }
                else if (dataSet.Tables[0].Rows.Count < 1)
                {
                    NLog.Logger logger2 = NLog.LogManager.GetLogger("Error_Nlog");
                    // This message reuses the picture-upload wording, so log searches for video
                    // failures must also match it.
                    logger2.Error("图片上传失败，未找到相关数据，SN=" + SN);
                    result = false;
                }
                else
                {
                    DateTime dateTime = Convert.ToDateTime(dataSet.Tables[0].Rows[0]["gross_weight_time"].ToString());
                    try
                    {
                        VehicleVideo vehicleVideo = new VehicleVideo
                        {
                            dd_siteId = StationSite,
                            dd_DetextionTime = dateTime.ToString("yyyy-MM-dd HH:mm:ss"),
                            fileName = SN + ".mp4"
                        };
                        // Only the first file that starts with SN and ends in .mp4 in the top
                        // level of VideoPath is used; any further matches are ignored.
                        string[] files = Directory.GetFiles(VideoPath, SN + "*.mp4", SearchOption.TopDirectoryOnly);
                        if (files.Length < 1)
                        {
                            NLog.Logger logger3 = NLog.LogManager.GetLogger("Error_Nlog");
                            logger3.Error("视频上传失败，未找到相关视频，SN=" + SN);
                            result = false;
                        }
                        else
                        {
                            // The whole file is loaded into one byte array before sending, so
                            // memory use grows with video size, and FileMode.Open throws if the
                            // file has gone since it was listed.
                            using (FileStream fileStream = new FileStream(files[0], FileMode.Open))
                            {
                                try
                                {
                                    byte[] videoBytes = new byte[fileStream.Length];
                                    // Relies on a single Read call filling the buffer; the number
                                    // of bytes actually read is not checked.
                                    fileStream.Read(videoBytes, 0, (int)fileStream.Length);
                                    vehicleVideo.videoDataBuf = videoBytes;
                                }
                                catch (Exception ex)
                                {
                                    NLog.Logger logger4 = NLog.LogManager.GetLogger("Error_Nlog");
                                    logger4.Error("视频上传失败，视频转为视频流失败，SN=" + SN + "错误代码：" + ex.Message);
                                    result = false;
                                    // Returning here still closes the stream, because the using
                                    // block's dispose runs as the method leaves.
                                    return result;
                                }
                            }
                            string serviceReply = GDYT.ReceiveVideo(vehicleVideo);
                            string replyStatus = "0";
                            if (serviceReply.IndexOf("status:") > -1)
                            {
                                replyStatus = serviceReply.Substring(7, 1);
                            }
                            if (replyStatus == "1")
                            {
                                // is_upload3 is the video flag; the data and picture flags are
                                // untouched, so each part can succeed or fail on its own.
                                cmdstr = "UPDATE weight_information SET is_upload3 = 1 WHERE serial_number ='" + EscapeSqlValue(SN) + "'";
                                DataSet updateResult = DatabaseCmd(cmdstr, DatabasePath, true);
                                if (updateResult.Tables.Contains("Error"))
                                {
                                    NLog.Logger logger5 = NLog.LogManager.GetLogger("Error_Nlog");
                                    logger5.Error(updateResult.Tables["Error"].Rows[0][0].ToString() + updateResult.Tables["Error"].Rows[0][1].ToString() + updateResult.Tables["Error"].Rows[0][2].ToString());
                                    result = false;
                                    return result;
                                }
                                if (Convert.ToInt32(updateResult.Tables["data"].Rows[0][0]) > 0)
                                {
                                    NLog.Logger logger6 = NLog.LogManager.GetLogger("Trace_Nlog");
                                    logger6.Trace("源头治超视频上传成功，流水单号=" + SN + ",平台视频文件名称=" + vehicleVideo.fileName);
                                    result = true;
                                }
                                else
                                {
                                    NLog.Logger logger7 = NLog.LogManager.GetLogger("Error_Nlog");
                                    logger7.Error("源头治超视频上传成功，数据库更新标记失败，流水单号=" + SN);
                                    result = false;
                                }
                            }
                            else
                            {
                                NLog.Logger logger8 = NLog.LogManager.GetLogger("Error_Nlog");
                                logger8.Error("源头治超视频上传失败，流水单号=" + SN + " 错误信息：" + serviceReply);
                                result = false;
                            }
                        }
                    }
                    catch (Exception ex2)
                    {
                        NLog.Logger logger9 = NLog.LogManager.GetLogger("Error_Nlog");
                        logger9.Error("源头治超视频上传错误，错误信息" + ex2.Message);
                        result = false;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Retries unfinished uploads for records weighed within the last day. It returns true once
        /// the query succeeds, whatever the individual uploads return, because their results are
        /// discarded.
        /// </summary>
        public bool ReUpload()
        {
            bool result;
            // The early exit needs all four conditions together: the service does not answer 200
            // and all three upload switches are off. Each individual upload still probes the
            // service URL again on its own.
            if (!InterfaceEnble(WebServiceURL) && !IsUpLoadData && !IsUpLoadPicture && !IsUpLoadVideo)
            {
                result = false;
            }
            else
            {
                // JULIANDAY difference below 1 keeps rows whose gross_weight_time is less than 24
                // hours before the current local time; a row weighed 30 hours ago is no longer
                // retried. The current time is formatted into the SQL text, so it uses the machine
                // clock.
                string cmdstr = "SELECT * FROM weight_information  WHERE  (JULIANDAY('" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')-JULIANDAY(DATETIME(gross_weight_time)))<1 AND (is_upload=0 OR is_upload2=0 OR is_upload3=0)";
                DataSet dataSet = DatabaseCmd(cmdstr, DatabasePath, true);
                if (dataSet.Tables.Contains("Error"))
                {
                    NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                    logger.Error(dataSet.Tables["Error"].Rows[0][0].ToString() + dataSet.Tables["Error"].Rows[0][1].ToString() + dataSet.Tables["Error"].Rows[0][2].ToString());
                    result = false;
                }
                else
                {
                    // For each row, only the parts whose flag is still 0 and whose switch is on
                    // are resent, so a record with data sent but images pending only calls
                    // UpLoadPicture.
                    for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                    {
                        if (!Convert.ToBoolean(dataSet.Tables[0].Rows[i]["is_upload"]) && IsUpLoadData)
                        {
                            UpLoadData(dataSet.Tables[0].Rows[i]["serial_number"].ToString());
                        }
                        if (!Convert.ToBoolean(dataSet.Tables[0].Rows[i]["is_upload2"]) && IsUpLoadPicture)
                        {
                            UpLoadPicture(dataSet.Tables[0].Rows[i]["serial_number"].ToString());
                        }
                        if (!Convert.ToBoolean(dataSet.Tables[0].Rows[i]["is_upload3"]) && IsUpLoadVideo)
                        {
                            UpLoadVideo(dataSet.Tables[0].Rows[i]["serial_number"].ToString());
                        }
                    }
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Posts the full weighing row for one serial number to DordadorURL through JalleLix and,
        /// on success, stores the returned ticket in Kedatoken and sets is_upload_cloud. Unlike the
        /// GDYT uploads it does not probe the URL first.
        /// </summary>
        public bool DordadorUploadData(string SN)
        {
            string cmdstr = "SELECT * FROM weight_information where serial_number='" + EscapeSqlValue(SN) + "'";
            DataSet dataSet = DatabaseCmd(cmdstr, DatabasePath, true);
            bool result;
            if (dataSet.Tables.Contains("Error"))
            {
                NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(dataSet.Tables["Error"].Rows[0][0].ToString() + dataSet.Tables["Error"].Rows[0][1].ToString() + dataSet.Tables["Error"].Rows[0][2].ToString());
                result = false;
            }
            else if (dataSet.Tables[0].Rows.Count < 1)
            {
                NLog.Logger logger2 = NLog.LogManager.GetLogger("Error_Nlog");
                logger2.Error("数据上传失败，未找到相关数据，SN=" + SN);
                result = false;
            }
            else
            {
                // Every column maps to a camelCase key; all keys are distinct, so none of the Add
                // calls here can throw for a duplicate.
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add("stationId", DordadorStationid);
                dictionary.Add("stationName", stationname);
                dictionary.Add("serialNumber", dataSet.Tables[0].Rows[0]["serial_number"].ToString());
                dictionary.Add("carNumber", dataSet.Tables[0].Rows[0]["car_number"].ToString());
                // The pound type is not sent raw: its value with "_Custom" appended is passed to
                // Translation with the current LanguageCode, and the result is sent.
                dictionary.Add("poundType", Translation(dataSet.Tables[0].Rows[0]["pound_type"].ToString() + "_Custom", LanguageCode));
                dictionary.Add("consigner", dataSet.Tables[0].Rows[0]["consigner"].ToString());
                dictionary.Add("consignee", dataSet.Tables[0].Rows[0]["consignee"].ToString());
                dictionary.Add("variety", dataSet.Tables[0].Rows[0]["variety"].ToString());
                dictionary.Add("specification", dataSet.Tables[0].Rows[0]["specification"].ToString());
                dictionary.Add("grossWeight", dataSet.Tables[0].Rows[0]["gross_weight"].ToString());
                dictionary.Add("tareWeight", dataSet.Tables[0].Rows[0]["tare_weight"].ToString());
                dictionary.Add("netWeight", dataSet.Tables[0].Rows[0]["net_weight"].ToString());
                dictionary.Add("deductionWeight", dataSet.Tables[0].Rows[0]["deduction_weight"].ToString());
                dictionary.Add("actualWeight", dataSet.Tables[0].Rows[0]["actual_weight"].ToString());
                dictionary.Add("price", dataSet.Tables[0].Rows[0]["price"].ToString());
                dictionary.Add("money", dataSet.Tables[0].Rows[0]["money"].ToString());
                dictionary.Add("coefficient", dataSet.Tables[0].Rows[0]["coefficient"].ToString());
                dictionary.Add("capacity", dataSet.Tables[0].Rows[0]["capacity"].ToString());
                dictionary.Add("weighingCharges", dataSet.Tables[0].Rows[0]["weighing_charges"].ToString());
                dictionary.Add("grossWeighman", dataSet.Tables[0].Rows[0]["gross_weighman"].ToString());
                dictionary.Add("tareWeighman", dataSet.Tables[0].Rows[0]["tare_weighman"].ToString());
                dictionary.Add("grossPoundNumber", dataSet.Tables[0].Rows[0]["gross_pound_number"].ToString());
                dictionary.Add("tarePoundNumber", dataSet.Tables[0].Rows[0]["tare_pound_number"].ToString());
                dictionary.Add("grossWeightTime", dataSet.Tables[0].Rows[0]["gross_weight_time"].ToString());
                dictionary.Add("tareWeightTime", dataSet.Tables[0].Rows[0]["tare_weight_time"].ToString());
                dictionary.Add("firstWeighingTime", dataSet.Tables[0].Rows[0]["first_weighing_time"].ToString());
                dictionary.Add("secondWeighingTime", dataSet.Tables[0].Rows[0]["second_weighing_time"].ToString());
                dictionary.Add("weighingTime", dataSet.Tables[0].Rows[0]["weighing_time"].ToString());
                dictionary.Add("updateUser", dataSet.Tables[0].Rows[0]["update_user"].ToString());
                dictionary.Add("updateTime", dataSet.Tables[0].Rows[0]["update_time"].ToString());
                dictionary.Add("remarks", dataSet.Tables[0].Rows[0]["remarks"].ToString());
                dictionary.Add("timesOfPrints", dataSet.Tables[0].Rows[0]["times_of_prints"].ToString());
                // The two boolean flags are sent as "1" or "0" rather than as the .NET True/False
                // text.
                if (Convert.ToBoolean(dataSet.Tables[0].Rows[0]["is_upload"]))
                {
                    dictionary.Add("isUpload", "1");
                }
                else
                {
                    dictionary.Add("isUpload", "0");
                }
                if (Convert.ToBoolean(dataSet.Tables[0].Rows[0]["is_upload_cloud"]))
                {
                    dictionary.Add("isUploadCloud", "1");
                }
                else
                {
                    dictionary.Add("isUploadCloud", "0");
                }
                dictionary.Add("memo1", dataSet.Tables[0].Rows[0]["memo1"].ToString());
                dictionary.Add("memo2", dataSet.Tables[0].Rows[0]["memo2"].ToString());
                dictionary.Add("memo3", dataSet.Tables[0].Rows[0]["memo3"].ToString());
                dictionary.Add("memo4", dataSet.Tables[0].Rows[0]["memo4"].ToString());
                dictionary.Add("memo5", dataSet.Tables[0].Rows[0]["memo5"].ToString());
                dictionary.Add("memo6", dataSet.Tables[0].Rows[0]["memo6"].ToString());
                dictionary.Add("memo7", dataSet.Tables[0].Rows[0]["memo7"].ToString());
                dictionary.Add("memo8", dataSet.Tables[0].Rows[0]["memo8"].ToString());
                dictionary.Add("memo9", dataSet.Tables[0].Rows[0]["memo9"].ToString());
                dictionary.Add("memo10", dataSet.Tables[0].Rows[0]["memo10"].ToString());
                dictionary.Add("memo11", dataSet.Tables[0].Rows[0]["memo11"].ToString());
                dictionary.Add("memo12", dataSet.Tables[0].Rows[0]["memo12"].ToString());
                dictionary.Add("memo13", dataSet.Tables[0].Rows[0]["memo13"].ToString());
                dictionary.Add("memo14", dataSet.Tables[0].Rows[0]["memo14"].ToString());
                dictionary.Add("memo15", dataSet.Tables[0].Rows[0]["memo15"].ToString());
                dictionary.Add("memo16", dataSet.Tables[0].Rows[0]["memo16"].ToString());
                dictionary.Add("memo17", dataSet.Tables[0].Rows[0]["memo17"].ToString());
                dictionary.Add("memo18", dataSet.Tables[0].Rows[0]["memo18"].ToString());
                JalleLix.JalleLix jalleLix = new JalleLix.JalleLix();
                // The order is user name, password and the current token; the token comes from the
                // previous successful Dordador reply.
                string[] credentials = new string[]
                {
                    DordadorUserName,
                    DordadorPasswords,
                    Kedatoken
                };
                DataSet uploadResult = jalleLix.UploadData(DordadorURL, dictionary, credentials);
                // A "ReturnMsg" table marks a failed call; its first row's first three cells are
                // joined into the log line.
                if (uploadResult.Tables.Contains("ReturnMsg"))
                {
                    NLog.Logger logger3 = NLog.LogManager.GetLogger("Error_Nlog");
                    logger3.Error(uploadResult.Tables["ReturnMsg"].Rows[0][0].ToString() + uploadResult.Tables["ReturnMsg"].Rows[0][1].ToString() + uploadResult.Tables["ReturnMsg"].Rows[0][2].ToString());
                    result = false;
                }
                else
                {
                    // The new ticket replaces Kedatoken and is used by the next Dordador call, so
                    // calls that overlap could send a ticket that has already been replaced.
                    Kedatoken = uploadResult.Tables[0].Rows[0]["Ticket"].ToString();
                    NLog.Logger logger4 = NLog.LogManager.GetLogger("Trace_Nlog");
                    logger4.Trace("科达云数据上传完成，SN=" + SN);
                    cmdstr = "UPDATE weight_information SET is_upload_cloud='1' WHERE serial_number='" + EscapeSqlValue(SN) + "'";
                    // The result of this flag update is not checked, so the method returns true
                    // even if is_upload_cloud was not written.
                    DatabaseCmd(cmdstr, DatabasePath, true);
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Uploads up to eight gross and eight tare images for one serial number to DordadorURL and
        /// refreshes Kedatoken on success. No database flag is set, and the SN is not escaped
        /// because it only goes into file patterns and dictionary values.
        /// </summary>
        public bool DordadorUploadImage(string SN, string PictruePath)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            // The remote image folder is the Dordador station id and the SN, each followed by a
            // slash.
            dictionary.Add("imagePath", DordadorStationid + "/" + SN + "/");
            int imageCount = 0;
            // Matches any file in PictruePath whose name contains SN followed by "_gross". When
            // more than eight match, the first eight in the order Directory.GetFiles returns are
            // kept.
            string[] files = Directory.GetFiles(PictruePath, "*" + SN + "_gross*");
            if (files.Length > 8)
            {
                imageCount = 8;
            }
            else
            {
                imageCount = files.Length;
            }
            for (int i = 0; i < imageCount; i++)
            {
                // Keys are numbered from 1, so three gross files give grossImg1, grossImg2 and
                // grossImg3.
                dictionary.Add("grossImg" + (i + 1).ToString(), KDToString(files[i]));
            }
            // Reuses imageCount and files for the tare set, with the same cap of eight and keys
            // tareImg1 and up.
            files = Directory.GetFiles(PictruePath, "*" + SN + "_tare*");
            if (files.Length > 8)
            {
                imageCount = 8;
            }
            else
            {
                imageCount = files.Length;
            }
            for (int i = 0; i < imageCount; i++)
            {
                dictionary.Add("tareImg" + (i + 1).ToString(), KDToString(files[i]));
            }
            JalleLix.JalleLix jalleLix = new JalleLix.JalleLix();
            string[] credentials = new string[]
            {
                DordadorUserName,
                DordadorPasswords,
                Kedatoken
            };
            DataSet dataSet = jalleLix.UploadImage(DordadorURL, dictionary, credentials);
            bool result;
            if (dataSet.Tables.Contains("ReturnMsg"))
            {
                NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error(dataSet.Tables["ReturnMsg"].Rows[0][0].ToString() + dataSet.Tables["ReturnMsg"].Rows[0][1].ToString() + dataSet.Tables["ReturnMsg"].Rows[0][2].ToString());
                result = false;
            }
            else
            {
                // The token is refreshed the same way as in DordadorUploadData.
                Kedatoken = dataSet.Tables[0].Rows[0]["Ticket"].ToString();
                NLog.Logger logger2 = NLog.LogManager.GetLogger("Trace_Nlog");
                logger2.Trace("科达云图片上传完成，SN=" + SN);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Returns the free space in whole megabytes of the drive whose root name equals
        /// HardDiskName exactly, e.g. "C:\"; 5,368,709,120 free bytes gives 5120. An unmatched name
        /// returns 0.
        /// </summary>
        public long GetHardDiskFreeSpace(string HardDiskName)
        {
            long freeMegabytes = 0L;
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo driveInfo in drives)
            {
                if (driveInfo.Name == HardDiskName)
                {
                    // TotalFreeSpace counts all free bytes, not only the quota available to the
                    // current user, and integer division drops any part megabyte.
                    freeMegabytes = driveInfo.TotalFreeSpace / 1048576L;
                }
            }
            return freeMegabytes;
        }

        /// <summary>
        /// Deletes every file in the top level of path whose creation time falls on the same
        /// calendar day as the oldest file there, so each call frees one day's worth of files.
        /// Errors are logged and stop the pass.
        /// </summary>
        public void DeleteOldFiles(string path)
        {
            try
            {
                // Starts from the current time so that any file created earlier lowers t; with an
                // empty folder t stays at now and nothing is deleted.
                DateTime t = DateTime.Now;
                foreach (string filename in from filename in Directory.GetFiles(path)
                                            where File.Exists(filename)
                                            select filename)
                {
                    if (DateTime.Compare(t, File.GetCreationTime(filename)) > 0)
                    {
                        t = File.GetCreationTime(filename);
                    }
                }
                // Moves t to the last millisecond of the oldest file's day, so the strict
                // comparison below deletes every file created on that day. When the oldest file is
                // from today, every file is deleted.
                t = t.Date.Add(new TimeSpan(0, 23, 59, 59, 999));
                foreach (string filePath in from filename in Directory.GetFiles(path)
                                             where File.Exists(filename)
                                             select filename)
                {
                    if (DateTime.Compare(t, File.GetCreationTime(filePath)) > 0)
                    {
                        File.Delete(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error("删除早期文件失败|" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Speaks the text synchronously with rate 0 and volume 100 when SpeakEnble is on. Speaking
        /// is cleared on every path, including a disabled switch or a failed call.
        /// </summary>
        public void Speak(string speechText)
        {
            if (!SpeakEnble)
            {
                Speaking = false;
            }
            else
            {
                try
                {
                    // SAPI rates run from -10 to 10, so 0 is the normal speed, and 100 is the top
                    // of the 0 to 100 volume range.
                    speech.Rate = 0;

                    speech.Volume = 100;

                    // SVSFDefault makes the call block until the speech ends, so Speaking is only
                    // reset after playback.
                    speech.Speak(speechText, SpeechVoiceSpeakFlags.SVSFDefault);
                }
                catch (Exception ex)
                {
                    NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                    logger.Error("语音播报失败|" + ex.Message.ToString());
                }
                finally
                {
                    Speaking = false;
                }
            }
        }

        /// <summary>
        /// Replaces each ASCII digit with its Chinese spoken form so speech reads a plate digit by
        /// digit, e.g. "A12" becomes "A幺二". Digit 1 uses the spoken 幺 rather than 一.
        /// </summary>
        public string DigitalConversion(string carnum)
        {
            string result = carnum;
            result = result.Replace("1", "幺");
            result = result.Replace("2", "二");
            result = result.Replace("3", "三");
            result = result.Replace("4", "四");
            result = result.Replace("5", "五");
            result = result.Replace("6", "六");
            result = result.Replace("7", "七");
            result = result.Replace("8", "八");
            result = result.Replace("9", "九");
            result = result.Replace("0", "零");
            return result;
        }

        /// <summary>
        /// Fills a speech template: [car_number] takes the first plate in car_number after digit
        /// conversion. Any other [name] takes the text of the control in Pnl_FieldBox called
        /// Cmb_name, e.g. Cmb_consigner fills [consigner].
        /// </summary>
        public string SpeakStrConversion(string[] car_number, string SpeakStr)
        {
            string speechText = SpeakStr;
            if (speechText.IndexOf("[car_number]") > -1)
            {
                // Only reached when the placeholder is present, so an empty car_number array only
                // throws for templates that use [car_number].
                speechText = speechText.Replace("[car_number]", DigitalConversion(car_number[0]));
            }
            foreach (Control control in Pnl_FieldBox.Controls)
            {
                // Skips the plate combo box so its raw text, with digits unconverted, never
                // replaces [car_number].
                if (!(control.Name == "Cmb_car_number"))
                {
                    // Only the "Cmb_" part is stripped, so a control not named that way matches a
                    // placeholder spelled with its full name.
                    string placeholderName = control.Name.Replace("Cmb_", "");
                    if (speechText.IndexOf("[" + placeholderName + "]") > -1)
                    {
                        speechText = speechText.Replace("[" + placeholderName + "]", ReadControlText(control, "Text"));
                    }
                }
            }
            return speechText;
        }

        /// <summary>
        /// The same placeholder filling as the other overload, minus the plate step, so a
        /// [car_number] placeholder is left in the text.
        /// </summary>
        public string SpeakStrConversion(string SpeakStr)
        {
            string speechText = SpeakStr;
            foreach (Control control in Pnl_FieldBox.Controls)
            {
                if (!(control.Name == "Cmb_car_number"))
                {
                    string placeholderName = control.Name.Replace("Cmb_", "");
                    if (speechText.IndexOf("[" + placeholderName + "]") > -1)
                    {
                        speechText = speechText.Replace("[" + placeholderName + "]", ReadControlText(control, "Text"));
                    }
                }
            }
            return speechText;
        }

        /// <summary>
        /// Returns the MD5 of the UTF-8 bytes of source as 32 lowercase hex characters; "abc" gives
        /// 900150983cd24fb0d6963f7d28e17f72. A null source throws.
        /// </summary>
        public static string StrMD5(string source)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(source);
            MD5 md = MD5.Create();
            byte[] hashBytes = md.ComputeHash(bytes);
            StringBuilder stringBuilder = new StringBuilder(40);
            for (int i = 0; i < hashBytes.Length; i++)
            {
                stringBuilder.Append(hashBytes[i].ToString("x2"));
            }
            md.Dispose();
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Returns true only when a synchronous GET to URL answers HTTP 200. Other statuses return
        /// false, and exceptions are logged first and then also return false.
        /// </summary>
        public bool InterfaceEnble(string URL)
        {
            XMLHTTP xmlhttp = new XMLHTTP();
            try
            {
                xmlhttp.open("GET ", URL, false, null, null);
                xmlhttp.send(null);
                int status = xmlhttp.status;
                if (status == 200)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                NLog.Logger logger = NLog.LogManager.GetLogger("Error_Nlog");
                logger.Error("接口调用失败，" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Runs one SQL statement against the SQLite file at DatabasePath. A statement whose first
        /// six characters are SELECT in any case fills a table named "data" with the rows. Any
        /// other statement fills "data" with one row whose rows_affected column holds the affected
        /// count as text.
        /// </summary>
        public DataSet SqliteCmd(string cmdstr, string DatabasePath)
        {
            DataSet result;
            using (DataSet dataSet = new DataSet())
            {
                string connectionString = "data source =" + DatabasePath + ";";
                try
                {
                    using (SQLiteConnection sqliteConnection = new SQLiteConnection(connectionString))
                    {
                        sqliteConnection.Open();
                        // A command shorter than six characters throws here and, being inside the
                        // try, comes back as an Error table.
                        if (cmdstr.Substring(0, 6).ToUpper() == "SELECT")
                        {
                            using (SQLiteDataAdapter sqliteDataAdapter = new SQLiteDataAdapter(cmdstr, sqliteConnection))
                            {
                                sqliteDataAdapter.Fill(dataSet, "data");
                            }
                        }
                        else
                        {
                            using (SQLiteCommand sqliteCommand = new SQLiteCommand(cmdstr, sqliteConnection))
                            {
                                int value = sqliteCommand.ExecuteNonQuery();
                                dataSet.Tables.Add("data");
                                dataSet.Tables[0].Columns.Add("rows_affected");
                                dataSet.Tables[0].Rows.Add(new object[]
                                {
                                    value.ToString()
                                });
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The Error table always has three columns, a fixed label, an empty code and
                    // the exception message, matching the three cells callers join into their log
                    // lines.
                    dataSet.Tables.Add("Error");
                    dataSet.Tables["Error"].Columns.Add("Error");
                    dataSet.Tables["Error"].Columns.Add("Code");
                    dataSet.Tables["Error"].Columns.Add("Message");
                    dataSet.Tables["Error"].Rows.Add(new object[]
                    {
                        "数据库命令执行错误",
                        "",
                        ex.Message
                    });
                }
                result = dataSet;
            }
            return result;
        }

        /// <summary>
        /// Sends one SQL statement to the remote database through Http_rtcMW, with connection
        /// details and a JSON body packed into a seven-slot array. SELECT text goes to Select and
        /// anything else to Execute, and the DataSet from that call is returned as it is.
        /// </summary>
        public DataSet RtcMWCmd(string cmdstr, bool IsInformation)
        {
            string[] requestSlots = new string[7];
            requestSlots[0] = DatabaseName;
            requestSlots[1] = DatabaseUser;
            requestSlots[2] = DatabasePassword;
            if (IsInformation)
            {
                // IsInformation picks the configured DatabaseURL; false sends the request to the
                // local loopback address.
                requestSlots[3] = DatabaseURL;
            }
            else
            {
                requestSlots[3] = "127.0.0.1";
            }

            // Slot 5 is the JSON body; both the database name and the SQL are escaped so quotes,
            // backslashes and control characters keep the JSON valid.
            requestSlots[5] = "{ \"db_name\": \"" + EscapeJsonValue(DatabaseName) + "\", \"sql\": \"" + EscapeJsonValue(cmdstr) + "\"}";

            requestSlots[6] = sign_method;

            requestSlots[4] = DatabasePort;
            http_rtcMW.Http_rtcMW rtcMW = new http_rtcMW.Http_rtcMW();
            DataSet result;
            // As in SqliteCmd, the first six characters choose the path, but here a shorter
            // command throws to the caller because there is no try.
            if (cmdstr.Substring(0, 6).ToUpper() == "SELECT")
            {
                result = rtcMW.Select(requestSlots);
            }
            else
            {
                result = rtcMW.Execute(requestSlots);
            }
            return result;
        }

        /// <summary>
        /// Routes a statement by DatabaseModel: "Local" runs it on the SQLite file at DatabasePath,
        /// and any other value sends it to the remote database. For the remote path DatabasePath is
        /// ignored, and for the local path IsInformation is ignored.
        /// </summary>
        public DataSet DatabaseCmd(string cmdstr, string DatabasePath, bool IsInformation)
        {
            DataSet result;
            if (DatabaseModel == "Local")
            {
                result = SqliteCmd(cmdstr, DatabasePath);
            }
            else
            {
                result = RtcMWCmd(cmdstr, IsInformation);
            }
            return result;
        }
    }
}
