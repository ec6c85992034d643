/*
 * Uploads finished weighing records to a remote detection service and writes each outcome back to
 * the weight_information table. UpLoadData, the override for one DataRow, reads the record's
 * values and loads its images and videos. It builds an HDWDataModel with the first video, posts it
 * as JSON, and then updates the record's result columns. Failures to find images or videos are
 * counted in a static counter guarded by LockKey, so every instance shares one tally of
 * consecutive failures. SendHeartbeat posts an empty body to the alive URL and only logs the
 * reply, and outbound-vehicle uploads always report failure.
 */
using ArxOne.MrAdvice.Annotation;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Net.NetworkInformation;
using Weighing.BLL;
using UpLoadRalvolinDataModel = Weighing.Pribera.UpLoadRalvolinDataModel;

using WeighingComm;
using static WeighingComm.HttpHelper;

namespace Weighing
{
    [Aop]
    public class UpLoadHDWzcData : UpLoadRalvolinData
    {
        /// <summary>
        /// Shared by every instance of this class; guards each read and write of _TimeOutErrCnt.
        /// </summary>
        static object LockKey = new object();
        /// <summary>
        /// Counts consecutive image/video lookup failures across all instances. It resets to 0
        /// whenever a lookup returns at least one image and one video. It is not reset after a
        /// record is marked, so once the count passes 3, each further failure marks its own record
        /// too.
        /// </summary>
        static int _TimeOutErrCnt = 0;
        public UpLoadHDWzcData() : base()
        {

        }
        /// <summary>
        /// Hands the whole upload to UploadHdwData; the result is true only when the service
        /// accepted the record and the success update changed a row.
        /// </summary>
        protected override bool UpLoadData(DataRow dr)
        {
            return UploadHdwData(dr);
        }

        /// <summary>
        /// Takes the first image whose imageFeature equals imageType exactly, which is
        /// case-sensitive. Both outputs are cleared first, so a missing type yields two empty
        /// strings and never the caller's earlier values.
        /// </summary>
        void GetUploadImage(List<UpLoadRalvolinDataModel.ImageArray> images, string imageType, ref string imageName, ref string imageData)
        {
            imageName = string.Empty;
            imageData = string.Empty;
            var headers = images.Where(x => imageType == x.imageFeature).ToList();
            if (headers.Count > 0)
            {
                var head = headers[0];
                imageName = head.imageName;
                imageData = head.imageBase64;
            }
        }
        /// <summary>
        /// Always false, because UploadHdwOutVehicleData sends nothing.
        /// </summary>
        protected override bool UpLoadOutVehicleData(DataRow dr)
        {
            return UploadHdwOutVehicleData(dr);
        }
        /// <summary>
        /// 发送心跳包
        /// </summary>
        protected override void SendHeartbeat()
        {
            // Every failure, including a reply that is not an integer (int.Parse throws), is
            // caught and only logged, so a heartbeat problem never reaches the caller.
            try
            {
                var result = HttpHelper.PostJson(_aliveUrl, string.Empty, false, true, this._zcReqTimeout);
                if (_isWritePriberaLog)
                {
                    Logger.PriberaLog.Trace($"心跳包返回数据结果:{result},上传心跳接口地址：{_aliveUrl}");
                }
                if (string.IsNullOrEmpty(result))
                {
                    Logger.PriberaErrLog.Trace("上报心跳结果为空");
                    return;
                }
                // The reply is read as a bare integer, and values below 1 count as rejection: "1"
                // passes, while "0" or "-2" is logged as an abnormal code.
                int resCode = int.Parse(result);
                if (resCode < 1)
                {
                    Logger.PriberaErrLog.Trace(string.Format("上报心跳结果返回码异常,resCode:{0}", resCode));
                }
            }
            catch (Exception ex)
            {
                Logger.PriberaErrLog.Trace("上报心跳异常:" + ex.Message);
            }
        }
        /// <summary>
        /// Returns true only when the reply code is positive and the success update affects at
        /// least one row. Every other path returns false, and every path except the lookup-failure
        /// one first resets DealZcTimes to 0 and refreshes deal_zc_time.
        /// </summary>
        bool UploadHdwData(DataRow dr)
        {
            string id = ConvertHelper.GetString(dr["Id"]);
            string weighTime = ConvertHelper.GetString(dr[DbDefine.CL_WeighingTimeEnd]);
            string carNo = ConvertHelper.GetString(dr[DbDefine.CL_VehicleThreeID]);
            string carColor = ConvertHelper.GetString(dr[DbDefine.CL_VehiclePlateColor]);
            // A blank plate becomes the literal placeholder, and a blank colour becomes "999",
            // which HDWPlateColor maps further down.
            carNo = string.IsNullOrEmpty(carNo) ? "未识别" : carNo;
            carColor = !string.IsNullOrEmpty(carColor) ? carColor : "999";
            carColor = !string.IsNullOrEmpty(carColor) ? carColor : "999";
            // Removes "(" before converting, so a stored "(6" becomes 6.
            int axleCount = ConvertHelper.GetInt(ConvertHelper.GetString(dr[DbDefine.CL_AxleCount]).Replace("(", string.Empty));
            double fWeight = ConvertHelper.GetDouble(dr[DbDefine.CL_ActualWeight]);
            double fLimitWeight = ConvertHelper.GetDouble(dr[DbDefine.CL_LimitWeight]);
            double fGQZL = ConvertHelper.GetDouble(dr[DbDefine.CL_GrossWeight]);
            double fallowance = ConvertHelper.GetDouble(dr[DbDefine.CL_Overproof]);
            double fZFKZL = ConvertHelper.GetDouble(dr[DbDefine.CL_RedundantWeight]);

            double fLength = ConvertHelper.GetDouble(dr[DbDefine.CL_VehicleLength]);
            double fWidth = ConvertHelper.GetDouble(dr[DbDefine.CL_VehicleWidth]);
            double fHeight = ConvertHelper.GetDouble(dr[DbDefine.CL_VehicleHeight]);
            if (dr[DbDefine.CL_WeighingResult] != DBNull.Value)
            {
                int resultType = ConvertHelper.GetInt(dr[DbDefine.CL_WeighingResult]);
            }
            string sAllowance = fallowance.ToString("f2");
            //kg转换成 g
            if (ConvertHelper.GetString(dr[DbDefine.CL_WeightUnit]).Trim().ToLower() == "k")
            {
                // Only a unit of exactly "k", after trimming and lower-casing, triggers scaling:
                // 49.5 becomes 49500. Any other unit leaves the values as stored. The later int
                // casts in the payload drop any remaining fraction.
                fWeight = fWeight * 1000;
                fLimitWeight = fLimitWeight * 1000;
                fGQZL = fGQZL * 1000;
            }
            try
            {
                List<UpLoadRalvolinDataModel.ImageArray> imageArr = new List<UpLoadRalvolinDataModel.ImageArray>();
                List<UpLoadRalvolinDataModel.VideoArray> videoArr = new List<UpLoadRalvolinDataModel.VideoArray>();
                // Fills imageArr and videoArr for this record; the returned flag and both lists
                // are all checked below before anything is sent.
                bool resPriberaLab = this.GetImageVideo(id, _picturePath, _videoPath, DbDefine.CL_EntryWtyID, ref imageArr, ref videoArr);
                if (_isWritePriberaLog)
                {
                    if (imageArr != null && videoArr != null)
                    {
                        Logger.PriberaLog.Trace($"记录ID:【{id}】成功获取图片集合数:{imageArr.Count},视频集合数:{videoArr.Count}");
                    }
                    else
                    {
                        Logger.PriberaLog.Trace($"记录ID:【{id}】获取图片集合或视频集合为空");
                    }
                }
                // Nothing is uploaded without at least one image and one video. The fourth and
                // every later consecutive failure marks the record with DealZcTimes=1 and
                // ZCResult=4. Returning here skips the reset block at the end, so DealZcTimes
                // keeps its earlier value or the value just marked.
                if (resPriberaLab == false || imageArr == null || imageArr.Count < 1 || videoArr == null || videoArr.Count < 1)
                {
                    lock (LockKey)
                    {
                        _TimeOutErrCnt = _TimeOutErrCnt + 1;
                        if (_TimeOutErrCnt > 3)
                        {
                            string upLoadPriberaInfoSql = $"update {DbDefine.TB_weight_information} set {DbDefine.CL_DealZcTimes}=1,{DbDefine.CL_deal_zc_time}='{DateTime.Now.ToString(DbDefine.DATE_TIME_FILTER)}',{DbDefine.CL_ZCResult}=4 where {DbDefine.CL_WeighingRecordId}='{id}'";
                            Weighing.BLL.weight_informationBLL.Instance.Execute(upLoadPriberaInfoSql);
                        }
                    }
                    return false;
                }
                // A successful lookup ends the shared failure streak.
                lock (LockKey)
                {
                    _TimeOutErrCnt = 0;
                }
                // Sets DealZcTimes to 0 and stamps deal_zc_time with the current time before the
                // request is sent.
                string upLoadPriberaInfoSqlTmp = $"update {DbDefine.TB_weight_information} set {DbDefine.CL_DealZcTimes}=0,{DbDefine.CL_deal_zc_time}='{DateTime.Now.ToString(DbDefine.DATE_TIME_FILTER)}' where {DbDefine.CL_WeighingRecordId}='{id}'";
                Weighing.BLL.weight_informationBLL.Instance.Execute(upLoadPriberaInfoSqlTmp);

                string strHeadName = string.Empty;
                string strHeadBase64 = string.Empty;
                string strTailName = string.Empty;
                string strTailBase64 = string.Empty;
                string strCabName = string.Empty;
                string strCabBase64 = string.Empty;
                string strSideName = string.Empty;
                string strSideBase64 = string.Empty;
                string strTBodyBase64 = string.Empty;
                string strTBodyName = string.Empty;
                string strPlateBase64 = string.Empty;
                string strPlateName = string.Empty;
                string strVideo = string.Empty;
                string strVideoBase64 = string.Empty;

                GetUploadImage(imageArr, "head", ref strHeadName, ref strHeadBase64);
                GetUploadImage(imageArr, "tailstock", ref strTailName, ref strTailBase64);
                GetUploadImage(imageArr, "body", ref strCabName, ref strCabBase64);
                GetUploadImage(imageArr, "side", ref strSideName, ref strSideBase64);
                GetUploadImage(imageArr, "trailer", ref strTBodyName, ref strTBodyBase64);
                GetUploadImage(imageArr, "plate", ref strPlateName, ref strPlateBase64);

                // Only the first video is sent; the check above guarantees the list is non-empty.
                strVideo = videoArr[0].videoName;
                strVideoBase64 = videoArr[0].videoBase64;

                // Dimensions are multiplied by 1000 and truncated, so 12.3456 becomes 12345.
                var nTotalWidth = (int)(fWidth * 1000);
                var nTotalHeight = (int)(fHeight * 1000);
                var nTotalLength = (int)(fLength * 1000);
                string timeStamp = GetTimestamp();
                DateTime now = DateTime.Now;
                var sTime = now.ToString("yyyyMMddHHmmssfff");
                // The detect code is _checkId, then the 17-digit local time, then the last four
                // characters of id; an id ending in 5678 ends the code with 5678. An id shorter
                // than four characters makes Substring throw, and the catch below turns that into
                // a failed upload.
                var detCode = _checkId + sTime + id.Substring(id.Length - 4);
                var siteCode = _checkId;
                // _laneNum and _indexCode go through int.Parse, so non-numeric settings throw and
                // end in the catch block.
                var plateData = new HDWDataModel
                {
                    sDetectCode = detCode,
                    sDateTime = weighTime,
                    sSiteCode = siteCode,
                    sPlateName = carNo,
                    nPlateColor = EnumHelper.GetEnumModelValue<HDWPlateColor>(carColor),
                    sHeadImage = strHeadName,
                    sTailImage = strTailName,
                    sBodyImage = strCabName,
                    sSideImage = strSideName,
                    sTBodyImage = strTBodyName,
                    sPlateImage = strPlateName,
                    sVideoFile = strVideo,
                    nTotalAxle = axleCount,
                    nLimitWeight = (int)fLimitWeight,
                    nTotalWeight = (int)fWeight,
                    nTotalWidth = nTotalWidth,
                    nTotalHeight = nTotalHeight,
                    nTotalLength = nTotalLength,
                    nDetectLane = int.Parse(_laneNum),
                    nActualLane = int.Parse(_laneNum),
                    sLaneName = string.Empty,
                    nEnterChannel = 1,
                    nCrossLane = 1,
                    nDirection = 1,
                    nTotalSpeed = 0,
                    nEnterAspect = 255,
                    sExitTime = weighTime,
                    nActualWeight = (int)fWeight,
                    sHighCode = string.Empty,
                    sExactCode = string.Empty,
                    nSiteType = int.Parse(_indexCode),
                    sUploadCode = _checkId,
                    sBase64HeadData = strHeadBase64,
                    sBase64TailData = strTailBase64,
                    sBase64BodyData = strCabBase64,
                    sBase64SideData = strSideBase64,
                    sBase64TBodyData = strTBodyBase64,
                    sBase64PlateData = strPlateBase64,
                    sBase64VideoData = strVideoBase64
                };

                IsoDateTimeConverter timeConverter = new IsoDateTimeConverter { DateTimeFormat = "yyyyMMddHHmmssfff" };
                string plateDataStr = string.Empty;
                string plateDataStrLog = string.Empty;

                // The full payload, including all Base64 media, is serialised first, and this
                // string is the one that gets posted.
                plateDataStr = JsonConvert.SerializeObject(plateData, timeConverter);

                // The media fields are nulled only after serialising, so the logged copy leaves
                // out the large Base64 data while the posted string keeps it. Moving these lines
                // above the first SerializeObject would strip the media from the upload.
                plateData.sBase64HeadData = null;
                plateData.sBase64TailData = null;
                plateData.sBase64BodyData = null;
                plateData.sBase64SideData = null;
                plateData.sBase64TBodyData = null;
                plateData.sBase64PlateData = null;
                plateData.sBase64VideoData = null;

                plateDataStrLog = JsonConvert.SerializeObject(plateData, timeConverter);

                if (_isWritePriberaLog)
                {
                    Logger.PriberaLog.Trace($"开始处理记录ID:【{id}】 上传接口：{_uploadUrl},授权号:{_authorizeId},头部信息:{plateDataStrLog}");
                }
                // Posted with _zcReqTimeout; the reply is expected to be a bare integer code.
                string result = HttpHelper.PostJson(_uploadUrl, plateDataStr, true, true, _zcReqTimeout);
                if (_isWritePriberaLog)
                {
                    Logger.PriberaLog.Trace($"开始处理记录ID:【{id}】 上传接口：{_uploadUrl},返回结果：{result}");
                }
                if (!string.IsNullOrEmpty(result))
                {
                    // A reply that is not an integer throws here and is caught, while an empty
                    // reply skips straight to the reset block.
                    int resCode = int.Parse(result);
                    if (resCode > 0)
                    {
                        // On success, stores the GetTimestamp value taken before the post as the
                        // detect code, sets ZCResult=2 and stamps the time.
                        string upLoadZcResultSql = $"update {DbDefine.TB_weight_information} set {DbDefine.CL_ZCDetectCode}='{timeStamp}', {DbDefine.CL_ZCResult}=2,{DbDefine.CL_deal_zc_time}='{DateTime.Now.ToString(DbDefine.DATE_TIME_FILTER)}' where {DbDefine.CL_WeighingRecordId}='{id}'";
                        if (Weighing.BLL.weight_informationBLL.Instance.Execute(upLoadZcResultSql) > 0)
                        {
                            Logger.PriberaLog.Trace($"记录ID:【{id}】成功上传数据交管部门，返回码:{resCode}. 已更新记录文件上传标志.");
                            return true;
                        }
                        // If no row changed, execution falls through to the reset block and the
                        // method returns false even though the service accepted the data.
                        Logger.PriberaLog.Trace($"记录ID:【{id}】上传数据交管部门成功，更新记录文件上传结果失败.");
                    }
                    else
                    {
                        Logger.PriberaLog.Trace($"上传数据交管部门返回结果异常,resCode:{resCode}.");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.PriberaLog.Trace($"记录ID:【{id}】处理记录异常异常:{ex.Message}");
            }
            // Reached after a rejected, empty or failed upload. It sets DealZcTimes back to 0 and
            // stamps the time, and a failure here is only logged.
            try
            {

                string upLoadPriberaInfoSql = $"update {DbDefine.TB_weight_information} set {DbDefine.CL_DealZcTimes}=0,{DbDefine.CL_deal_zc_time}='{DateTime.Now.ToString(DbDefine.DATE_TIME_FILTER)}' where {DbDefine.CL_WeighingRecordId}='{id}'";
                Weighing.BLL.weight_informationBLL.Instance.Execute(upLoadPriberaInfoSql);
            }
            catch (Exception ex)
            {
                Logger.PriberaLog.Trace("上传数据更新数据库发生异常:" + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Outbound-vehicle records are never sent, and the method always returns false.
        /// </summary>
        bool UploadHdwOutVehicleData(DataRow dr)
        {
            return false;
        }
    }
}
