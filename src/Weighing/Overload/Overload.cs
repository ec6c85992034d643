using System.Collections.Generic;

namespace Weighing.Overload
{
    /// <summary>
    /// 车辆车牌号
    /// </summary>
    public class Vehicle
    {
        /// <summary>
        /// 车牌号
        /// </summary>
        private VehicleInfo plateNo_Value;
        /// <summary>
        /// 车牌类
        /// </summary>
        private VehicleInfo plateType_Value;
        /// <summary>
        /// 车牌颜色
        /// </summary>
        private VehicleInfo plateColor_Value;
        /// <summary>
        /// 车辆类型
        /// </summary>
        private VehicleInfo vehicleType_Value;

        /// <summary>
        /// 车牌号
        /// </summary>
        public VehicleInfo plateNo
        {
            get { return this.plateNo_Value; }
            set { this.plateNo_Value = value; }
        }
        /// <summary>
        /// 车牌类型
        /// </summary>
        public VehicleInfo plateType
        {
            get { return this.plateType_Value; }
            set { this.plateType_Value = value; }
        }
        /// <summary>
        /// 车牌颜色
        /// </summary>
        public VehicleInfo plateColor
        {
            get { return this.plateColor_Value; }
            set { this.plateColor_Value = value; }
        }
        /// <summary>
        /// 车辆类型
        /// </summary>
        public VehicleInfo vehicleType
        {
            get { return this.vehicleType_Value; }
            set { this.vehicleType_Value = value; }
        }
    }

    /// <summary>
    /// One recognised field from plate recognition: the text value together with how confident the
    /// recogniser was in it.
    /// </summary>
    public class VehicleInfo
    {

        private string value_Value;
        /// <summary>
        /// Defaults to 100, so a recognised value whose confidence is never assigned reads as fully
        /// certain rather than 0.
        /// </summary>
        private double confidence_Value = 100;

        public VehicleInfo() { }

        /// <summary>
        /// 车牌值
        /// </summary>
        public string value
        {
            get { return this.value_Value; }
            set { this.value_Value = value; }
        }
        /// <summary>
        /// 车牌号置信度
        /// </summary>
        public double confidence
        {
            get { return this.confidence_Value; }
            set { this.confidence_Value = value; }
        }
    }
    /// <summary>
    /// 车辆称重针对手持识别上传的字段而封装的对象模型
    /// </summary>
    public class VehicleRcogResult
    {
        /// <summary>
        /// Left null unless assigned; callers must set it before reading, since no constructor here
        /// fills it in.
        /// </summary>
        private string targetPicUrl_Value;
        /// <summary>
        /// 目标总属性
        /// </summary>
        private Dictionary<string, object> targetAttrs_Value;

        /// <summary>
        /// Null until assigned, so code iterating the targets must check for null as well as for an
        /// empty list.
        /// </summary>
        private List<Target> target_Value;
        /// <summary>
        /// 车辆称重信息
        /// </summary>
        private VehicleWeight vehicleWeight_Value;
        /// <summary>
        /// 图片地址
        /// </summary>
        public string targetPicUrl
        {
            get { return this.targetPicUrl_Value; }
            set { this.targetPicUrl_Value = value; }
        }
        /// <summary>
        /// 目标总属性
        /// </summary>
        public Dictionary<string, object> targetAttrs
        {
            get { return this.targetAttrs_Value; }
            set { this.targetAttrs_Value = value; }
        }
        /// <summary>
        /// 目标属性
        /// </summary>
        public List<Target> target
        {
            get { return this.target_Value; }
            set { this.target_Value = value; }
        }
        /// <summary>
        /// 车辆称重信息
        /// </summary>
        public VehicleWeight vehicleWeight
        {
            get { return this.vehicleWeight_Value; }
            set { this.vehicleWeight_Value = value; }
        }
    }
    /// <summary>
    /// 车辆称重模块对象
    /// </summary>
    public class VehicleWeight
    {
        /// <summary>
        /// 是否超载
        /// </summary>
        private string isOverWeight_Value;
        /// <summary>
        /// 轴数
        /// </summary>
        private int axleNum_Value;

        /// <summary>
        /// 超重量
        /// </summary>
        private double overWeight_Value;
        /// <summary>
        /// 重量
        /// </summary>
        private double weight_Value;
        /// <summary>
        /// 限重
        /// </summary>
        private double limitWeight_Value;
        /// <summary>
        /// 轴组轴距
        /// </summary>
        private double axleLen_Value;

        /// <summary>
        /// All numeric fields start at zero, so an unset weight or limit is indistinguishable from
        /// a real zero reading.
        /// </summary>
        public VehicleWeight()
        {

        }

        /// <summary>
        /// 是否超载
        /// </summary>
        public string isOverWeight { get { return this.isOverWeight_Value; } set { this.isOverWeight_Value = value; } }
        /// <summary>
        /// 轴数
        /// </summary>
        public int axleNum { get { return this.axleNum_Value; } set { this.axleNum_Value = value; } }
        /// <summary>
        /// 超重量
        /// </summary>
        public double overWeight { get { return this.overWeight_Value; } set { this.overWeight_Value = value; } }
        /// <summary>
        /// 重量
        /// </summary>
        public double weight { get { return this.weight_Value; } set { this.weight_Value = value; } }
        /// <summary>
        /// 限重
        /// </summary>
        public double limitWeight { get { return this.limitWeight_Value; } set { this.limitWeight_Value = value; } }

        /// <summary>
        /// 轴组总轴距
        /// </summary>
        public double axleLen { get { return this.axleLen_Value; } set { this.axleLen_Value = value; } }
    }
}
