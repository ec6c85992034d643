using System;
using System.Collections.Generic;

namespace Weighing.Entity
{
    /// <summary>
    /// 车辆信息
    /// </summary>
    public class CarInfo
    {
        /// <summary>
        /// 阀门机自动识别登记返回的pin
        /// </summary>
        public string FaceFaceRecognitionPin { get; set; }


        /// <summary>
        /// 智云任务ID
        /// </summary>
        public string RemoteCardNumber { get; set; }
        /// <summary>
        /// 司机手机号
        /// </summary>
        public string RemoteCardNo { get; set; }
        /// <summary>
        /// 司机姓名
        /// </summary>
        public string RemoteCardName { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string CarNumber { get; set; }
        /// <summary>
        /// 预存档车牌号
        /// </summary>
        public string FileCarNumber { get; set; }
        /// <summary>
        /// 摄像头IP
        /// </summary>
        public string Ip { get; set; }
        /// <summary>
        /// 车辆二维码
        /// </summary>
        public string QRcode { get; set; }
        /// <summary>
        /// 车辆流水号
        /// </summary>
        public string CarSerial { get; set;}
        /// <summary>
        /// 车牌颜色
        /// </summary>
        public string PlateColor { get; set; }
        /// <summary>
        /// 车长
        /// </summary>
        public uint CarLength { get; set; }
        /// <summary>
        /// 车宽
        /// </summary>
        public uint CarWidth { get; set; }
        /// <summary>
        /// 车高
        /// </summary>
        public uint CarHeight { get; set; }
        /// <summary>
        /// 车辆轴型【主要是客运，是识别，系统不记轴数的时】
        /// </summary>
        public uint AxleNum { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateDate { get; set; }

        /// <summary>
        /// IsNewPlate is a public field, not a property, so reflection or binding that looks only
        /// at properties will not see it.
        /// </summary>
        public bool IsNewPlate;

        /// <summary>
        /// 进还是出
        /// </summary>
        public InOutDirection InOutDirection { get; set; }

        /// <summary>
        /// 称重本的方向
        /// </summary>
        public CommingDirection FromDirection { get; set; }

        /// <summary>
        /// 该车牌的限重参数的值
        /// 当给行为授权时，需要对比该值和授权值进行对比
        /// </summary>
        public float MaxWeight { get; set; }

        /// <summary>
        /// 请求超重检测体的单号（体检类型为：2）
        /// </summary>
        public string CheckOverloadSerialNo { get; set; }

        /// <summary>
        /// 预存档添加的车辆皮重
        /// </summary>
        public float PreTareWeight { get; set; }

        /// <summary>
        /// 体检的体毒
        /// </summary>
        public string TmId { get; set; }

        /// <summary>
        /// CarType and VehicleColor are free text as returned by recognition, with no fixed set of
        /// values here.
        /// </summary>
        public string CarType { get; set; }

        public string VehicleColor { get; set; }

        /// <summary>
        /// 收/还货物ID
        /// </summary>
        public string CarModelId { get; set; }

        /// <summary>
        /// 本次过磅的收/还货信息
        /// </summary>
        public string CarModel { get; set; }

        /// <summary>
        /// 运政委不上传积分的车辆
        /// </summary>
        public bool IsNotPointsPayment { get; set; }

        /// <summary>
        /// 是否是淘易卡
        /// </summary>
        public bool IsBrivenex { get; set; }
        /// <summary>
        /// 当前皮重
        /// </summary>
        public float CurrentTareWeight { get; set; }
        /// <summary>
        /// 当前毛重
        /// </summary>
        public float CurrentGrossWeight { get; set; }
        /// <summary>
        /// 车辆的称重方向【主要给呼和浩特项目农区、牧区使用】
        /// </summary>
        public string Direction { get; set; }

        /// <summary>
        /// 图片列表
        /// </summary>
        public Dictionary<string, byte[]> Images { get; set; } = new Dictionary<string, byte[]>();

        /// <summary>
        /// 逃逸: the car left the weighbridge before its weighing was saved
        /// </summary>
        public bool IsTaoyi { get; set; }

        /// <summary>
        /// How the car weighs on its net port (entry or exit), as the port's InOut gives it
        /// </summary>
        public InOutDirection WeighType { get; set; }

    }

    /// <summary>
    /// CardModel carries the identity fields read from a card; dates stay as strings exactly as
    /// read, so compare or parse them with care.
    /// </summary>
    public class CardModel
    {
        /// <summary>
        /// 磁卡ID，是磁卡物理ID
        /// </summary>
        public string CardId { get; set; }

        /// <summary>
        /// 磁卡号，除了会员卡，其他为空
        /// </summary>
        public string CardNo { get; set; }

        /// <summary>
        /// 磁卡上的姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 磁卡上的性别
        /// </summary>
        public string Sex { get; set; }

        /// <summary>
        /// 磁卡上的民族
        /// </summary>
        public string Nation { get; set; }

        /// <summary>
        /// 磁卡上的出生日期
        /// </summary>
        public string BirthDate { get; set; }

        /// <summary>
        /// 磁卡上的地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 磁卡上的签发机关
        /// </summary>
        public string Issue { get; set; }

        /// <summary>
        /// 磁卡上的失效日期
        /// </summary>
        public string ExpiryDate { get; set; }

    }
}
