/*
 * Polls the local weighing database from a Windows Forms timer and sends rows that are waiting for
 * re-check to a remote service. For each row, it first uploads that row's captured pictures one at
 * a time and collects the server paths returned into picList. Those paths then go into a JSON
 * record that is posted to DataUrl. A reply of exactly "success" marks the row finished. Any other
 * reply leaves the row to be picked up by the next poll, and an exception sets its isUp to 2.
 * Because UpLoadFile clears picList and FsUpLoadData reads it right after, only one record may be
 * in flight on an instance at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using NLog;
using Weighing.BLL;
using static Weighing.Pribera.UpLoadDgzcDataModel;
using static Weighing.UpDownLoad.UpLoadIxreriaDataEntry;

namespace Weighing.UpDownLoad
{
    [Aop]
    public class UpLoadIxreriaData : PostBase
    {
        /// <summary>
        /// Windows Forms timer that drives polling. Its Tick runs on the message loop of the
        /// creating thread, so the instance must be built on a thread that has one.
        /// </summary>
        private Timer enableTimer;
        /// <summary>
        /// Last raw reply text from the picture endpoint, overwritten by every UploadFileData call.
        /// </summary>
        private string pictureReturnStr;
        /// <summary>
        /// Returned server paths of the pictures uploaded for the record now being uploaded, in upload
        /// order; cleared at the start of each UpLoadFile call.
        /// </summary>
        private List<string> picList;

        /// <summary>
        /// The timer is enabled and started before Tick is attached. This still catches the first
        /// tick, because ticks are only delivered later through the message loop.
        /// </summary>
        public UpLoadIxreriaData()
        {
            enableTimer = new Timer();
            enableTimer.Enabled = true;
            enableTimer.Interval = 1000; //1000表示一秒钟
            //启动定时器
            enableTimer.Start();
            enableTimer.Tick += enableTimer_Tick;
            picList = new List<string>();
        }

        /// <summary>
        /// Runs about once a second and does real work only on every 60th tick. With count starting
        /// at 0, uploads are attempted at counts 0, 60, 120 and so on.
        /// </summary>
        private void enableTimer_Tick(object sender, EventArgs e)
        {
            // Wraps the shared counter. 36000 is itself a multiple of 60, so after the wrap, count
            // 0 triggers a poll on the same 60-tick rhythm.
            if (PublicUploadDataCommClass.count == 36000)
            {
                PublicUploadDataCommClass.count = 0;
            }

            if (PublicUploadDataCommClass.count % 60 == 0)
            {
                // Skips a new batch while another upload is flagged as loading. Starting a batch
                // resets the timeout counter.
                if (!PublicUploadDataCommClass.isDataLoading)
                {
                    PublicUploadDataCommClass.dataTimeOutCount = 0;
                    No_1_FsUpLoadData();
                }

                // Watchdog for a stuck loading flag. The counter rises once per 60-tick check, so
                // after 11 checks without a fresh start, isDataLoading is forced back to false.
                if (PublicUploadDataCommClass.dataTimeOutCount > 10)
                {
                    PublicUploadDataCommClass.dataTimeOutCount = 0;
                    PublicUploadDataCommClass.isDataLoading = false;
                }

                PublicUploadDataCommClass.dataTimeOutCount++;
            }

            PublicUploadDataCommClass.count++;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, for example O'Neil
        /// becomes O''Neil. Null passes through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region 上传问题数据,入口是1号出入口

        /// <summary>
        /// 1号口上传数据
        /// </summary>
        private void No_1_FsUpLoadData()
        {
            // Every branch selects rows of this station with isUp equal to Investigate, isTimeOut
            // 0 and a positive weight, ordered by weighTime.
            string sql = string.Empty;
            switch (DatabaseHelper.DbType)
            {
                case DatabaseType.SqlServer:
                    // SQL Server also requires result 0 and a weighTime before now, and reads
                    // without locks. It returns every matching row, not just one.
                    sql = "select * from weight_information  with(nolock) where weighTime <'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                          "' and result =0 and isUp=" + ((int) UpLoadState.Investigate) + "   and isTimeOut =0 and weight>0 and stationId='" +
                          EscapeSql(PublicUploadDataCommClass.stationId) + "' order by weighTime";
                    break;
                // MySQL takes at most one row per poll.
                case DatabaseType.MySql:
                    sql = "select * from weight_information where stationId='" + EscapeSql(PublicUploadDataCommClass.stationId) +
                          "' and isUp=" + ((int) UpLoadState.Investigate) + "  and isTimeOut =0 and weight>0  order by weighTime  limit 1";
                    break;
                // Oracle limits the result with rownum=1, so it also yields at most one row per
                // poll.
                case DatabaseType.Oracle:
                    sql = "select * from weight_information where rownum=1 and stationId='" + EscapeSql(PublicUploadDataCommClass.stationId) +
                          "' and isUp=" + ((int) UpLoadState.Investigate) + "  and isTimeOut =0 and weight>0  order by weighTime ";
                    break;
                // Any other database type uses the SQL Server text unchanged.
                default:
                    sql = "select * from weight_information  with(nolock) where weighTime <'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                          "' and result =0 and isUp=" + ((int) UpLoadState.Investigate) + "   and isTimeOut =0 and weight>0 and stationId='" +
                          EscapeSql(PublicUploadDataCommClass.stationId) + "' order by weighTime";
                    break;
            }

            DataRowCollection rows = weight_informationBLL.Instance.GetDataTable(sql).Rows;

            foreach (DataRow dr in rows)
            {
                // The flag is checked again for each row, so clearing IsUpLoadData stops a batch
                // part way through.
                if (PublicUploadDataCommClass.IsUpLoadData)
                {
                    FsUpLoadData(dr["SN"].ToString());
                }
            }
        }

        #endregion

        /// <summary>
        /// 上传的流程，
        /// </summary>
        public void FsUpLoadData(string SN)
        {
            // Re-reads the row by SN rather than trusting the caller's copy. If no row comes back,
            // nothing is sent.
            DataRow dr = PublicUploadDataCommClass.PublicUploadGetDataRow(SN);
            if (dr != null)
            {
                FsUpLoadData(dr);
            }
        }

        /// <summary>
        /// Returns true only when the server answers exactly "success" and the database update
        /// changes at least one row. On other replies the row keeps its Investigate state, so the
        /// next poll selects it again.
        /// </summary>
        public bool FsUpLoadData(DataRow dr)
        {
            string SN = dr["SN"].ToString();
            try
            {
                // Pictures must be uploaded first, because this call refills picList, which
                // supplies pic1 to pic4 below.
                FileList fl = UpLoadFile(SN, false);
                PublicUploadDataCommClass.logTrace.Trace(string.Format("上传文件接口Post_dataUrl后，返回的地址条数：{0}", picList.Count));
                if (fl == null)
                {
                    PublicUploadDataCommClass.logTrace.Trace("路上送检文件不存在");
                    return false;
                }

                var parameter = new RequestParameter();
                parameter.carPlateNum = dr["numberPlates"].ToString();

                parameter.carType = string.Empty;
                parameter.carLogo = string.Empty;
                // Throws if Weight is DBNull. The exception lands in the catch below, which sets
                // the row to state 2.
                parameter.weight = Convert.ToDouble(dr.Field<decimal>("Weight"));
                parameter.speed = 0;
                parameter.trackNo = Convert.ToInt32(PublicUploadDataCommClass.laneNum);
                parameter.wheelsNum = 0;
                string axle = dr.Field<string>("axleType");
                if (axle!=null)
                {
                     // Strips the "轴" suffix before parsing, so "6轴" gives 6. Text that is still
                     // not numeric throws a FormatException and reaches the catch.
                     parameter.axle =Convert.ToInt32( axle.Replace("轴",string.Empty));
                }
                parameter.axleSplace = 0;

                // picList is filled in upload order, with at most one path per picture kind.
                // UpLoadFile uploads only three kinds, so pic4 is not set by this flow.
                if (picList.Count > 0)
                {
                    parameter.pic1 = picList[0];
                }

                if (picList.Count > 1)
                {
                    parameter.pic2 = picList[1];
                }

                if (picList.Count > 2)
                {
                    parameter.pic3 = picList[2];
                }

                if (picList.Count > 3)
                {
                    parameter.pic4 = picList[3];
                }

                parameter.weightTime = dr["weighTime"].ToString();

                parameter.equipMonitor = new equipMonitor();
                parameter.equipMonitor.monitorName = "收费站称重系统";
                parameter.equipMonitor.monitorAddress = string.Empty;
                parameter.equipMonitor.longitude = string.Empty;
                parameter.equipMonitor.latitude = string.Empty;


                string resultJsonStr = JsonConvert.SerializeObject(parameter);
                PublicUploadDataCommClass.logTrace.Trace("上传称重数据Post:" + PublicUploadDataCommClass.DataUrl + ",参数:" + resultJsonStr + "询问接口后返回的状态码ret=success or 0成功 or 1出错");
                // The serialized record is wrapped as "data":{…} before posting.
                string resultStr =
                    Post(PublicUploadDataCommClass.DataUrl, "\"data\":" + resultJsonStr + "", true);
                PublicUploadDataCommClass.logTrace.Trace("上传称量数据后返回的值:" + resultStr);

                if (!string.IsNullOrEmpty(resultStr))
                {
                    if (resultStr == "success")
                    {
                        //标记成已上传
                        string upStr = string.Format(
                            "update weight_information set isUp='" + (int)UpLoadState.Finish +
                            "',offlineUploadTime='{0}' where SN='{1}'", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            EscapeSql(SN));
                        // Success is reported only if the update matched the row. If it matched
                        // nothing, the method falls through to return false.
                        if (weight_informationBLL.Instance.Execute(upStr) > 0)
                        {
                            PublicUploadDataCommClass.logTrace.Trace("序列号：" + SN + "上传称量数据，成功");
                            return true;
                        }
                        else
                        {
                            PublicUploadDataCommClass.logTrace.Trace("序列号：" + SN + "上传称量数据，数据库修改失败");
                        }
                    }
                    else
                    {
                        PublicUploadDataCommClass.logTrace.Trace("抓拍图片:" + resultStr + " 上传 数据,操作失败");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicUploadDataCommClass.logTrace.Error("抓拍图片:" + ex.Message + " 上传 数据,操作失败");
                // On any exception the row is marked isUp 2, with offlineUploadTime set to now.
                string upStr =
                    string.Format(
                        "update weight_information set isUp='{0}',offlineUploadTime='{1}' where SN='{2}'", 2,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), EscapeSql(SN));

                weight_informationBLL.Instance.Execute(upStr);
            }

            return false;
        }

        #region 上传图片

        //上传图片接口：
        //请求方式:POST
        //请求参数:imageName指的是生成的图片名称，lenth指的是图片字节长度

        protected FileList UpLoadFile(string SN, bool islogin = false)
        {
            // Cleared here so that paths from a previous record never leak into this one.
            picList.Clear();
            FileList retFileList = new FileList();
            DataRow dr = PublicUploadDataCommClass.PublicUploadGetDataRow(SN);
            if (dr != null)
            {
                // Pictures live under folders built from SN prefixes of 4, 6 and 8 characters. For
                // example, SN "ABCDEFGH12" maps to "ABCD/ABCDEF/ABCDEFGH/". An SN shorter than 8
                // characters throws, and the catch sets ret to 2.
                try
                {
                    //上传图片前先确认文件夹是否存在，不存在的话要创建
                    string SNTimeFileName = SN.Substring(0, 4) + "/" + SN.Substring(0, 6) + "/" + SN.Substring(0, 8) +
                                            "/";
                    if (!Directory.Exists(PublicUploadDataCommClass.PicturePath + SNTimeFileName))
                    {
                        Directory.CreateDirectory(PublicUploadDataCommClass.PicturePath + SNTimeFileName);
                    }

                    var pathIDF = PublicUploadDataCommClass.PicturePath + SNTimeFileName;
                    // Only files whose names start with the SN are considered, searching the top
                    // folder only.
                    string[] fileNames = FileHelper.GetFiles(pathIDF, SN + "*", SearchOption.TopDirectoryOnly);

                    if (fileNames == null || fileNames.Length == 0)
                    {
                        //表示没有符合条件的文件
                        retFileList.ret = 3;
                        retFileList.msg = string.Format("序列号：{0}路上送检文件不存在", SN);
                    }
                    else
                    {
                        PublicUploadDataCommClass.logTrace.Trace("获取文件，符合" + fileNames.Length + "条");
                        //文件夹符合条件的文件进行上传，分为：抓拍图片、全景图片、抓拍摄像头图片
                        foreach (string fp in fileNames)
                        {
                            // A close-up is any path containing the CloseUp enum name, compared
                            // case-insensitively. A close-up whose kind is already stored falls
                            // through to the checks below.
                            if (fp.ToLower().IndexOf(FileEnum.CloseUp.ToString().ToLower()) > -1)
                            { 
                                    // The kind is skipped once Files holds it. Files is only set
                                    // on a successful upload, so after a failed upload a later
                                    // file of the same kind is tried again.
                                    if (!retFileList.Files.Any(c => c.Key == FileEnum.CloseUp))
                                    {
                                        //抓拍图片
                                        PublicUploadDataCommClass.logTrace.Trace("值班长处理后称重上传文件:" + fp);
                                        UploadFile(fp, FileEnum.CloseUp, SN, ref retFileList);
                                        continue;
                                    }
                            }

                            // Panoramic pictures must contain both markers in the path.
                            if (fp.Contains("左前侧") && fp.Contains("Pass_Snap_T"))
                            {
                                if (!retFileList.Files.Any(c => c.Key == FileEnum.Panoramic))
                                {
                                    //全景图片

                                    PublicUploadDataCommClass.logTrace.Trace("值班长处理后称重上传文件:" + fp);
                                    UploadFile(fp, FileEnum.Panoramic, SN, ref retFileList);
                                    continue;
                                }
                            }

                            if (fp.Contains("Pass_RoadAHD_"))
                            {
                                if (!retFileList.Files.Any(c => c.Key == FileEnum.SnapCamera))
                                {
                                    //抓拍摄像头图片
                                    PublicUploadDataCommClass.logTrace.Trace("值班长处理后称重上传文件:" + fp);
                                    UploadFile(fp, FileEnum.SnapCamera, SN, ref retFileList);
                                    continue;
                                }
                            }
                            
                            // Files matching no kind, or whose kind was already uploaded, are only
                            // logged.
                            PublicUploadDataCommClass.logTrace.Trace("值班长处理后称重上传文件:" + fp);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // ret 2 marks an exception, including a deserialization failure raised from
                    // UploadFileData.
                    retFileList.ret = 2;
                    retFileList.msg = string.Format("序列号：{0}路上送检文件上传中出现异常:{1}", SN, ex.Message);
                }
            }
            else
            {
                // ret 3 means either the record or its files were not found.
                retFileList.ret = 3;
                retFileList.msg = string.Format("序列号：{0}路上送检文件不存在", SN);
            }

            // Never null. ret and msg reflect the last file attempted, since each UploadFile
            // overwrites them.
            return retFileList;
        }

        /// <summary>
        /// Uploads one file and, on success, records its server path both in retFileList.Files
        /// under its kind and in picList.
        /// </summary>
        private void UploadFile(string path, FileEnum fileEnum, string SN,
            ref FileList retFileList)
        {
            byte[] byteArray = null;
            string fileName = string.Empty;
            // Video is sent as raw file bytes. Pictures go through KDImage.DecodeToBytes instead.
            if (fileEnum == FileEnum.Video)
            {
                //视屏文件
                byteArray = StaticClass.FileToByte(path);
                fileName = SN + string.Format("_{0}.wmv", fileEnum.ToString());
            }
            else
            {
                //抓拍图片和全景图片------
                byteArray = KDImage.DecodeToBytes(path);
                // The uploaded name is SN plus the kind, so SN "X1" with CloseUp becomes
                // "X1_CloseUp.jpg".
                fileName = SN + string.Format("_{0}.jpg", fileEnum.ToString());
            }
            ReturnDataMsg retDataMsg = this.UploadFileData(fileName, byteArray, byteArray.Length);
            // A null reply means the post failed or returned nothing.
            if (retDataMsg == null)
            {
                retFileList.ret = 2;
                retFileList.msg = string.Format("序列号：{0}称重识别系统上传<<抓拍图片>>文件出错", SN);
                return;

            }
            else
            {
                if (retDataMsg.succeed)
                {
                    //表示上传ok
                    if (retDataMsg != null)
                    {
                        retFileList.ret = 1;
                        retFileList.msg = "成功";
                        if (retFileList.Files == null)
                        {
                            retFileList.Files = new Dictionary<FileEnum, FileModel>();
                        }

                        FileModel fm = new FileModel();
                        fm.FileName = fileName;
                        fm.FilePath = retDataMsg.path.ToString();
                        // Indexer assignment overwrites any earlier entry of the same kind instead
                        // of throwing on a duplicate.
                        retFileList.Files[fileEnum] = fm;
                        picList.Add(fm.FilePath);

                        return;
                    }
                }
                else
                {
                    retFileList.ret = 2;
                    retFileList.msg = string.Format("序列号：{0}称重识别系统上传<<抓拍图片>>文件出错:{1}", SN,
                        retDataMsg.resultMsg);
                }
            }
        }

        /// <summary>
        /// 上传逻辑
        /// </summary>
        private ReturnDataMsg UploadFileData(string fileName, byte[] byteArray, long lenth)
        {
            // Metadata sent with the bytes: imageName, plus lenth only when it is positive, so an
            // empty file carries no length.
            Dictionary<string, object> parameter = new Dictionary<string, object>();
            parameter["imageName"] = fileName;
            if (lenth > 0)
            {
                parameter["lenth"] = lenth;
            }

            PublicUploadDataCommClass.logTrace.Trace(
                string.Format("上传图片，字节数total length :{0},地址Url :{1}", byteArray.Length,
                    PublicUploadDataCommClass.pictureUrl));
            string resultStr = null;
            try
            {
                // Post exceptions are caught and logged here, so a network failure shows up as a
                // null result.
                resultStr = Post(PublicUploadDataCommClass.pictureUrl, byteArray,
                parameter);
                pictureReturnStr = resultStr;
                PublicUploadDataCommClass.logTrace.Trace("称重图片上传后返回的结果:" + resultStr);
            }
            catch (Exception e)
            {
                PublicUploadDataCommClass.logTrace.Trace("图片上传出现异常，返回值:" + resultStr + e.Message);
            }

            // A null or empty reply gives null, which UploadFile treats as an upload error.
            if (string.IsNullOrEmpty(resultStr))
            {
                return null;
            }
            // Malformed JSON throws from here. This is not caught in UploadFile, so it reaches the
            // catch in UpLoadFile.
            return JsonConvert.DeserializeObject<ReturnDataMsg>(resultStr);

        }
        #endregion
    }
}
