/*
 * Uploads one weighing record per call to a remote platform as JSON carrying base64 photos and a
 * video, and posts heartbeats. UpLoadData reads the row and scales its weights. It collects media
 * through the base GetImageVideo and picks each photo slot by feature code with GetImage. It then
 * posts and writes the outcome into weight_information.isUpload: '0' while pending, '1' on
 * success, and '50' once media lookups keep failing. A static counter guarded by lockObj is shared
 * by every instance and every record, so media failures of different records add up until any
 * success resets it.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Weighing.BLL;
using Weighing.Comm;
using ArxOne.MrAdvice.Advice;

namespace Weighing.Pribera
{
    [Aop]
    public class UpLoadHDWzcData : UpLoadRalvolinData
    {
        /// <summary>
        /// Guards tryCnt; being static, it serialises access across all instances of this uploader.
        /// </summary>
        private static object lockObj = new object();
        // 无车牌、无车牌类型时上报的默认值，以及各照片的图片特征码（隐藏字符串）
        private static readonly string DefaultPlateNo = Weighing.Comm.Extensions.JoinStr();
        private static readonly string DefauleCardType = Weighing.Comm.Extensions.JoinStr();
        private static readonly string LPR10 = Weighing.Comm.Extensions.JoinStr();
        private static readonly string LPR17 = Weighing.Comm.Extensions.JoinStr();
        private static readonly string VideoCodehline = Weighing.Comm.Extensions.JoinStr();
        private static readonly string VideoCodeEsn = Weighing.Comm.Extensions.JoinStr();
        private static readonly string VideoCodeLic = Weighing.Comm.Extensions.JoinStr();
        private static readonly string VideoCodeScan = Weighing.Comm.Extensions.JoinStr();
        /// <summary>
        /// Counts consecutive media-lookup failures regardless of which record failed; it is set
        /// back to 0 by the next successful lookup.
        /// </summary>
        private static int tryCnt = 0;

        public UpLoadHDWzcData() : base()
		{
		}

        /// <summary>
        /// 上传普通过车数据
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
		protected override bool UpLoadData(DataRow dr)
		{
			var weightInfoId = ConvertHelper.GetString(dr[Fields.weight_information.id]);//重量表id
			var detectTime = ConvertHelper.GetString(dr[Fields.weight_information.weight_time]);
			var checkLineCode = ConvertHelper.GetString(dr[Fields.site_code.itype_code]);//线编号
			checkLineCode = string.IsNullOrEmpty(checkLineCode) ? "1" : checkLineCode;
			var plateNum = ConvertHelper.GetString(dr[Fields.weight_information.platenum]);//车牌
			// Empty plate and plate type fall back to the hidden defaults, so the platform always
			// receives a value; plateType is later mapped to HDWPlateColor by EnumHelper.
			plateNum = !string.IsNullOrEmpty(plateNum) ? plateNum : DefaultPlateNo;
			var plateType = ConvertHelper.GetString(dr[Fields.weight_information.plate_type]);//车牌类型：黄牌、蓝牌...
			plateType = !string.IsNullOrEmpty(plateType) ? plateType : DefauleCardType;

			// Axle counts are stored with a unit suffix, e.g. "6轴"; stripping it leaves "6", which
			// GetInt turns into 6.
			var vehTotal = ConvertHelper.GetInt(ConvertHelper.GetString(dr[Fields.weight_axis.wheel_num]).Replace("轴", string.Empty));//总轴数
			var realWeight = ConvertHelper.GetDouble(dr[Fields.weight_information.calculate]);//实重
			var limitWeight = ConvertHelper.GetDouble(dr[Fields.weight_information.guishu]);//限重
			var vehWgtTotal = ConvertHelper.GetDouble(dr[Fields.weight_information.weight]);//毛重

			// Dimensions are stored as text such as "2.55米"; stripping the unit gives 2.55, which
			// is later multiplied by 1000 into millimetres.
			var vehLength = ConvertHelper.GetDouble(ConvertHelper.GetString(dr["vehicle_length"]).Replace("米", string.Empty));//车长
			var vehWidth = ConvertHelper.GetDouble(ConvertHelper.GetString(dr["vehicle_width"]).Replace("米", string.Empty));//宽
			var vehHeight = ConvertHelper.GetDouble(ConvertHelper.GetString(dr["vehicle_height"]).Replace("米", string.Empty));//高
			var hxHeight = 0;
			if (dr["hxHeight"] != DBNull.Value)
			{
				hxHeight = ConvertHelper.GetInt(dr["hxHeight"]);
			}

			//检测区的计重数据，需要转换为毫级
			var detectRuleTag = ConvertHelper.GetString(dr[Fields.site_code.idetectrule]).Trim().ToLower();
			// Trim and ToLower let " KG" match too; e.g. 12.5 becomes 12500 before the int casts
			// below, while any other tag leaves the values unchanged.
			if (detectRuleTag == "kg")//公斤则乘以1000
			{
				realWeight = realWeight * 1000;
				limitWeight = limitWeight * 1000;
				vehWgtTotal = vehWgtTotal * 1000;
			}

            try
            {
                var imageArrList = new List<UpLoadRalvolinDataModel.ImageArray>();
                var videoArrList = new List<UpLoadRalvolinDataModel.VideoArray>();
                // Both lists are filled by ref; the returned flag and the list contents are
                // checked together below, since either one can signal a failed lookup.
                var getImgSuccess = this.GetImageVideo
                    (weightInfoId, _picturePath, _videoPath, "9011",
                    ref imageArrList, ref videoArrList);//获取图片与视频

                //isWritePriberaLog此处专门控制是否事写入图片日志
                if (_isWritePriberaLog)
                {
                    if (imageArrList != null && videoArrList != null)
                    {
                        LogTrace(string.Format("获取{0}图片成功，数量：{1}，视频数量：{2}", weightInfoId, imageArrList.Count, videoArrList.Count));
                    }
                    else
                    {
                        LogTrace("获取" + weightInfoId + "图片为null");
                    }
                }


                // Missing photos or a missing video both count as failure. The record keeps its
                // status and false is returned so it is tried again; from the fourth consecutive
                // failure (tryCnt 4) until the next success, each failing record is marked '50'.
                if (!getImgSuccess || imageArrList == null || imageArrList.Count < 1
                    || videoArrList == null || videoArrList.Count < 1)//没有查成功
                {
                    lock (lockObj)
                    {
                        tryCnt += 1;
                        if (tryCnt > 3)//超过3次未上传，认定无法获取图片，更改成50
                        {
                            var sqlupdate = "update weight_information set isUpload = '50',updateTime ='" + DateTime.Now.ToString(DateTimeHelper.FullDateTimeFormatString) + "' where id = '" + weightInfoId + "'";
                            weight_informationBLL.Instance.Execute(sqlupdate);
                        }
                    }
                    return false;
                }

                lock (lockObj)//成功就将重置次数
                {
                    tryCnt = 0;
                }
                // The record is set to '0' before posting; if the post or the later update fails,
                // the reset near the end leaves it in that same state.
                var updateSql = "update weight_information set isUpload = '0',updateTime ='" + DateTime.Now.ToString(DateTimeHelper.FullDateTimeFormatString) + "' where id = '" + weightInfoId + "'";
                weight_informationBLL.Instance.Execute(updateSql);//更改状态为0


                string codeHead = string.Empty, codeTail = string.Empty, codeBody = string.Empty, codeSide = string.Empty, codeTBody = string.Empty, codePlate = string.Empty, nameVideo = string.Empty;
                string pHead = string.Empty, pTail = string.Empty, pBody = string.Empty, pSide = string.Empty, pTBody = string.Empty, pPlate = string.Empty, pVideo = string.Empty;
                // Each slot takes the first image whose feature equals its code; a slot with no
                // match is sent with an empty name and empty base64.
                this.GetImage(imageArrList, LPR10, ref codeHead, ref pHead);
                this.GetImage(imageArrList, LPR17, ref codeTail, ref pTail);
                this.GetImage(imageArrList, VideoCodehline, ref codeBody, ref pBody);
                this.GetImage(imageArrList, VideoCodeEsn, ref codeSide, ref pSide);
                this.GetImage(imageArrList, VideoCodeLic, ref codeTBody, ref pTBody);
                this.GetImage(imageArrList, VideoCodeScan, ref codePlate, ref pPlate);
                // Only the first video is sent; the check above guarantees at least one exists.
                nameVideo = videoArrList[0].videoName;//视频
                pVideo = videoArrList[0].videoBase64;//视频


                var timestamp = GetTimestamp();
                var SessionID = DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss");
                // Detect code = check id + SessionID + the last four characters of the record id,
                // e.g. id "A1230087" contributes "0087". An id shorter than four characters
                // throws, which the catch logs before the record is reset to '0'.
                var detectCode = _checkId + SessionID + weightInfoId.Substring(weightInfoId.Length - 4);
                // The casts truncate weights to int; metres become millimetres, e.g. 2.55 → 2550.
                // int.Parse throws on a non-numeric _laneNum or _indexCode, which ends in the
                // catch.
                var weighInfo = new HDWDataModel
				{
					sDetectCode = detectCode,
					sDateTime = detectTime,
					sSiteCode = _checkId,
					sPlateName = plateNum,
					nPlateColor = EnumHelper.GetEnumModelValue<HDWPlateColor>(plateType),
					sHeadImage = codeHead,
					sTailImage = codeTail,
					sBodyImage = codeBody,
					sSideImage = codeSide,
					sTBodyImage = codeTBody,
					sPlateImage = codePlate,
					sVideoFile = nameVideo,//把视频地址放这里
					nTotalAxle = vehTotal,
					nLimitWeight = (int)limitWeight,
					nTotalWeight = (int)realWeight,//实重
					nTotalWidth =(int)(vehWidth*1000),
					nTotalHeight =(int)(vehHeight*1000),
					nTotalLength = (int)(vehLength*1000),
					nDetectLane = int.Parse(_laneNum),//检测车道编号
					nActualLane = int.Parse(_laneNum),
					sLaneName = string.Empty,//车道名称 可以为空
					nEnterChannel = 1,//进口通道
					nCrossLane = 1,
					nDirection = 1,//进出方向
					nTotalSpeed = 0,//总速度
					nEnterAspect = 255,
					sExitTime = detectTime,
					nActualWeight = (int)realWeight,
					sHighCode = string.Empty,//限高信号代码 可以为空
					sExactCode = string.Empty,//归档号 可以为空
					nSiteType = int.Parse(_indexCode),
					sUploadCode = _checkId,
					sBase64HeadData = pHead,
					sBase64TailData = pTail,
					sBase64BodyData = pBody,
					sBase64SideData = pSide,
					sBase64TBodyData = pTBody,
					sBase64PlateData = pPlate,
					sBase64VideoData = pVideo,
				};
				// The format only applies to DateTime values; string fields such as sDateTime are
				// serialized exactly as given.
				var iso = new IsoDateTimeConverter();
				iso.DateTimeFormat = "yyyy_MM_dd_HH_mm_ss";
				var postObj = string.Empty;
				var weighInfoOut = string.Empty;
				postObj = JsonConvert.SerializeObject(weighInfo, iso);

				// postObj is already built, so clearing the base64 fields only shapes the copy
				// written to the log and keeps the large media out of the trace.
				weighInfo.sBase64HeadData = null;
				weighInfo.sBase64TailData = null;
				weighInfo.sBase64BodyData = null;
				weighInfo.sBase64SideData = null;
				weighInfo.sBase64TBodyData = null;
				weighInfo.sBase64PlateData = null;
				weighInfo.sBase64VideoData = null;

				weighInfoOut = JsonConvert.SerializeObject(weighInfo, iso);


                //_isWritePriberaLog=true时，写日志
                if (_isWritePriberaLog)
				{
					LogTrace("id：" + weightInfoId + "，url：" + _uploadUrl + "，抬杆状态：" + _authorizeId + "，data：" + weighInfoOut + "，image:0");
				}

				var resultString = this.PostJson(_uploadUrl, postObj, true, true, _zcReqTimeout);//提交数据

				//_isWritePriberaLog=true时，写日志
				if (_isWritePriberaLog)
				{
					LogTrace("id：" + weightInfoId + "，url：" + _uploadUrl + "，上传结果：" + resultString);
				}

				// An empty result falls through to the '0' reset. A non-numeric body makes
				// int.Parse throw into the catch; only a positive number counts as accepted.
				if (!string.IsNullOrEmpty(resultString))//获取到了平台返回的结果
				{
					var resultInt = int.Parse(resultString);
					if (resultInt > 0)
					{
						// updateTime takes the value from GetTimestamp, while uploadtime takes the
						// current time in the full date-time format.
						var sqlupdate2 = "update weight_information set isUpload = '1',updateTime ='" + timestamp + "',uploadtime ='" + DateTime.Now.ToString(DateTimeHelper.FullDateTimeFormatString) + "' where id = '" + weightInfoId + "'";
						var cnt2 = weight_informationBLL.Instance.Execute(sqlupdate2);
						// If no row was updated, the method falls through to the reset and returns
						// false even though the platform accepted the data.
						if (cnt2 > 0)
						{
							LogTrace(string.Format("{0}上传成功，服务端返回:{1}信息", weightInfoId, resultInt));
							return true;
						}
                        else
                        {
                            LogTrace("记录" + weightInfoId + "更新weight_information表isUpload返回异常，请核查");
                        }
					}
					else
					{
						LogTrace(string.Format("上传不成功，服务端返回:{0}信息", resultInt));
					}
				}
			}
			catch (Exception ex)
			{
				LogTrace("记录" + weightInfoId + ".UpLoadData,ex:" + ex.Message);
			}

			try
			{
				// Reached on every path except a confirmed success and the media-failure early
				// return, so a failed post leaves the record at '0' for the next pass.
				var sqlupdate2 = "update weight_information set isUpload = '0',updateTime ='" + DateTime.Now.ToString(DateTimeHelper.FullDateTimeFormatString) + "' where id = '" + weightInfoId + "'";
				weight_informationBLL.Instance.Execute(sqlupdate2);
			}
			catch (Exception ex)
			{
				LogTrace("UpLoadData,ex222222:" + ex.Message);
			}
			return false;
		}

		/// <summary>
		/// 获取图片
		/// </summary>
		/// <param name="imageArrList"></param>
		/// <param name="imageCode"></param>
		/// <param name="imageName"></param>
		/// <param name="imageBase64"></param>
		/// <returns></returns>
		private void GetImage(List<UpLoadRalvolinDataModel.ImageArray> imageArrList, string imageCode,
			ref string imageName, ref string imageBase64)
		{
			// The outputs are cleared first, so a feature with no match never keeps a value from
			// an earlier call.
			imageName = string.Empty;
			imageBase64 = string.Empty;

			// When several images share a feature, only the first in list order is used.
			var images = imageArrList.Where((itm) => { return itm.imageFeature == imageCode; }).ToList();
			if (images.Count>0)
			{
				var item = images[0];
				imageName = item.imageName;
				imageBase64 = item.imageBase64;
			}
		}

        /// <summary>
        /// 上传超限过车数据
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        protected override bool UpLoadOutVehicleData(DataRow dr)
		{
			return false;
		}

		/// <summary>
		/// 发送心跳信息
		/// </summary>
		protected override void SendHeartbeat()
		{
			try
			{
				// The heartbeat posts an empty body to _aliveUrl; the outcome is only logged and
				// never returned to the caller.
				var result = this.PostJson(_aliveUrl, string.Empty, false, true, _zcReqTimeout);
				if (_isWritePriberaLog)
				{
					LogTrace("alive:" + result + "；url：" + _aliveUrl);
				}
				if (string.IsNullOrEmpty(result))
				{
					LogError("alive:提交失败!");
				}
				else
				{
					// A result below 1 is logged as a failure; a non-numeric result throws and is
					// logged by the catch instead.
					var resultInt = int.Parse(result);
					if (resultInt < 1)
					{
						LogError(string.Format("alive:提交失败({0})!", resultInt));
					}
				}
			}
			catch (Exception ex)
			{
				LogError("alive:提交失败:" + ex.Message);
			}
		}
	}
}
