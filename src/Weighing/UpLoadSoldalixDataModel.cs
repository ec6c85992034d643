using System;
using System.Collections.Generic;

namespace Weighing
{
    /// <summary>
    /// 福建淮北专用模型类
    /// </summary>
    public class UpLoadSoldalixDataModel
    {
        /// <summary>
        /// The four members match the four image name properties of FileData one for one, and they
        /// are also the keys of FileList.Files, so adding or renaming a member means changing both
        /// places.
        /// </summary>
        public enum FileEnum
        {
            /// <summary>
            /// 第一次 入场图片
            /// </summary>
            CrossImg1,
            /// <summary>
            /// 第一次出场图片
            /// </summary>
            CrossImg2,
            /// <summary>
            /// 第二次进场图片
            /// </summary>
            TareImg1,
            /// <summary>
            /// 第二次出场图片
            /// </summary>
            TareImg2
        }

        /// <summary>
        /// 返回语
        /// </summary>
        public class ReturnMsg
        {
            /// <summary>
            /// Code
            /// 商户登录成功返回200
            /// </summary>
            public int Code { get; set; }

            /// <summary>
            /// 返回信息
            /// 提示成功或错误信息
            /// </summary>
            public string msg { get; set; }
        }

        /// <summary>
        /// The login reply reuses Code and msg from ReturnMsg, so success is checked the same way
        /// as every other reply here. The token and encKey fields are set only by the reply.
        /// </summary>
        public class LoginReturnMsg : ReturnMsg
        {
            /// <summary>
            /// 登录返回值
            /// </summary>
            public string token { get; set; }

            /// <summary>
            /// 加密密钥
            /// </summary>
            public string encKey { get; set; }
        }

        /// <summary>
        /// 称重信息
        /// </summary>
        public class WeighingData
        {
            /// <summary>
            /// 地磅系统唯一标识
            /// </summary>
            public string SiteID { get; set; }
            /// <summary>
            /// 称重地磅磅单序列号，唯一值。
            /// </summary>
            public string Serial { get; set; }
            /// <summary>
            /// 车牌号 浙Axxxxx 或 用“拒识”代替［车牌识别失败的情况］
            /// </summary>
            public string CarNumber { get; set; }
            /// <summary>
            /// 称重类别编码：
            /// １单次称重
            /// ２两次称重
            /// ３过衡
            /// ４空车经过
            /// ５盲区车辆
            /// 必须是这几个数字，含义可在本地配置。
            /// </summary>
            public string WeighingType { get; set; }
            /// <summary>
            /// 发货单位名称
            /// 车牌要拼音码
            /// </summary>
            public string DeliveryUint { get; set; }
            /// <summary>
            /// 收货单位名称
            /// 车牌要拼音码
            /// </summary>
            public string TakeDeliveryUint { get; set; }
            /// <summary>
            /// 货物名称
            /// </summary>
            public string Goods { get; set; }
            /// <summary>
            /// 规格型号
            /// </summary>
            public string Spec { get; set; }
            /// <summary>
            /// 第一次称重重量（吨）
            /// </summary>
            public float CrossWeight { get; set; }
            /// <summary>
            /// 第二次称重重量（吨）
            /// </summary>
            public float Tare { get; set; }
            /// <summary>
            /// 净重（吨）
            /// </summary>
            public float NetWeigth { get; set; }
            /// <summary>
            /// 扣重（吨）
            /// </summary>
            public float DeductWeigth { get; set; }
            /// <summary>
            /// 计费重量（吨）
            /// </summary>
            public float TrueWeight { get; set; }
            /// <summary>
            /// 单价
            /// </summary>
            public float UintPrice { get; set; }
            /// <summary>
            /// 金额
            /// </summary>
            public float Amount { get; set; }
            /// <summary>
            /// 称重费（元）
            /// </summary>
            public float WeighingFee { get; set; }
            /// <summary>
            /// 系统归属员，电子标签
            /// </summary>
            public string WeighPerson { get; set; }
            /// <summary>
            /// 第一次称重时间
            /// </summary>
            public DateTime CrossWeightTime { get; set; }
            /// <summary>
            /// 第二次称重时间
            /// </summary>
            public DateTime TareTime { get; set; }
            /// <summary>
            /// 称重司磅员
            /// 通常情况下，每个地磅都会安排司磅员操作盘点，除了归属员。
            /// </summary>
            public string CrossWeightOpPerson { get; set; }
            /// <summary>
            /// 空车司磅员
            /// </summary>
            public string TareOpPerson { get; set; }
            /// <summary>
            /// 第一次称重磅码
            /// </summary>
            public string CrossWeightPoundNum { get; set; }
            /// <summary>
            /// 第二次称重磅码
            /// </summary>
            public string TarePoundNum { get; set; }
            /// <summary>
            /// 备注
            /// </summary>
            public string Mark { get; set; }
        }
        /// <summary>
        /// 称重数据上传
        /// </summary>
        public class WeightReturnMsg : ReturnMsg
        {
            /// <summary>
            /// 	流水号
            /// </summary>
            public int Serial { get; set; }
            /// <summary>
            /// 	接口名称
            /// </summary>
            public string ApiName { get; set; }
        }


        /// <summary>
        /// 图片数据上传
        /// </summary>
        public class FileDataList
        {
            /// <summary>
            /// 	流水号
            /// </summary>
            public int Serial { get; set; }
            /// <summary>
            /// 文件数据
            /// </summary>
            public List<FileData> Infos { get; set; }
        }

        /// <summary>
        /// Each image property holds a file name, not the image contents. A record weighed only
        /// once leaves the Tare image names unset.
        /// </summary>
        public class FileData
        {
            /// <summary>
            /// 地磅系统唯一标识
            /// </summary>
            public string SiteID { get; set; }
            /// <summary>
            /// 磅单编号
            /// </summary>
            public string WeightID { get; set; }
            /// <summary>
            /// 入磅抓拍图片名称
            /// xxxxxx_1.jpg
            /// 0为第一次称重，1为第二次称重（补齐3位）_1.jpg为入磅抓拍，2.jpg为出磅抓拍
            /// "_0_1(两次称重时的入磅重量1)_12.jpg"；
            /// "_0_2(两次称重时的出磅重量1)_22.jpg"；
            /// "_1_1(两次称重时的入磅重量2)_12.jpg"；
            /// "_1_2(两次称重时的出磅重量2)_22.jpg"。
            /// </summary>
            public string CrossImg1 { get; set; }
            /// <summary>
            /// 出磅抓拍
            /// </summary>
            public string CrossImg2 { get; set; }
            /// <summary>
            /// 入磅抓拍
            /// </summary>
            public string TareImg1 { get; set; }
            /// <summary>
            /// 出磅抓拍
            /// </summary>
            public string TareImg2 { get; set; }
        }
        /// <summary>
        /// 图片数据上报集合类
        /// </summary>
        public class FileList: ReturnMsg
        {
            /// <summary>
            /// The constructor always creates the dictionary so callers can add entries straight
            /// away. Files stays null only if a caller or a deserializer sets it to null.
            /// </summary>
            public FileList()
            {
                // Each key can appear only once. Adding the same FileEnum twice throws, so use the
                // indexer to replace an entry.
                Files = new Dictionary<FileEnum, FileModel>();
            }
            /// <summary>
            /// 文件集合
            /// </summary>
             public Dictionary<FileEnum, FileModel> Files { get; set; }

        }
        /// <summary>
        /// 图片数据上报实体 
        /// </summary>
        public class FileModel
        {
            /// <summary>
            /// 文件名字
            /// </summary>
            public string FileName { get; set; }
            /// <summary>
            /// 文件路径
            /// </summary>
            public string FilePath { get; set; }
        }

        /// <summary>
        /// 称重数据大集
        /// </summary>
        public class WeightimgDataList
        {
            /// <summary>
            ///  劵号 
            /// </summary>
            public int Serial { get; set; }
            /// <summary>
            /// 称重数据
            /// </summary>
            public List<WeighingData> Infos { get; set; }
        }
    }
}
