namespace Weighing.Entity
{
    /// <summary>
    /// 车辆检测
    /// </summary>
    public class VehicleInfo
    {
        /// <summary>
        /// 车辆类别 <para/>
        /// Motor：机动车 <para/>
        /// NonMotor：非机动车 <para/>
        /// Driver：驾驶员 <para/>
        /// Passenger：乘客 <para/>
        /// Pedestrian：行人 <para/>
        /// Note: 每个探测到的目标, 只可能是Carlike、Driver、Passenger、Pedestrian、Bike中的一种。示例：“Motor”
        /// </summary>
        public string vehicleType { get; set; }

        /// <summary>
        /// 车辆类别（称重分类）<para/>
        /// 1：单框 <para/>
        /// 2：二轴车 <para/>
        /// 3：小货车 <para/>
        /// 4：三轴车 <para/>
        /// 5：四轴车 <para/>
        /// 6：五轴车  <para/>
        /// 7：六轴车  <para/>
        /// 8：七轴及以上车 <para/>
        /// 9：不满二轴 <para/>
        /// </summary>
        public int vehicleTypeByWeight { get; set; }

        /// <summary>
        /// 车辆颜色 <para/>
        /// Red：红色 <para/>
        /// Orange：橙色 <para/>
        /// Yellow：黄色 <para/>
        /// Green：绿色 <para/>
        /// Cyan：青色 <para/>
        /// Blue：蓝色 <para/>
        /// Purple：紫色 <para/>
        /// Pink：粉色 <para/>
        /// White：白色 <para/>
        /// Black：黑色 <para/>
        /// Silver：银色 <para/>
        /// Gray：灰色 <para/>
        /// </summary>
        public string color { get; set; }

        /// <summary>
        /// 车辆品牌
        /// </summary>
        public string vehicleLogoRecog { get; set; }

        /// <summary>
        /// 车辆子品牌
        /// </summary>
        public string vehileSubLogoRecog { get; set; }

        /// <summary>
        /// 车辆速度
        /// </summary>
        public int speed { get; set; }

        /// <summary>
        /// 车辆长度
        /// </summary>
        public int length { get; set; }

        /// <summary>
        /// 车辆高度
        /// </summary>
        public int height { get; set; }
    }
}
