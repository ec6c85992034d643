using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;
using Weighing;
using static Weighing.Pribera.UpLoadRalvolinDataModel;

namespace Customize.lanlarel
{
    /// <summary>
    /// The upload that ReUpload calls for one weight_information row: the record goes to the
    /// platform's weighing interface (ZCURL + WeighingUrl) the way the heartbeat goes to its own,
    /// with its pictures and videos, and the row's KDUploadState records the outcome.
    /// </summary>
    public partial class GarmeRia
    {
        private void UpLoadData(DataRow dr)
        {
            string serialNumber = dr["serial_number"]?.ToString();
            DateTime checkTime = DateTime.TryParse(dr["weighing_time"]?.ToString(), out DateTime t) ? t : DateTime.Now;
            var imageArray = new List<ImageArray>();
            var videoArray = new List<VideoArray>();
            ZhipaiAndVideo(serialNumber, _picturePath, _videoPath, _prefix, ref imageArray, ref videoArray);

            var data = new UpLoadIxreriaDataEntry
            {
                dataId = PrefixCode + serialNumber,
                checkId = ZCStaionId,
                indexCode = ZCStationSite,
                checkTime = checkTime,
                plateNo = dr["car_number"]?.ToString(),
                vehicleType = GetVehicleType(dr["variety"]?.ToString() ?? string.Empty),
                goodsType = dr["variety"]?.ToString(),
                laneNo = ZCLaneNum,
                vehicleWeight = dr["gross_weight"].ToDouble(),
                imageArray = imageArray,
                videoArray = videoArray
            };
            var formdic = new Dictionary<string, object>
            {
                {"authorizeId", JsonConvert.SerializeObject(GDYIZC_AuthorizeId)},
                {"sendParam", JsonConvert.SerializeObject(encryptBase64(JsonConvert.SerializeObject(data)))}
            };
            string strMsg = Post(ZCURL + WeighingUrl, string.Empty, formdic, true, false);
            LogHelper.Customize("称重数据上报结果:" + strMsg + ",流水号：" + serialNumber);
            var msg = string.IsNullOrEmpty(strMsg) ? null : JsonConvert.DeserializeObject<ReturnMsg>(strMsg);
            if (msg != null && msg.code == 0)
            {
                devBll.Execute("update weight_information set KDUploadState=1 where serial_number=@0", serialNumber);
            }
            else
            {
                devBll.Execute("update weight_information set KDUploadState=-2,err_msg=@0 where serial_number=@1",
                    Options.StationName + "上传异常: " + msg?.msg, serialNumber);
            }
        }
    }
}
