/*
 * Sends weighing records stored in Weight_Information to external services, deletes finished rows,
 * and raises and throttles equipment alarms for the main form. UploadPendingData, ReUploadZhuhai
 * and ReUploadDordador each set a busy flag on weighParams, query rows whose upload flags are
 * still 0, pass each row to a platform-specific uploader, and clear the flag before returning.
 * UploadVideo and UploadZhuhaiRecord do the same for a single serial number. Video and picture
 * folders come from the first 4, 6 and 8 characters of the serial number under a configured root.
 * Alarm messages enter through OnAlarmMessage, which sets the shared alarmPending field that
 * OnAlarmMessageFiltered reads; both paths end in RaiseAlarm, which stores the alarm, speaks it on
 * a background thread and shows it on the UI thread.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NLog;
using Weighing;
using Weighing.BLL;
using Weighing.BLL.Process;
using Weighing.Entity;
using Weighing.GovernanceOverload;

public sealed partial class WeighingMainForm : System.Windows.Forms.Form, IProcessMessage
{
    #region 视频上传
    /// <summary>
    /// 上传过磅视频
    /// </summary>
    public bool UploadVideo(string serialNumber)
    {
        // Returns false before any database work when the service at WebServiceURL cannot be
        // reached.
        if (!IsWebServiceOnline(weighParams.WebServiceURL))
        {
            return false;
        }

        // The serial number is concatenated into the SQL text. A matching row must exist, because
        // its TruckInTime becomes the detection time sent with the video.
        string sql = "SELECT * FROM Weight_Information " +
        "Where serial_number='" + serialNumber + "';";
        DataTable dt = weight_informationBLL.Instance.GetDataTable(sql);
        if (dt.Rows.Count < 1)
        {
            LogHelper.Error("UploadVideo 流水查询无数据:" + serialNumber);
            return false;
        }

        // The folder is the configured root plus three nested levels taken from the serial number.
        // For example, serial ABCDEFGH01 gives root + ABCD\ABCDEF\ABCDEFGH\. No separator is added
        // after VideoPath, so the root must end with one. This runs before the try block, so a
        // serial shorter than eight characters throws ArgumentOutOfRangeException to the caller.
        string VideoPath = sysOptions.VideoPath
        + serialNumber.Substring(0, 4) + @"\"
        + serialNumber.Substring(0, 6) + @"\"
        + serialNumber.Substring(0, 8) + @"\";
        // If the folder is missing it is created, so the file search below finds nothing and the
        // method returns false instead of failing on a missing directory.
        if (!Directory.Exists(VideoPath))
        {
            Directory.CreateDirectory(VideoPath);
        }

        // This is also outside the try block: a TruckInTime value that Convert.ToDateTime cannot
        // parse throws to the caller.
        DateTime TruckInTime = Convert.ToDateTime(dt.Rows[0]["TruckInTime"].ToString());
        try
        {
            // The uploaded file name is always the serial number plus .mp4, whatever the matched
            // file on disk is called.
            VehicleVideo vehicleVideo = new VehicleVideo
            {
                dd_siteId = sysOptions.StationSite,
                dd_DetextionTime = TruckInTime.ToString("yyyy-MM-dd HH:mm:ss"),
                fileName = serialNumber + ".mp4"
            };

            // The pattern serial*.mp4 also matches names with extra text after the serial number.
            // Only the first entry returned is sent.
            string[] files = FileHelper.GetFiles(VideoPath, serialNumber + "*.mp4", SearchOption.TopDirectoryOnly);
            if (files.Length < 1)
            {
                LogHelper.Error("未找到视频文件:" + serialNumber);
                return false;
            }

            // FileMode.Open throws if the file disappeared after the search. The outer handler
            // catches that and returns false.
            using (FileStream fs = new FileStream(files[0], FileMode.Open))
            {
                try
                {
                    // The whole file is read into one array sized from fs.Length, with the length
                    // cast to int for the Read call.
                    byte[] buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, (int)fs.Length);
                    vehicleVideo.videoDataBuf = buffer;
                }
                catch (Exception ex)
                {
                    LogHelper.Error("读取视频文件失败:" + serialNumber + "," + ex.Message);
                    return false;
                }
            }

            // Any reply without <State> leaves code at 0 and counts as a failure.
            string result = GovernanceClient.ReceiveVideo(vehicleVideo);
            string code = "0";
            if (result.IndexOf("<State>") > -1)
            {
                // Takes the character at index 7. When the reply starts with the seven-character
                // <State> tag, that is the character right after it, so <State>1... yields 1.
                code = result.Substring(7, 1);
            }

            // Success needs both a 1 from the service and an UPDATE that changes at least one row.
            // If the flag cannot be set, the method returns false even though the service accepted
            // the video.
            if (code == "1")
            {
                sql = "UPDATE Weight_Information SET IsUpLoadVideo=1 Where serial_number='" + serialNumber + "';";
                if (weight_informationBLL.Instance.Execute(sql) > 0)
                {
                    LogHelper.Trace("视频上传成功:" + serialNumber + ",文件:" + vehicleVideo.fileName);
                    return true;
                }
                LogHelper.Error("更新视频上传状态失败:" + serialNumber);
                return false;
            }

            LogHelper.Error("视频上传失败:" + serialNumber + ",返回:" + result);
            return false;
        }
        catch (Exception ex)
        {
            LogHelper.Error("UploadVideo:" + ex.Message);
            return false;
        }
    }
    #endregion

    #region 是否需要上传更改
    /// <summary>
    /// 补传
    /// </summary>
    public bool UploadPendingData()
    {
        // The busy flag is set first and cleared on each of the three return paths below. The row
        // loop and the out-vehicle section both run while it is set.
        weighParams.ReUploading = true;

        // If none of the five switches is on, nothing is queried.
        if (!sysOptions.DordadorEnable && !sysOptions.IsUpLoadData && !sysOptions.IsUpLoadPicture && !sysOptions.IsUpLoadVideo && !sysOptions.MqttEnable)
        {
            weighParams.ReUploading = false;
            return false;
        }

        // At most one of these uploader instances is created, by the platform branch below. Loop
        // cases whose branch always creates an instance call it directly; the others check for
        // null first.
        Weighing.UpDownLoad.UpLoadIxreriaData mUploadFSData = null;
        UpLoadDgzcData mUploadGdczData_MarZhiTian = null;
        UpLoadSoldalixData mUploadGdczData_Soldalix = null;
        UpLoadRalvolinData mUploadGdczData_JY = null;
        UpLoadRalvolinData_SZ mUploadGdczData_SZ = null;
        UpLoadGdZalbeRoData mUploadGdczData_ZalbeRo = null;
        UpLoadCityIoTData mUploadGdczData_CityIoT = null;
        UpLoadZZData mUploadGdczData_ZZ = null;
        UpLoadHDWzcData mUploadGdczData_HDW = null;
        UpLoadGdczData mUploadGdczData_XinXin = null;
        UpLoadNorlelixData mUploadNorlelixData = null;
        UpLoadRaltedorData mUploadRALTEDOR = null;
        UpLoadJyptData mUploadGdczData_JYPT = null;

        // uploadType stays 本地上报 when IsUpLoadData is off. Its uploader then stays null, so the
        // loop sends nothing for any fetched row and the out-vehicle section is skipped.
        UploadPlatform uploadType = UploadPlatform.本地上报;
        if (sysOptions.IsUpLoadData)
        {
            // Branches are tested in order by substring match, so the first name contained in
            // CzUploadPlatform wins. Any value that matches none of them falls through to 其他接口.
            if (sysOptions.CzUploadPlatform.Contains("无源地址"))
            {
                uploadType = UploadPlatform.本地上报;
                mUploadGdczData_MarZhiTian = new UpLoadDgzcData();
            }
            else if (sysOptions.CzUploadPlatform.Contains("雅居乐_珠海"))
            {
                // Some branches only set uploadType and create no instance. Their loop cases use a
                // static Instance or do nothing.
                uploadType = UploadPlatform.雅居乐_珠海;
            }
            else if (sysOptions.CzUploadPlatform.Contains("雅居乐_金融"))
            {
                uploadType = UploadPlatform.雅居乐_金融;
            }
            else if (sysOptions.CzUploadPlatform.Contains("罡拓云平台") && !sysOptions.CzUploadPlatform.Contains("罡拓云平台_深圳"))
            {
                uploadType = UploadPlatform.罡拓云平台;
                mUploadGdczData_JY = new UpLoadRalvolinData();
            }
            else if (sysOptions.CzUploadPlatform.Contains("罡拓云平台_深圳"))
            {
                uploadType = UploadPlatform.罡拓云平台_深圳;
                mUploadGdczData_SZ = new UpLoadRalvolinData_SZ();
            }
            else if (sysOptions.CzUploadPlatform.Contains("广东高速协鑫"))
            {
                uploadType = UploadPlatform.广东高速协鑫;
                mUploadGdczData_XinXin = new UpLoadGdczData();
            }
            else if (sysOptions.CzUploadPlatform.Contains("广东茂名博弘"))
            {
                uploadType = UploadPlatform.广东茂名博弘;
                mUploadGdczData_ZalbeRo = new UpLoadGdZalbeRoData();
            }
            else if (sysOptions.CzUploadPlatform.Contains("字节智源"))
            {
                uploadType = UploadPlatform.字节智源;
            }
            else if (sysOptions.CzUploadPlatform.Contains("万荣城管"))
            {
                uploadType = UploadPlatform.万荣城管;
            }
            else if (sysOptions.CzUploadPlatform.Contains("城市数字物联"))
            {
                uploadType = UploadPlatform.城市数字物联;
                mUploadGdczData_CityIoT = new UpLoadCityIoTData();
            }
            else if (sysOptions.CzUploadPlatform.Contains("众筑云"))
            {
                uploadType = UploadPlatform.众筑云;
                mUploadGdczData_ZZ = new UpLoadZZData();
            }
            else if (sysOptions.CzUploadPlatform.Contains("和顺数创"))
            {
                uploadType = UploadPlatform.和顺数创;
                mUploadGdczData_HDW = new UpLoadHDWzcData();
            }
            else if (sysOptions.CzUploadPlatform.Contains("海柔"))
            {
                uploadType = UploadPlatform.海柔;
            }
            else if (sysOptions.CzUploadPlatform.Contains("格隆汇"))
            {
                uploadType = UploadPlatform.格隆汇;
                mUploadNorlelixData = new UpLoadNorlelixData();
            }
            else if (sysOptions.CzUploadPlatform.Contains("和利通威"))
            {
                uploadType = UploadPlatform.和利通威;
                mUploadRALTEDOR = new UpLoadRaltedorData();
            }
            else if (sysOptions.CzUploadPlatform.Contains("富狮超"))
            {
                uploadType = UploadPlatform.富狮超;
                mUploadFSData = new Weighing.UpDownLoad.UpLoadIxreriaData();
            }
            else if (sysOptions.CzUploadPlatform.Contains("京源磷肥"))
            {
                uploadType = UploadPlatform.京源磷肥;
                mUploadGdczData_JYPT = new UpLoadJyptData();
            }
            else if (sysOptions.CzUploadPlatform.Contains("盖雅云"))
            {
                uploadType = UploadPlatform.盖雅云;
                mUploadGdczData_Soldalix = new UpLoadSoldalixData();
            }
            else
            {
                uploadType = UploadPlatform.其他接口;
            }

            // The web-service check applies only to the generic 其他接口 path, and is skipped when
            // MQTT is enabled. Named platforms proceed without it.
            if (uploadType == UploadPlatform.其他接口 && !sysOptions.MqttEnable && !IsWebServiceOnline(weighParams.WebServiceURL))
            {
                weighParams.ReUploading = false;
                return false;
            }
        }

        //**********  数据上报  ***************
        string sql = string.Empty;
        // StationName is inserted unquoted inside parentheses, so it must hold a SQL condition,
        // not a plain name.
        switch (DatabaseHelper.DbType)
        {
            case Weighing.DatabaseType.SqlServer:
                // On SQL Server, 城市数字物联 takes only the single oldest pending row per call.
                if (uploadType == UploadPlatform.城市数字物联)
                {
                    sql = "SELECT TOP 1 * FROM Weight_Information WHERE WeighStation='" + sysOptions.stationid + "' " +
                    "AND IsUpLoadData=0 AND (" + sysOptions.StationName + ") ORDER BY TruckInTime;";
                }
                else
                {
                    // The inner query takes 12 pending rows ordered by the negated TruckInTime,
                    // and the outer query re-sorts them by TruckInTime ascending. Each call
                    // therefore handles at most 12 rows.
                    sql = "SELECT * FROM (SELECT TOP 12 * FROM Weight_Information WHERE WeighStation='" + sysOptions.stationid + "' " +
                    "AND IsUpLoadData=0 AND (" + sysOptions.StationName + ") ORDER BY -TruckInTime) as temp_table  ORDER BY TruckInTime;";
                }
                break;
            case Weighing.DatabaseType.MySql:
                // MySQL has no row limit or ordering here, so every pending row of the station is
                // handled in one call.
                sql = "SELECT * FROM Weight_Information WHERE WeighStation='" + sysOptions.stationid + "' " +
                "AND IsUpLoadData=0 AND (" + sysOptions.StationName + ");";
                break;
            default:
                // For other database types, 城市数字物联 gets up to 12 rows, oldest first, through LIMIT
                // 0,12. Other platforms reuse the TOP 12 text.
                if (uploadType == UploadPlatform.城市数字物联)
                {
                    sql = "SELECT * FROM Weight_Information WHERE WeighStation='" + sysOptions.stationid + "' " +
                    "AND IsUpLoadData=0 AND (" + sysOptions.StationName + ") ORDER BY TruckInTime limit 0,12;";
                }
                else
                {
                    sql = "SELECT * FROM (SELECT TOP 12 * FROM Weight_Information WHERE WeighStation='" + sysOptions.stationid + "' " +
                    "AND IsUpLoadData=0 AND (" + sysOptions.StationName + ") ORDER BY -TruckInTime) as temp_table  ORDER BY TruckInTime;";
                }
                break;
        }
        // All rows are fetched before any upload starts, so flags changed by the uploaders during
        // the loop do not change which rows are visited.
        DataTable dt = weight_informationBLL.Instance.GetDataTable(sql);
        // Each row is dispatched by platform. Results of the uploader calls are not checked and do
        // not stop the loop.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            switch (uploadType)
            {
                case UploadPlatform.雅居乐_金融:
                    UpLoadGdData_YaZhuYun.Instance.UpLoadDataThread(dt.Rows[i]);
                    break;
                case UploadPlatform.雅居乐_珠海:
                    UpLoadRalvolinData_JY.Instance.UpLoadDataThread(dt.Rows[i]);
                    break;
                case UploadPlatform.广东茂名博弘:
                    mUploadGdczData_ZalbeRo.UpLoadDataThread(dt.Rows[i]);
                    break;
                case UploadPlatform.海柔:
                    // This case passes only the row's serial number to the uploader.
                    Weighing.Overload.UpLoadHikVisionzcData.Instance.ReUpLoadThread(dt.Rows[i]["serial_number"].ToString());
                    break;
                case UploadPlatform.城市数字物联:
                    mUploadGdczData_CityIoT.UpLoadDataThread(dt.Rows[i]);
                    break;
                case UploadPlatform.众筑云:
                    mUploadGdczData_ZZ.UpLoadDataThread(dt.Rows[i]);
                    break;
                case UploadPlatform.和顺数创:
                    mUploadGdczData_HDW.UpLoadDataThread(dt.Rows[i]);
                    break;
                case UploadPlatform.本地上报:
                    if (mUploadGdczData_MarZhiTian != null && sysOptions.IsUpLoadData)
                    {
                        mUploadGdczData_MarZhiTian.UpLoadData(dt.Rows[i]);
                    }
                    break;
                case UploadPlatform.盖雅云:
                    // Unlike most named platforms, this case reads the row's own flags. Data and
                    // pictures are sent independently, and a part already marked as sent is
                    // skipped.
                    if (mUploadGdczData_Soldalix != null)
                    {
                        if (!Convert.ToBoolean(dt.Rows[i]["IsUpLoadData"]) && sysOptions.IsUpLoadData)
                        {
                            mUploadGdczData_Soldalix.UpLoadData(dt.Rows[i]);
                        }
                        if (!Convert.ToBoolean(dt.Rows[i]["IsUpLoadPicture"]) && sysOptions.IsUpLoadPicture)
                        {
                            mUploadGdczData_Soldalix.UpLoadFile(dt.Rows[i]["serial_number"].ToString());
                        }
                    }
                    break;
                case UploadPlatform.广东高速协鑫:
                    if (mUploadGdczData_XinXin != null && sysOptions.IsUpLoadData)
                    {
                        mUploadGdczData_XinXin.UpLoadDataThread(dt.Rows[i]);
                    }
                    break;
                // Both cloud-platform variants send the row through UploadVehicleData by serial
                // number. Their uploader instances are used only by the out-vehicle section after
                // the loop.
                case UploadPlatform.罡拓云平台:
                    if (mUploadGdczData_JY != null && sysOptions.IsUpLoadData)
                    {
                        UploadVehicleData(dt.Rows[i]["serial_number"].ToString());
                    }
                    break;
                case UploadPlatform.罡拓云平台_深圳:
                    if (mUploadGdczData_SZ != null && sysOptions.IsUpLoadData)
                    {
                        UploadVehicleData(dt.Rows[i]["serial_number"].ToString());
                    }
                    break;
                case UploadPlatform.格隆汇:
                    if (mUploadNorlelixData != null && sysOptions.IsUpLoadData)
                    {
                        mUploadNorlelixData.NorlelixUpLoadData(dt.Rows[i]);
                    }
                    break;
                case UploadPlatform.富狮超:
                    if (mUploadFSData != null && sysOptions.IsUpLoadData)
                    {
                        mUploadFSData.FsUpLoadData(dt.Rows[i]);
                    }
                    break;
                case UploadPlatform.和利通威:
                    if (mUploadRALTEDOR != null && sysOptions.IsUpLoadData)
                    {
                        mUploadRALTEDOR.RaltedorUpLoadData(dt.Rows[i]);
                    }
                    break;
                case UploadPlatform.京源磷肥:
                    if (mUploadGdczData_JYPT != null && sysOptions.IsUpLoadData)
                    {
                        mUploadGdczData_JYPT.JyptUpLoadData(dt.Rows[i]);
                    }
                    break;
                // These two platforms can be selected, but no per-row upload happens for them in
                // this method.
                case UploadPlatform.字节智源:
                    break;
                case UploadPlatform.万荣城管:
                    break;
                case UploadPlatform.其他接口:
                default:
                    // The generic path sends each part whose row flag is still 0 and whose switch
                    // is on. UploadVideo re-reads the row and sets IsUpLoadVideo itself.
                    if (!Convert.ToBoolean(dt.Rows[i]["IsUpLoadData"]) && sysOptions.IsUpLoadData)
                    {
                        UploadVehicleData(dt.Rows[i]["serial_number"].ToString());
                    }
                    if (!Convert.ToBoolean(dt.Rows[i]["IsUpLoadPicture"]) && sysOptions.IsUpLoadPicture)
                    {
                        UploadVehicleImages(dt.Rows[i]["serial_number"].ToString());
                    }
                    if (!Convert.ToBoolean(dt.Rows[i]["IsUpLoadVideo"]) && sysOptions.IsUpLoadVideo)
                    {
                        UploadVideo(dt.Rows[i]["serial_number"].ToString());
                    }
                    break;
            }
        }

        #region 光电出闸信息上传
        // IsUploadOutVehicleData records are handled only on MySQL or Oracle, only for the five
        // platforms listed, and only while IsUpLoadData is on.
        if (DatabaseHelper.DbType == Weighing.DatabaseType.MySql || DatabaseHelper.DbType == Weighing.DatabaseType.Oracle)
        {
            if (uploadType == UploadPlatform.雅居乐_珠海 ||
            uploadType == UploadPlatform.罡拓云平台 ||
            uploadType == UploadPlatform.罡拓云平台_深圳 ||
            uploadType == UploadPlatform.广东茂名博弘 ||
            uploadType == UploadPlatform.广东高速协鑫)
            {
                if (sysOptions.IsUpLoadData)
                {
                    // The window is in seconds. It defaults to 30 and is replaced by
                    // EntranceGuardDataTime only when that setting is enabled and greater than 30.
                    // For example, 45 gives 45, but 20 still gives 30.
                    int seconds = 30;
                    if (sysOptions.EntranceTimeEnable && sysOptions.EntranceGuardDataTime > 30)
                    {
                        seconds = sysOptions.EntranceGuardDataTime;
                    }

                    sql = string.Empty;

                    if (DatabaseHelper.DbType == Weighing.DatabaseType.MySql)
                    {
                        // Selects finished rows (State = 1) not yet sent as out-vehicle data whose
                        // in and out times both fall within the window before now.
                        sql = string.Format("SELECT * FROM Weight_Information WHERE IsUploadOutVehicleData = 0 And State = 1 And WeighStation='{1}' "
                       + "And DateDiff('ss',TruckInTime,'{2}')<{0} And DateDiff('ss',TruckOutTime,'{2}')<{0}",
                       seconds, sysOptions.stationid, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                        // Order matters here. The extra clauses and the final TruckInTime <
                        // TruckOutTime condition are appended first, then the branch after them
                        // replaces the whole text, so its query carries its own copy of those
                        // conditions.
                        if (uploadType == UploadPlatform.罡拓云平台_深圳)
                        {
                            sql += " And ReleaseFilmMoment is not null";
                        }

                        sql += " And TruckInTime < TruckOutTime;";

                        if (uploadType == UploadPlatform.雅居乐_珠海)
                        {
                            // This variant also accepts rows whose IsUploadOutVehicleData is NULL.
                            sql = string.Format("SELECT * FROM Weight_Information WHERE State = 1 And WeighStation='{1}' "
                            + "And DateDiff('ss',TruckInTime,'{2}')<{0} And DateDiff('ss',TruckOutTime,'{2}')<{0} And TruckInTime < TruckOutTime "
                            + "And (IsUploadOutVehicleData = 0 or IsUploadOutVehicleData is null);",
                            seconds, sysOptions.stationid, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        }
                    }
                    else if (DatabaseHelper.DbType == Weighing.DatabaseType.Oracle)
                    {
                        // Oracle compares a difference built from characters 12 to 19 of each
                        // formatted timestamp against the window, and does not use the current
                        // time.
                        sql = string.Format("SELECT * FROM Weight_Information WHERE ((SUBSTR(TO_CHAR(TruckOutTime,'yyyy-MM-dd HH24:mm:ss'),12,8))-(SUBSTR(TO_CHAR(TruckInTime,'yyyy-MM-dd HH24:mm:ss'),12,8)))<'{0}' "
                         + "And IsUploadOutVehicleData = 0 And State = 1 And WeighStation='{1}'",
                         seconds, sysOptions.stationid);

                        if (uploadType == UploadPlatform.罡拓云平台_深圳)
                        {
                            sql += " And ReleaseFilmMoment is not null";
                        }

                        sql += " And TruckInTime < TruckOutTime";

                        if (uploadType == UploadPlatform.雅居乐_珠海)
                        {
                            sql = string.Format("SELECT * FROM Weight_Information WHERE ((SUBSTR(TO_CHAR(TruckOutTime,'yyyy-MM-dd HH24:mm:ss'),12,8))-(SUBSTR(TO_CHAR(TruckInTime,'yyyy-MM-dd HH24:mm:ss'),12,8)))<'{0}' "
                          + "And (IsUploadOutVehicleData = 0 or IsUploadOutVehicleData is null) And State = 1 And WeighStation='{1}'",
                          seconds, sysOptions.stationid);
                        }

                        // The semicolon is added last, so the text from either branch above ends
                        // with it.
                        sql += ";";
                    }

                    DataTable dt1 = weight_informationBLL.Instance.GetDataTable(sql);
                    // Only the first matching row is sent in this call.
                    if (dt1.Rows.Count > 0)
                    {
                        if (uploadType == UploadPlatform.罡拓云平台)
                        {
                            mUploadGdczData_JY.UpLoadOutVehicleDataThread(dt1.Rows[0]);
                        }
                        else if (uploadType == UploadPlatform.广东茂名博弘)
                        {
                            mUploadGdczData_ZalbeRo.UpLoadOutVehicleDataThread(dt1.Rows[0]);
                        }
                        else if (uploadType == UploadPlatform.雅居乐_珠海)
                        {
                            UpLoadRalvolinData_JY.Instance.UpLoadOutVehicleDataThread(dt1.Rows[0]);
                        }
                        else if (uploadType == UploadPlatform.罡拓云平台_深圳)
                        {
                            mUploadGdczData_SZ.UpLoadOutVehicleDataThread(dt1.Rows[0]);
                        }
                        else if (uploadType == UploadPlatform.广东高速协鑫)
                        {
                            mUploadGdczData_XinXin.UpLoadOutVehicleDataThread(dt1.Rows[0]);
                        }
                    }
                }
            }
        }
        #endregion

        weighParams.ReUploading = false;
        // True means the pass ran, not that every upload succeeded.
        return true;
    }

    /// <summary>
    /// 补传珠海运
    /// </summary>
    /// <returns></returns>
    public bool ReUploadZhuhai()
    {
        // Uses its own busy flag, separate from ReUploading, and clears it on both returns.
        weighParams.ZhReUploading = true;

        if (!sysOptions.ZhuhaiUpLoadData)
        {
            weighParams.ZhReUploading = false;
            return false;
        }

        UpLoadZhytzcData upLoadZhytzcData = new UpLoadZhytzcData();

        string sql = string.Empty;
        // SQL Server takes the 10 oldest finished rows not yet sent, MySQL takes all of them
        // unordered, and other types use LIMIT 0,10.
        switch (DatabaseHelper.DbType)
        {
            case Weighing.DatabaseType.SqlServer:
                sql = string.Format("SELECT TOP 10 * FROM Weight_Information " +
                "Where WeighStation='{0}' And IsUploadZhytzc=0 And State=1 ORDER BY TruckInTime;", sysOptions.stationid);
                break;
            case Weighing.DatabaseType.MySql:
                sql = string.Format("SELECT * FROM Weight_Information " +
                "Where WeighStation='{0}' And IsUploadZhytzc=0 And State=1;", sysOptions.stationid);
                break;
            default:
                sql = string.Format("SELECT * FROM Weight_Information " +
                "Where WeighStation='{0}' And IsUploadZhytzc=0 And State=1 ORDER BY TruckInTime limit 0,10;", sysOptions.stationid);
                break;
        }
        DataTable dt = weight_informationBLL.Instance.GetDataTable(sql);

        // Every fetched row goes to the same uploader instance, with no check of each row's
        // result.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            upLoadZhytzcData.UpLoadDataThread(dt.Rows[i]);
        }

        #region 光电出闸信息上传
        if (DatabaseHelper.DbType == Weighing.DatabaseType.MySql || DatabaseHelper.DbType == Weighing.DatabaseType.Oracle)
        {
            // This out-vehicle pass is gated by IsUpLoadData, not ZhuhaiUpLoadData, and it also
            // requires IsUploadZhytzc = 0.
            if (sysOptions.IsUpLoadData)
            {
                int seconds = 30;
                if (sysOptions.EntranceTimeEnable && sysOptions.EntranceGuardDataTime > 30)
                {
                    seconds = sysOptions.EntranceGuardDataTime;
                }

                sql = string.Empty;
                if (DatabaseHelper.DbType == Weighing.DatabaseType.MySql)
                {
                    sql = string.Format("SELECT * FROM Weight_Information WHERE IsUploadOutVehicleData = 0 And IsUploadZhytzc=0 And State = 1 And WeighStation='{1}' "
                   + "And DateDiff('ss',TruckInTime,'{2}')<{0} And DateDiff('ss',TruckOutTime,'{2}')<{0} And TruckInTime < TruckOutTime;",
                   seconds, sysOptions.stationid, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                }

                // Unlike the MySQL text, the Oracle query has no TruckInTime < TruckOutTime
                // condition.
                if (DatabaseHelper.DbType == Weighing.DatabaseType.Oracle)
                {
                    sql = string.Format("SELECT * FROM Weight_Information WHERE ((SUBSTR(TO_CHAR(TruckOutTime,'yyyy-MM-dd HH24:mm:ss'),12,8))-(SUBSTR(TO_CHAR(TruckInTime,'yyyy-MM-dd HH24:mm:ss'),12,8)))<'{0}' "
                     + "And IsUploadOutVehicleData = 0 And IsUploadZhytzc=0 And State = 1  And WeighStation='{1}';",
                     seconds, sysOptions.stationid);
                }

                DataTable dt1 = weight_informationBLL.Instance.GetDataTable(sql);
                if (dt1.Rows.Count > 0)
                {
                    // Only the first row is sent, through the same uploader instance used in the
                    // loop.
                    upLoadZhytzcData.UpLoadOutVehicleDataThread(dt1.Rows[0]);
                }
            }
        }
        #endregion

        weighParams.ZhReUploading = false;
        return true;
    }
    #endregion

    #region 删除垃圾数据
    /// <summary>
    /// 删除已上传完成的数据
    /// </summary>
    public void ResetUploadFlags()
    {
        // Removes rows whose four flags are all 1, meaning every upload path has marked them.
        string sql = "Delete From Weight_Information Where IsUpLoadData=1 And IsUpLoadPicture=1 And IsUpLoadVideo=1 And IsUpLoadZhytzc=1 ";

        weight_informationBLL.Instance.Execute(sql);

        if (DatabaseHelper.DbType == Weighing.DatabaseType.MySql || DatabaseHelper.DbType == Weighing.DatabaseType.Oracle)
        {
            // Contains is a substring test, so the first condition is also true for the suffixed
            // cloud-platform name and both variants enter here.
            if (sysOptions.CzUploadPlatform.Contains("罡拓云平台") || sysOptions.CzUploadPlatform.Contains("罡拓云平台_深圳")
                || sysOptions.CzUploadPlatform.Contains("盖雅云"))
            {
                if (sysOptions.IsUpLoadData)
                {
                    // Both placeholders get the same current time, so every guard record whose in
                    // and out times are already in the past is deleted.
                    sql = string.Format("Delete From Entrance_GuardInfo Where InTime < '{0}' And OutTime < '{1}' ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    EntranceGuardInfoBLL.Instance.Execute(sql);

                    if (sysOptions.ZhuhaiUpLoadData)
                    {
                        // GuardInfo rows with OutTime = 0 are also deleted through
                        // EntranceGuardInfoBLL, but only when ZhuhaiUpLoadData is on as well.
                        sql = string.Format("Delete From GuardInfo Where OutTime=0 ");
                        EntranceGuardInfoBLL.Instance.Execute(sql);
                    }
                }
            }
        }
        // Runs last and unconditionally. Rows with all four flags at 0 are deleted too, which
        // includes rows that no upload path has marked yet.
        sql = string.Format("Delete From Weight_Information Where IsUpLoadData=0 And IsUpLoadPicture=0 And IsUpLoadVideo=0 And IsUpLoadZhytzc=0 ");
        weight_informationBLL.Instance.Execute(sql);
    }
    #endregion

    #region 是否需要上传更改
    /// <summary>
    /// 补传云平台数据
    /// </summary>
    public bool ReUploadDordador()
    {
        // Trace output goes to the NLog logger named WeighingLibrary, while the error in the catch
        // block goes through LogHelper.
        Logger logger = NLog.LogManager.GetLogger("WeighingLibrary");
        try
        {
            weighParams.DordadorReUploading = true;

            // The flag is raised before this check and lowered on this early return. The catch
            // block below lowers it as well.
            if (!sysOptions.DordadorEnable)
            {
                weighParams.DordadorReUploading = false;
                return false;
            }

            //判断云平台网络状态
            if (sysOptions.DordadorUpLoadData || sysOptions.DordadorUpLoadPicture || sysOptions.DordadorUpLoadVideo)
            {
                // The cloud service is checked only when at least one of the three parts is
                // enabled. With none enabled, the query still runs.
                if (!IsWebServiceOnline(sysOptions.DordadorURL))
                {
                    weighParams.DordadorReUploading = false;
                    return false;
                }
            }

            //**********  云平台数据上传  ***************
            string sql = string.Empty;
            // sqlFilt ORs together a not-uploaded test for each enabled part. For example, with
            // data and video on, OR (IsUpLoadData=0)OR (IsUpLoadVideo=0) loses its leading OR and
            // becomes and ( (IsUpLoadData=0)OR (IsUpLoadVideo=0)). With no part enabled it stays
            // empty and no flag filter applies.
            string sqlFilt = string.Empty;
            switch (DatabaseHelper.DbType)
            {
                case Weighing.DatabaseType.SqlServer:
                // SQL Server and Oracle share this text, including DATEDIFF(day, ..., GETDATE()).
                // It keeps only rows whose ReleaseFilmMoment is set and within the last 30 days,
                // oldest first.
                case Weighing.DatabaseType.Oracle:
                    if (sysOptions.DordadorUpLoadData)
                    {
                        sqlFilt += "OR (IsUpLoadData=0)";
                    }
                    if (sysOptions.DordadorUpLoadPicture)
                    {
                        sqlFilt += "OR (IsUpLoadPicture=0)";
                    }
                    if (sysOptions.DordadorUpLoadVideo)
                    {
                        sqlFilt += "OR (IsUpLoadVideo=0)";
                    }
                    if (!string.IsNullOrEmpty(sqlFilt))
                    {
                        sqlFilt = sqlFilt.Trim();
                        sqlFilt = sqlFilt.Substring(2, sqlFilt.Length - 2);
                        sqlFilt = "and (" + sqlFilt + ")";
                    }
                    sql = "SELECT * FROM Weight_Information WHERE WeighStation='" + sysOptions.stationid + "' " +
                    sqlFilt + " and ReleaseFilmMoment is not null and DATEDIFF(day,ReleaseFilmMoment,GETDATE()) < 30 ORDER BY TruckInTime;";
                    break;
                // MySQL compares the flags with false and uses curdate() minus 30 days for the
                // same window.
                case Weighing.DatabaseType.MySql:
                    if (sysOptions.DordadorUpLoadData)
                    {
                        sqlFilt += "OR (IsUpLoadData=false)";
                    }
                    if (sysOptions.DordadorUpLoadPicture)
                    {
                        sqlFilt += "OR (IsUpLoadPicture=false)";
                    }
                    if (sysOptions.DordadorUpLoadVideo)
                    {
                        sqlFilt += "OR (IsUpLoadVideo=false)";
                    }
                    if (!string.IsNullOrEmpty(sqlFilt))
                    {
                        sqlFilt = sqlFilt.Trim();
                        sqlFilt = sqlFilt.Substring(2, sqlFilt.Length - 2);
                        sqlFilt = "and (" + sqlFilt + ")";
                    }
                    sql = "SELECT * FROM Weight_Information WHERE WeighStation='" + sysOptions.stationid + "' " +
                    sqlFilt + " and ReleaseFilmMoment IS NOT NULL and ReleaseFilmMoment >  (curdate() - INTERVAL 30 DAY) ORDER BY TruckInTime;";
                    break;
                // For any other database type, sql stays empty and is still passed to
                // GetDataTable.
                default:
                    break;
            }
            DataTable dt = weight_informationBLL.Instance.GetDataTable(sql);

            logger.Trace(string.Format("Reload:{0},Text:", dt.Rows.Count) + sql);

            DataRow dr;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];

                //过磅数据
                int IsUpLoadData = 0;
                // TryParse leaves 0 for any value that is not an integer string, such as the empty
                // string from DBNull, so that part counts as not uploaded.
                int.TryParse(dr["IsUpLoadData"].ToString(), out IsUpLoadData);
                if (IsUpLoadData == 0 && sysOptions.DordadorUpLoadData)
                {
                    logger.Trace("重复上传！！！");
                    // Each part is sent based on its own flag and switch, so one row can send
                    // data, pictures and video in a single pass.
                    DorsaNexUpload.Instance.DordadorUploadData(dr["serial_number"].ToString());
                }

                //是否上传图片
                int IsUpLoadPicture = 0;
                int.TryParse(dr["IsUpLoadPicture"].ToString(), out IsUpLoadPicture);
                if (IsUpLoadPicture == 0 && sysOptions.DordadorUpLoadPicture)
                {
                    string SerialNumber = dr["serial_number"].ToString();
                    if (!string.IsNullOrEmpty(SerialNumber))
                    {
                        // Uses the same folder scheme as UploadVideo, but under PicturePath, and
                        // skips the upload when the folder does not exist. A serial of 1 to 7
                        // characters makes Substring throw; the outer catch turns that into false
                        // and stops the remaining rows.
                        string PicturePath = sysOptions.PicturePath
                        + SerialNumber.Substring(0, 4) + @"\"
                        + SerialNumber.Substring(0, 6) + @"\"
                        + SerialNumber.Substring(0, 8) + @"\";

                        if (Directory.Exists(PicturePath))
                        {
                            DorsaNexUpload.Instance.DordadorUploadImage(dr["serial_number"].ToString(), PicturePath);
                        }
                    }
                }

                //是否上传视频
                int IsUpLoadVideo = 0;
                int.TryParse(dr["IsUpLoadVideo"].ToString(), out IsUpLoadVideo);
                if (IsUpLoadVideo == 0 && sysOptions.DordadorUpLoadVideo)
                {
                    string SerialNumber = dr["serial_number"].ToString();
                    if (!string.IsNullOrEmpty(SerialNumber))
                    {
                        // Same video folder as in UploadVideo, except that a missing folder is
                        // skipped here instead of being created.
                        string VideoPath = sysOptions.VideoPath
                        + SerialNumber.Substring(0, 4) + @"\"
                        + SerialNumber.Substring(0, 6) + @"\"
                        + SerialNumber.Substring(0, 8) + @"\";

                        if (Directory.Exists(VideoPath))
                        {
                            DorsaNexUpload.Instance.DordadorUpLoadVideo(dr["serial_number"].ToString(), VideoPath);
                        }
                    }
                }
            }
            weighParams.DordadorReUploading = false;
            return true;
        }
        catch (Exception err)
        {
            // Any exception ends the whole pass, clears the busy flag and returns false.
            LogHelper.Error("DordadorReUploadingThreadFun:" + err.ToString());
            weighParams.DordadorReUploading = false;
            return false;
        }
    }
    #endregion

    #region 上传珠海运数据
    /// <summary>
    /// 上传珠海运数据
    /// </summary>
    public bool UploadZhuhaiRecord(string serialNumber)
    {
        // Returns false only when this upload is disabled or no row exists. Otherwise it returns
        // true even if nothing was sent.
        if (!sysOptions.ZhuhaiUpLoadData)
        {
            return false;
        }

        UpLoadZhytzcData upLoadZhytzcData = null;

        string sql = "SELECT * FROM Weight_Information " +
        "Where serial_number='" + serialNumber + "';";
        DataTable dt = weight_informationBLL.Instance.GetDataTable(sql);
        if (dt.Rows.Count < 1)
        {
            LogHelper.Error("UploadZhYunData 流水查询无数据:" + serialNumber);
            return false;
        }

        DateTime TruckInTime = Convert.ToDateTime(dt.Rows[0]["TruckInTime"].ToString());
        upLoadZhytzcData = new UpLoadZhytzcData();
        // Sends only when the truck entered more than 5 seconds ago. For example, 3 seconds after
        // TruckInTime nothing is sent and the method still returns true.
        if (TruckInTime.AddSeconds(5) < DateTime.Now)
        {
            upLoadZhytzcData.UpLoadDataThread(dt.Rows[0]);
        }

        return true;
    }
    #endregion

    #region 委托事件
    /// <summary>
    /// Lock-free subscription: reads the current delegate, builds a combined copy, and swaps it in
    /// with CompareExchange only if the field still holds what was read. If another thread changed
    /// it in between, the loop retries with the newer value, so no subscriber is lost.
    /// </summary>
    public void AddAlarmRaised(System.EventHandler value)
    {
        System.EventHandler handler2;
        System.EventHandler handler = alarmRaised;
        do
        {
            handler2 = handler;
            System.EventHandler handler3 = (System.EventHandler)System.Delegate.Combine(handler2, value);
            handler = System.Threading.Interlocked.CompareExchange(ref alarmRaised, handler3, handler2);
        }
        while ((object)handler != handler2);
    }

    /// <summary>
    /// Same retry loop using Delegate.Remove. Removing a handler that is not subscribed leaves the
    /// list unchanged.
    /// </summary>
    public void RemoveAlarmRaised(System.EventHandler value)
    {
        System.EventHandler handler2;
        System.EventHandler handler = alarmRaised;
        do
        {
            handler2 = handler;
            System.EventHandler handler3 = (System.EventHandler)System.Delegate.Remove(handler2, value);
            handler = System.Threading.Interlocked.CompareExchange(ref alarmRaised, handler3, handler2);
        }
        while ((object)handler != handler2);
    }

    /// <summary>
    /// UploadStarted subscribers are stored in relayHandler, and the matching Remove method uses
    /// the same field.
    /// </summary>
    public void AddUploadStarted(System.EventHandler value)
    {
        System.EventHandler handler2;
        System.EventHandler handler = relayHandler;
        do
        {
            handler2 = handler;
            System.EventHandler handler3 = (System.EventHandler)System.Delegate.Combine(handler2, value);
            handler = System.Threading.Interlocked.CompareExchange(ref relayHandler, handler3, handler2);
        }
        while ((object)handler != handler2);
    }

    public void RemoveUploadStarted(System.EventHandler value)
    {
        System.EventHandler handler2;
        System.EventHandler handler = relayHandler;
        do
        {
            handler2 = handler;
            System.EventHandler handler3 = (System.EventHandler)System.Delegate.Remove(handler2, value);
            handler = System.Threading.Interlocked.CompareExchange(ref relayHandler, handler3, handler2);
        }
        while ((object)handler != handler2);
    }

    /// <summary>
    /// UploadCompleted subscribers are stored in keyDownHandler.
    /// </summary>
    public void AddUploadCompleted(System.EventHandler value)
    {
        System.EventHandler handler2;
        System.EventHandler handler = keyDownHandler;
        do
        {
            handler2 = handler;
            System.EventHandler handler3 = (System.EventHandler)System.Delegate.Combine(handler2, value);
            handler = System.Threading.Interlocked.CompareExchange(ref keyDownHandler, handler3, handler2);
        }
        while ((object)handler != handler2);
    }

    public void RemoveUploadCompleted(System.EventHandler value)
    {
        System.EventHandler handler2;
        System.EventHandler handler = keyDownHandler;
        do
        {
            handler2 = handler;
            System.EventHandler handler3 = (System.EventHandler)System.Delegate.Remove(handler2, value);
            handler = System.Threading.Interlocked.CompareExchange(ref keyDownHandler, handler3, handler2);
        }
        while ((object)handler != handler2);
    }

    /// <summary>
    /// StatusChanged subscribers are stored in clickHandler.
    /// </summary>
    public void AddStatusChanged(System.EventHandler value)
    {
        System.EventHandler handler2;
        System.EventHandler handler = clickHandler;
        do
        {
            handler2 = handler;
            System.EventHandler handler3 = (System.EventHandler)System.Delegate.Combine(handler2, value);
            handler = System.Threading.Interlocked.CompareExchange(ref clickHandler, handler3, handler2);
        }
        while ((object)handler != handler2);
    }

    public void RemoveStatusChanged(System.EventHandler value)
    {
        System.EventHandler handler2;
        System.EventHandler handler = clickHandler;
        do
        {
            handler2 = handler;
            System.EventHandler handler3 = (System.EventHandler)System.Delegate.Remove(handler2, value);
            handler = System.Threading.Interlocked.CompareExchange(ref clickHandler, handler3, handler2);
        }
        while ((object)handler != handler2);
    }
    #endregion

    #region 报警

    /// <summary>
    /// 触发报警采集
    /// </summary>
    /// <param name="s"></param>
    /// <param name="e"></param>
    private void OnAlarmMessage(object s, Weighing.Comm.MessageArgs e)
    {
        // Messages whose payload is not an AlarmModel are ignored.
        AlarmModel alarmThing = e.Object as AlarmModel;
        if (alarmThing != null)
        {
            // alarmPending is cleared for the four listed exception types and set for every other
            // type, None included. That value decides whether OnAlarmMessageFiltered acts on later
            // messages. The alarm itself is raised in every case here, with no time throttle.
            if (alarmThing.ExceptionType == ExceptionTypeEnum.None)
            {
                alarmPending = true;
            }
            else if (alarmThing.ExceptionType == ExceptionTypeEnum.TFDown || alarmThing.ExceptionType == ExceptionTypeEnum.ZhaCheng ||
               alarmThing.ExceptionType == ExceptionTypeEnum.SenValue || alarmThing.ExceptionType == ExceptionTypeEnum.LostConnect)
            {
                alarmPending = false;
            }
            else
            {
                alarmPending = true;
            }
            RaiseAlarm(alarmThing);
        }
    }

    /// <summary>
    /// 正常状态
    /// </summary>
    /// <param name="s"></param>
    /// <param name="e"></param>
    private void OnAlarmMessageFiltered(object s, Weighing.Comm.MessageArgs e)
    {
        // Does nothing while alarmPending is false, which is after one of the four listed
        // exception types arrived through OnAlarmMessage.
        if (alarmPending)
        {
            AlarmModel alarmThing = e.Object as AlarmModel;
            if (alarmThing != null)
            {
                // The same message text is raised at most once every 3 minutes. If it was last
                // raised 2 minutes ago it is skipped; if 4 minutes ago it is raised again. A
                // message never seen before is always raised.
                if (lastAlarmTimes.TryGetValue(alarmThing.Message, out DateTime last))
                {
                    if (last.AddMinutes(3) > DateTime.Now)
                    {
                        return;
                    }
                }
                RaiseAlarm(alarmThing);
            }
        }
    }

    /// <summary>
    /// 记录报警信息
    /// </summary>
    /// <param name="alarmThing"></param>
    private void RaiseAlarm(AlarmModel alarmThing)
    {
        if (alarmThing != null)
        {
            // The record key is the current time to the millisecond, so two alarms in the same
            // millisecond get the same serial number.
            string serialNumber = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            // Called before the record is stored, with the same serial number the record uses.
            LoadNetPorts(serialNumber, true);

            // Recording the time here, for both entry points, is what the 3-minute check in
            // OnAlarmMessageFiltered reads.
            lastAlarmTimes[alarmThing.Message] = DateTime.Now;

            WaringModel waring = new WaringModel();
            waring.Serial_number = serialNumber;
            // Fixed values, since the alarm record carries no vehicle, gate or weight.
            waring.CarNumber = "当前无车辆";
            waring.GateName = string.Empty;
            waring.Weight = 0m;
            waring.ExceptionType = alarmThing.ExceptionType;
            waring.AlarmTypeName = alarmThing.AlarmType;
            waring.AlarmContent = alarmThing.Message;
            WaringBll.Instance.Insert(waring);

            // isBusy3 is written only under syncLock.
            lock (syncLock)
            {
                isBusy3 = false;
            }

            // Speech runs on a background thread, so the caller is not blocked and the thread does
            // not keep the process alive at exit.
            Thread SpeakThread = new Thread(delegate ()
            {
                SpeakVoice(waring);
            });
            SpeakThread.IsBackground = true;
            SpeakThread.Start();

            // Invoke runs the dialog code on the UI thread. It is called from a new background
            // thread so the caller returns at once, while Invoke blocks only that thread until the
            // dialog closes.
            Thread threadQR = new Thread(delegate ()
            {
                this.Invoke((EventHandler)delegate
                {
                    // Types other than None show a modal alert built from the record. None calls
                    // ResumeWaring instead.
                    if (waring.ExceptionType != ExceptionTypeEnum.None)
                    {
                        using (Form form = new YYAlert(waring))
                        {
                            form.ShowDialog();
                        }
                    }
                    else
                    {
                        ResumeWaring();
                    }
                });
            });
            threadQR.IsBackground = true;
            threadQR.Start();
        }
    }
    #endregion

    /// <summary>Speaks an alarm's text.</summary>
    private void SpeakVoice(WaringModel waring)
    {
        // Only the alarm text is spoken.
        Speak(waring.AlarmContent);
    }
}
