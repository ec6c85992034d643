using System;
using System.Collections.Generic;
namespace Weighing.Pribera
{
    /// <summary>
    /// Container that only groups the nested payload types for entry and exit records, the
    /// platform's reply and the video file list; it holds no data of its own. Property names are
    /// lower camel case and are kept as they stand, since they appear to be the field names of the
    /// platform payload, and renaming them would change what is sent unless a serializer maps them.
    /// </summary>
    public class UpLoadRalvolinDataModel
    {
        /// <summary>
        /// 图片数组
        /// </summary>
        public class ImageArray
        {
            /// <summary>
            /// 图片的名称
            /// </summary>
            public string imageName { get; set; }

            /// <summary>
            /// OSS图片的链接
            /// </summary>
            public string imageUrl { get; set; } = String.Empty;

            /// <summary>
            /// 图片特征(0:全景图；1：车辆抓拍）
            /// </summary>
            public string imageFeature { get; set; }

            /// <summary>
            /// 图片的Base64
            /// </summary>
            public string imageBase64 { get; set; }
        }

        /// <summary>
        /// 车辆出场信息
        /// </summary>
        public class ZalbeRoOutVehicleData:OutVehicleData
        {
            /// <summary>
            ///计量点ID
            /// </summary>
            public int dwid { get; set; }
        }

        /// <summary>
        /// 车辆进场信息
        /// </summary>
        public class ZalbeRoVehicleData : VehicleData
        {
            /// <summary>
            ///计量点ID
            /// </summary>
            public int dwid { get; set; }
        }

        /// <summary>
        /// 出场数据推送
        /// </summary>
        public class OutVehicleData
        {
            /// <summary>
            /// 出场抓拍数据唯一编码
            /// </summary>
            public string dataId { get; set; }

            /// <summary>
            /// 进场数据唯一编码
            /// </summary>
            public string checkId { get; set; }
            /// <summary>
            /// 车道统一编码
            /// </summary>
            public string indexCode { get; set; }
            /// <summary>
            /// 出场抓拍时间
            /// </summary>
            public DateTime checkTime { get; set; }
            /// <summary>
            /// 入场车牌号
            /// </summary>
            public string plateNo { get; set; }
            /// <summary>
            /// 出场车牌号
            /// </summary>
            public string outPlateNo { get; set; }
            /// <summary>
            /// 是否滞留
            /// </summary>
            public int isOverTime { get; set; }
            /// <summary>
            /// 场内滞留时间 单位：O.1分钟
            /// </summary>
            public int costTime { get; set; }
            /// <summary>
            /// 出场时间
            /// </summary>
            public string outTime { get; set; }
            /// <summary>
            /// 入场数据唯一编码
            /// </summary>
            public string checkDataId { get; set; }
            /// <summary>
            /// 车辆轴数
            /// </summary>
            public int axleNum { get; set; }
            /// <summary>
            /// 车辆轴型
            /// </summary>
            public string axleModel { get; set; }
            /// <summary>
            /// 车辆整车重量（单位：公斤）
            /// </summary>
            public double vehicleWeight { get; set; }
            /// <summary>
            /// 车牌类型 1：蓝、2：黄、3：黑、 4：白、 5：绿、9：其他
            /// </summary>
            public int plateType { get; set; }
            /// <summary>
            /// 车牌颜色 1：蓝、2：黄、3：黑、4：白、5：绿、9：其他
            /// </summary>
            public int plateColor { get; set; }
            /// <summary>
            /// 车辆类型
            /// </summary>
            public string vehicleType { get; set; }
            /// <summary>
            /// 车身颜色 1：蓝色、 2：黑色、 3：红色、 4：灰色、 5：白色、6：黄色
            /// </summary>
            public string vehicleColor { get; set; }
            /// <summary>
            /// 车辆品牌 1：日产、2：大众、3：比亚迪、4：福特、 5：本田、6：丰田
            /// </summary>
            public string vehicleBrand { get; set; }
            /// <summary>
            /// 车道编号
            /// </summary>
            public string laneNo { get; set; }
            /// <summary>
            /// 轮胎数
            /// </summary>
            public int tyreNums { get; set; }
            /// <summary>
            /// 封装数据类型
            /// </summary>
            public string goodsType { get; set; }
            /// <summary>
            /// 车辆速度
            /// </summary>
            public int vehicleSpeed { get; set; }
            /// <summary>
            /// 是否超载  0：不超载   1：超载
            /// </summary>
            public int isOverWeight { get; set; }
            /// <summary>
            /// 超载重量
            /// </summary>
            public double overWeight { get; set; }
            /// <summary>
            /// 限重重量
            /// </summary>
            public double limitWeight { get; set; }
            /// <summary>
            /// 是否装载危险品
            /// </summary>
            public int isDangerous { get; set; }
            /// <summary>
            /// 装载率
            /// </summary>
            public string loadRate { get; set; }
            /// <summary>
            /// 图片数组
            /// </summary>
            public List<ImageArray> imageArray { get; set; }

            /// <summary>
            /// 视频数组
            /// </summary>
            public List<VideoArray> videoArray { get; set; }
        }
        /// <summary>
        /// 出参返回格式
        /// </summary>

        public class ReturnMsg
        {
            /// <summary>
            /// 执行结果 0表示业务失败，1表示业务成功 不能为空
            /// </summary>
            public int rscode { get; set; }

            /// <summary>
            /// 错误信息编码，当rscode为0时返回
            /// </summary>
            public string errorCode { get; set; }

            /// <summary>
            /// 返回信息，当rscode为0时返回
            /// </summary>
            public string data { get; set; }
            /// <summary>
            /// 错误提示
            /// </summary>
            public string rsmsg { get; set; }
        }

        /// <summary>
        /// 车辆进场信息
        /// </summary>
        public class VehicleData
        {
            /// <summary>
            /// 进场抓拍数据唯一编码
            /// </summary>
            public string dataId { get; set; }

            /// <summary>
            /// 出场数据唯一编码
            /// </summary>
            public string checkId { get; set; }

            /// <summary>
            /// 车道统一编码
            /// </summary>
            public string indexCode { get; set; }

            /// <summary>
            /// 进场抓拍时间
            /// </summary>
            public DateTime checkTime { get; set; }

            /// <summary>
            /// 车牌号
            /// </summary>
            public string plateNo { get; set; }

            /// <summary>
            /// 车辆轴数
            /// </summary>
            public int axleNum { get; set; }

            /// <summary>
            /// 车辆轴型
            /// </summary>
            public string axleModel { get; set; }

            /// <summary>
            /// 车辆整车重量（单位：公斤）
            /// </summary>
            public double vehicleWeight { get; set; }

            /// <summary>
            /// 车牌类型 1：蓝、2：黄、3：黑、 4：白、 5：绿、9：其他
            /// </summary>
            public int plateType { get; set; }

            /// <summary>
            /// 车牌颜色 1：蓝、2：黄、3：黑、4：白、5：绿、9：其他
            /// </summary>
            public int plateColor { get; set; }

            /// <summary>
            /// 车辆类型
            /// </summary>
            public string vehicleType { get; set; }

            /// <summary>
            /// 车身颜色 1：蓝色、 2：黑色、 3：红色、 4：灰色、 5：白色、6：黄色
            /// </summary>
            public string vehicleColor { get; set; }

            /// <summary>
            /// 车辆品牌 1：日产、2：大众、3：比亚迪、4：福特、 5：本田、6：丰田
            /// </summary>
            public string vehicleBrand { get; set; }

            /// <summary>
            /// 车道编号
            /// </summary>
            public string laneNo { get; set; }

            /// <summary>
            /// 轮胎数
            /// </summary>
            public int tyreNums { get; set; }

            /// <summary>
            /// 封装数据类型
            /// </summary>
            public string goodsType { get; set; }

            /// <summary>
            /// 车辆速度
            /// </summary>
            public int vehicleSpeed { get; set; }

            /// <summary>
            /// 是否超载  0：不超载   1：超载
            /// </summary>
            public int isOverWeight { get; set; }

            /// <summary>
            /// 超载重量
            /// </summary>
            public double overWeight { get; set; }

            /// <summary>
            /// 限重重量
            /// </summary>
            public double limitWeight { get; set; }

            /// <summary>
            /// 是否装载危险品
            /// </summary>
            public int isDangerous { get; set; }

            /// <summary>
            /// 装载率
            /// </summary>
            public string loadRate { get; set; }

            /// <summary>
            /// 图片数组
            /// </summary>
            public List<ImageArray> imageArray { get; set; }

            /// <summary>
            /// 视频数组
            /// </summary>
            public List<VideoArray> videoArray { get; set; }
        }

        /// <summary>
        /// 视频的数组
        /// </summary>
        public class VideoArray
        {
            /// <summary>
            /// 视频的名称
            /// </summary>
            public string videoName { get; set; }

            /// <summary>
            /// OSS视频的链接
            /// </summary>
            public string videoUrl { get; set; } = String.Empty;

            /// <summary>
            /// 视频的Base64
            /// </summary>
            public string videoBase64 { get; set; }
        }
        /// <summary>
        /// 视频视频文件列表
        /// </summary>
        public class VideoFileList
        {
            /// <summary>
            /// 0,表示获取视频文件列表无结果
            /// 1,表示获取视频列表成功
            /// 2,表示录像机疾控
            /// 3,文件时间格式错误
            /// 4,文件格式错误
            /// </summary>
            public int Result { get; set; } = 1;
            /// <summary>
            /// 视频文件格式，1:MP4
            /// 当前只支持MP4，不管该字段返回什么值默认都是MP4格式
            /// </summary>
            public int FileFormat { get; set; } = 1;
            /// <summary>
            /// 文件数量
            /// </summary>
            public int FileCount { get; set; }
            /// <summary>
            /// "文件名列表
            /// 返回给外部的视频文件名格式： 
            /// ./+"进场时间："+2017_01_20_18_35_30 (进场时间)+"离场时间："+2017_01_20_18_36_01(离场时间)
            /// 格式为：/进场时间：yyyy_MM_dd_HH_mm_ss离场时间：yyyy_MM_dd_HH_mm_ss
            /// </summary>
            public List<string> FileName { get; set; }

        }

        /// <summary>
        /// 号牌颜色（省份标准）
        /// </summary>
        public enum PlateColor
        {
            /// <summary>
            /// The enum values are the same codes as the plateType and plateColor fields (1 blue, 2
            /// yellow, 3 black, 4 white, 5 green, 9 other), but those fields are typed int, so a
            /// cast is needed to move between them. Unlike them, vehicleColor and vehicleBrand are
            /// strings with their own 1 to 6 code lists, which do not match these values. Code 9
            /// leaves a gap after 5, so casting 6, 7 or 8 to PlateColor gives an unnamed value
            /// rather than an error, and a check with Enum.IsDefined is needed to reject such
            /// input. Changing any number here changes the code that is sent.
            /// </summary>
            蓝色 = 1,
            黄色 = 2,
            黑色 = 3,
            白色 = 4,
            绿色 = 5,
            /// <summary>
            /// The members are named with Chinese colour words, so ToString() on a value returns
            /// those words and not the number. Where the code must be sent, cast it to int first.
            /// </summary>
            其他 = 9
        }
    }
}
