/*
 * Uploads weighing records to a remote service: first the record's pictures, then the record
 * itself as JSON. On every 60th timer tick, a pass reads pending weight_information rows and
 * passes each record number to FsUpLoadData. FsUpLoadData calls UpLoadFile, which pushes matching
 * image files and collects their returned paths into UpLoadFileURLs, and then posts the record
 * with up to four of those paths. UpLoadFileURLs and ReturnPath are instance state shared between
 * these calls, so UpLoadFile has to run for a record before that record's request is built.
 */
using ArxOne.MrAdvice.Advice;
using Weighing.Pribera;
using Aliyun.OSS;
using NLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Weighing.Entity;
using static Weighing.Pribera.UpLoadDgzcDataModel;
using ArxOne.MrAdvice.Annotation;

namespace Weighing.BLL.UpDownLoad
{
    /// <summary>
    /// 上传非高治超数据
    /// </summary>
    [Aop]
    public class UpLoadFgzcData : PostBase
    {
        #region 构造函数

        public UpLoadFgzcData() { }

        #endregion
        #region 字段属性

        #endregion

        /// <summary>
        /// 定时器处理事件  非高治超程序使用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [ExecutionPoint]
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The count wraps at 36000, which is a multiple of 60, so the every-60th-tick rhythm
            // is kept: ticks 0, 60, …, 35940 do work, and the reset makes the next tick read 0 and
            // work again.
            if (PublicUploadDataCommClass.count == 36000)
            {
                PublicUploadDataCommClass.count = 0;
            }
            // Only one tick in 60 does any work; all other ticks just advance the counter.
            if (PublicUploadDataCommClass.count % 60 == 0)
            {
                // When no load is flagged as running, the timeout counter is reset and a history
                // pass runs synchronously inside this tick.
                if (!PublicUploadDataCommClass.isDataLoading)
                {
                    PublicUploadDataCommClass.dataTimeOutCount = 0;
                    UpLoadHistoryData();
                }
                // If isDataLoading stays set for more than 10 working ticks, the flag is cleared.
                // Example: the counter climbs to 11, is reset to 0, then incremented to 1, and the
                // next working tick runs a pass.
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
        ///非高治超 上传数据
        /// </summary>
        /// <param name="SN"></param>
        [ExecutionPoint]
        public void FsUpLoadData(string SN)
        {
            // A null row means nothing is sent for this record number.
            DataRow dr = PublicUploadDataCommClass.PublicUploadGetDataRow(SN);
            if (dr != null)
            {
                FsUpLoadData(dr);
            }
        }

        #region 私有变量
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Holds the raw response text of the most recent picture upload.
        /// </summary>
        private string ReturnPath;
        /// <summary>
        /// Cleared at the start of each UpLoadFile and filled by UploadFile in the order uploads
        /// succeed; the first four entries become pic1 to pic4.
        /// </summary>
        private List<string> UpLoadFileURLs = new List<string>();

        #endregion

        /// <summary>
        /// 非高治超上传数据-历史数据上传（每次上传上一日数据）
        /// </summary>
        [ExecutionPoint]
        private void UpLoadHistoryData()
        {
            string sql = string.Empty;
            // The filter depends on the database type. SQL Server and the default only take rows
            // weighed before today, and with up_load_time='' the extra not(...) clause leaves only
            // error counts below 100. MySQL and Oracle have no date filter and cap the pass at 50
            // rows. Oracle treats a not-uploaded record as null rather than an empty string. All
            // variants skip net_weight values starting with 't'.
            switch (DatabaseHelper.DbType)
            {
                case DatabaseType.SqlServer:
                    sql = $"select * from weight_information where up_load_time='' and upload_error_num<=100  and weight_time<'{DateTime.Now.ToString("yyyy-MM-dd")}' and lane_id={PublicUploadDataCommClass.stationId} and LEFT(net_weight,1) not like 't%' and not(up_load_time ='' and upload_error_num=100)";
                    break;
                case DatabaseType.MySql:
                    sql = $"SELECT * from weight_information where up_load_time = '' and upload_error_num<=100 and lane_id={PublicUploadDataCommClass.stationId} and net_weight not like 't%' limit 50";
                    break;
                case DatabaseType.Oracle:
                    sql = $"SELECT * from weight_information where up_load_time is null and upload_error_num<=100 and lane_id={PublicUploadDataCommClass.stationId} and SUBSTR(net_weight,1,1) not like 't%' and ROWNUM<=50";
                    break;
                default:
                    sql = $"select * from weight_information where up_load_time='' and upload_error_num<=100  and weight_time<'{DateTime.Now.ToString("yyyy-MM-dd")}' and lane_id={PublicUploadDataCommClass.stationId} and LEFT(net_weight,1) not like 't%' and not(up_load_time ='' and upload_error_num=100)";
                    break;
            }
            DataTable dt = weight_informationBLL.Instance.GetDataTable(sql);
            // Only the record number is passed on, so the string overload reads the row again.
            // IsUpLoadData is checked per row, so turning it off mid-pass skips the remaining
            // rows.
            foreach (DataRow dr in dt.Rows)
            {
                if (PublicUploadDataCommClass.IsUpLoadData)
                {
                    FsUpLoadData(dr["weight_record"].ToString());
                }
            }
        }

        /// <summary>
        /// 上传数据
        /// </summary>
        /// <param name="dr"></param>
        [ExecutionPoint]
        public bool FsUpLoadData(DataRow dr)
        {
            string SN = dr["weight_record"].ToString();
            try
            {
                // Refreshes UpLoadFileURLs for this record. A FileList whose ret reports a failure
                // does not stop the request, so the record can go out with fewer pictures or none.
                var fileList = UpLoadFile(SN);
                PublicUploadDataCommClass.logTrace.Trace($"开始上传数据,上传数据文件数量：{UpLoadFileURLs.Count}");
                if (fileList == null)
                {
                    PublicUploadDataCommClass.logTrace.Trace($"文件列表为空,不上传数据");
                    return false;
                }
                UpLoadFgzcDataEntry.RequestParameter requestParameter = new UpLoadFgzcDataEntry.RequestParameter();
                requestParameter.carPlateNum = dr["car_number"].ToString();
                requestParameter.carType = string.Empty;
                requestParameter.carLogo = string.Empty;
                // Field<decimal> needs the column to hold a decimal; DBNull or another type throws
                // and lands in the catch below, which adds 2 to the error count.
                requestParameter.weight = Convert.ToDouble(dr.Field<decimal>("net_weight"));
                requestParameter.speed = 0;
                requestParameter.trackNo = Convert.ToInt32(PublicUploadDataCommClass.laneNum);
                requestParameter.wheelsNum = 0;
                string record_radical = dr.Field<string>("record_radical");
                if (record_radical != null)
                {
                    // Only the "0x" prefix is stripped and the rest is parsed as a decimal
                    // integer, so "0x12" gives 12. A non-numeric remainder throws into the catch.
                    requestParameter.axle = Convert.ToInt32(record_radical.Replace("0x", string.Empty));
                }
                requestParameter.axleSplace = 0;
                // The picture slots are filled in list order; any URLs beyond the fourth are not
                // sent.
                if (UpLoadFileURLs.Count > 0)
                {
                    requestParameter.pic1 = UpLoadFileURLs[0];
                }
                if (UpLoadFileURLs.Count > 1)
                {
                    requestParameter.pic2 = UpLoadFileURLs[1];
                }
                if (UpLoadFileURLs.Count > 2)
                {
                    requestParameter.pic3 = UpLoadFileURLs[2];
                }
                if (UpLoadFileURLs.Count > 3)
                {
                    requestParameter.pic4 = UpLoadFileURLs[3];
                }
                requestParameter.weightTime = dr["weight_time"].ToString();
                requestParameter.equipMonitor = new UpLoadFgzcDataEntry.equipMonitor();
                requestParameter.equipMonitor.monitorName = "秤体1";
                requestParameter.equipMonitor.monitorAddress = string.Empty;
                requestParameter.equipMonitor.longitude = string.Empty;
                requestParameter.equipMonitor.latitude = string.Empty;


                var jsonData = JsonConvert.SerializeObject(requestParameter);
                PublicUploadDataCommClass.logTrace.Trace($"非高治超上传地址:{PublicUploadDataCommClass.DataUrl},数据：{jsonData}");
                // The body is the text "param=" followed by the raw JSON, sent through
                // PostBase.Post.
                string str = Post(PublicUploadDataCommClass.DataUrl, $"param={jsonData}", true);
                PublicUploadDataCommClass.logTrace.Trace($"非高治超上传结果 ReturnData   ：{str}");
                if (!string.IsNullOrEmpty(str))
                {
                    // Only the exact reply "OK" counts as success. An empty reply or any other
                    // text returns false without touching the row, so the next pass picks the
                    // record up again.
                    if (str == "OK")
                    {
                        var log = $"'{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}',upload_error_num=upload_error_num+1 where weight_record='{SN}';";
                        // Execute returns the number of affected rows; success is reported only
                        // when at least one row was updated.
                        if (weight_informationBLL.Instance.Execute(log) > 0)
                        {
                            PublicUploadDataCommClass.logTrace.Trace($"[非高治超数据上传]:成功，记录单号{SN}--成功");
                            return true;
                        }
                        PublicUploadDataCommClass.logTrace.Trace($"[非高治超数据上传]:历史记录更新失败，记录单号{SN}--成功");
                    }
                    else
                    {
                        PublicUploadDataCommClass.logTrace.Trace($"[非高治超数据上传]:出错 信息为：--{str},检查数据上传模式");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicUploadDataCommClass.logTrace.Error($"[非高治超数据上传]:出错 信息为：--{ex.Message},检查数据上传模式");
                // On an exception the error count rises by 2 and up_load_time is stamped. A
                // stamped time no longer matches any of the pending-row filters, so the record
                // leaves the history queue.
                string errorLog = $"upload_error_num=upload_error_num+{2},up_load_time='{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}' where weight_record='{SN}';";
                weight_informationBLL.Instance.Execute(errorLog);
            }
            return false;
        }


        /// <summary>
        /// 非高治超上床数据的时候对应的文件列表上传
        /// 例 图片  视频 excel 压缩文件
        /// </summary>
        /// <param name="SN"></param>
        /// <param name="islogin"></param>
        [ExecutionPoint]
        protected UpLoadDgzcDataModel.FileList UpLoadFile(string SN, bool islogin = false)
        {
            string recordNumber = SN;
            // Clearing here keeps picture paths from the previous record out of this one's
            // request.
            UpLoadFileURLs.Clear();
            FileList fl = new FileList();
            var row = PublicUploadDataCommClass.PublicUploadGetDataRow(recordNumber);
            if (row != null)
            {
                try
                {
                    // The first 4, 6 and 8 characters of the record number form nested folders, so
                    // "ABCDEFGH01" maps to "ABCD/ABCDEF/ABCDEFGH/" under PicturePath. A record
                    // number shorter than 8 characters throws here and ends in ret 2.
                    var picturepath = $"{PublicUploadDataCommClass.PicturePath}{recordNumber.Substring(0, 4)}/{recordNumber.Substring(0, 6)}/{recordNumber.Substring(0, 8)}/";
                    if (!System.IO.Directory.Exists(picturepath))
                    {
                        // A missing folder is created so the search below runs against an empty
                        // directory and takes the no-files branch (ret 3) instead of failing.
                        System.IO.Directory.CreateDirectory(picturepath);
                    }
                    // Picks up every file in that folder whose name starts with the record number.
                    var files = FileHelper.GetFiles(picturepath, recordNumber + "*",System.IO.SearchOption.TopDirectoryOnly);
                    if (files == null || files.Length == 0)
                    {
                        // ret codes used in this method: 3 for no row or no files, 2 for an
                        // exception or a failed upload, 1 when the last upload succeeded.
                        fl.ret = 3;
                        fl.msg = $"记录单号:{recordNumber},存储文件夹下，缺少关联图片,上传跳过...";
                    }
                    else
                    {
                        PublicUploadDataCommClass.logTrace.Trace("文件数" + files.Length + "个");
                        foreach (var fileName in files)
                        {
                            // The first matching rule wins, and each type is uploaded at most once
                            // per record. The CloseUp match ignores case, while the "ZC"/"_" and
                            // "_TELE" matches are case-sensitive.
                            if (fileName.ToLower().IndexOf(FileEnum.CloseUp.ToString().ToLower()) > -1 && !fl.Files.Any(p => p.Key == FileEnum.CloseUp))
                            {
                                PublicUploadDataCommClass.logTrace.Trace("关联文件" + fileName);
                                UploadData(fileName, FileEnum.CloseUp, recordNumber, ref fl);
                            }
                            else if (fileName.Contains("ZC") && fileName.Contains("_") && !fl.Files.Any(p => p.Key == FileEnum.Panoramic))
                            {
                                PublicUploadDataCommClass.logTrace.Trace("关联文件" + fileName);
                                UploadData(fileName, FileEnum.Panoramic, recordNumber, ref fl);
                            }
                            else if (fileName.Contains("_TELE") && !fl.Files.Any(p => p.Key == FileEnum.SnapCamera))
                            {
                                PublicUploadDataCommClass.logTrace.Trace("关联文件" + fileName);
                                UploadData(fileName, FileEnum.SnapCamera, recordNumber, ref fl);
                            }
                            else
                            {
                                PublicUploadDataCommClass.logTrace.Trace("非关联文件" + fileName);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    fl.ret = 2;
                    fl.msg = $"上传记录单号:{recordNumber},存储文件夹下，关联图片出现异常:{ex.Message},上传跳过...";
                }

            }
            else
            {
                fl.ret = 3;
                fl.msg = $"上传记录单号:{recordNumber},存储文件夹下，文件不存在,上传跳过...";
            }
            return fl;
        }

        [ExecutionPoint]
        private void UploadData(string fileName, FileEnum type, string recordNumber, ref FileList fl)
        {

            byte[] bytes = null;
            string ObjectName = string.Empty;
            // UpLoadFile passes only CloseUp, Panoramic and SnapCamera, so in this class every
            // file is decoded as an image.
            if (type == FileEnum.Video)
            {
                bytes = StaticClass.FileToByte(fileName);
                // The object name is the record number plus "_" and the enum name, for example
                // "ABCDEFGH01_CloseUp.jpg".
                ObjectName = recordNumber + string.Format("_{0}.mp4", type.ToString());
            }
            else
            {
                bytes = KDImage.DecodeToBytes(fileName);
                ObjectName = recordNumber + string.Format("_{0}.jpg", type.ToString());
            }
            // The byte length itself is passed as sizeLimit.
            var result = UploadFile(ObjectName, bytes, bytes.Length);
            if (result == null)
            {
                fl.ret = 2;
                fl.msg = $"上传记录单号{recordNumber}失败...";
            }
            else
            {
                if (result.succeed)
                {
                    if (result != null)
                    {
                        // ret and msg reflect only the last file handled, so a later success
                        // overwrites an earlier failure and a later failure overwrites an earlier
                        // success.
                        fl.ret = 1;
                        fl.msg = "成功";
                        if (fl.Files == null)
                        {
                            fl.Files = new Dictionary<FileEnum, FileModel>();
                        }
                        FileModel model = new FileModel();
                        model.FileName = ObjectName;
                        model.FilePath = result.path.ToString();
                        // Assigning through the indexer replaces any earlier entry of the same
                        // type.
                        fl.Files[type] = model;

                    }
                }
                else
                {
                    fl.ret = 2;
                    fl.msg = $"上传记录单号{recordNumber}失败，errormsg:{result.resultMsg}...";
                }
            }
        }

        #region 非高治超数据文件上传
        /// <summary>
        /// 文件上传
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="fileContent">文件</param>
        /// <param name="sizeLimit">文件最大长度</param>
        /// <returns></returns>
        [ExecutionPoint]
        private UpLoadFgzcDataEntry.ReturnDataMsg UploadFile(string fileName, byte[] fileContent, long sizeLimit)
        {
            // This metadata goes to the multipart Post overload together with the bytes; sizeLimit
            // is added only when it is positive.
            Dictionary<string, object> fileInfo = new Dictionary<string, object>();
            fileInfo["fileName"] = fileName;
            if (sizeLimit > 0)
            {
                fileInfo["sizeLimit"] = sizeLimit;
            }
            PublicUploadDataCommClass.logTrace.Trace($"Length:{fileContent.Length}|url:{PublicUploadDataCommClass.pictureUrl}");
            String returnValue = null;
            try
            {
                returnValue = Post(PublicUploadDataCommClass.pictureUrl, fileContent, fileInfo);
                // The raw reply is kept before parsing, so ReturnPath is set even when parsing
                // then fails.
                ReturnPath = returnValue;
                // The parsed path of each successful upload is what is added to UpLoadFileURLs.
                // Those strings are what go out as pic1 to pic4.
                var parsed = JsonConvert.DeserializeObject<UpLoadFgzcDataEntry.ReturnDataMsg>(returnValue);
                if (parsed != null && parsed.succeed && parsed.path != null)
                {
                    UpLoadFileURLs.Add(parsed.path.ToString());
                }
                PublicUploadDataCommClass.logTrace.Trace($"上传图片返回结果：{returnValue}");
            }
            catch (Exception ex)
            {
                PublicUploadDataCommClass.logTrace.Trace($"上传图片返回结果：{returnValue}" + ex.Message);
            }
            // The reply is parsed again to give UploadData its succeed flag, path and message.
            return JsonConvert.DeserializeObject<UpLoadFgzcDataEntry.ReturnDataMsg>(returnValue);
        }
        #endregion

    }
}
