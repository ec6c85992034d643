namespace SydaDor.Entity
{
    /// <summary>
    /// Appointment data as exchanged by name; these lowercase property names are the field names,
    /// so renaming one changes the shape.
    /// </summary>
    public class AppointmentModel
    {
        /// <summary>
        /// 预约时间
        /// </summary>
        public string appointmentTime { get; set; }

        /// <summary>
        /// 业务单号
        /// </summary>
        public string businessNo { get; set; }

        /// <summary>
        /// 油品名称
        /// </summary>
        public string oils { get; set; }

        /// <summary>
        /// 收货人
        /// </summary>
        public string driver { get; set; }

        /// <summary>
        /// 牵引车车牌号
        /// </summary>
        public string tractorCarNumber { get; set; }

        /// <summary>
        /// 挂车车牌号
        /// </summary>
        public string trailerCarNumber { get; set; }

        /// <summary>
        /// 油罐号
        /// </summary>
        public string tankNo { get; set; }

        /// <summary>
        /// 预约重量
        /// </summary>
        public string appointmentWeight { get; set; }

        /// <summary>
        /// 吊装位置
        /// </summary>
        public string cranePosition { get; set; }

        /// <summary>
        /// 装卸类型
        /// </summary>
        public int loadingType { get; set; }

        /// <summary>
        /// 预约卡号
        /// </summary>
        public string cardNo { get; set; }
    }
}
