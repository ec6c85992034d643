/*
 * Holds string settings, each paired with an Option key spelled the same as its property: four
 * last-time markers for supplier, material, task and order, a server address, a station code and a
 * station id. Unlike BelnoToModel, none of these has a default, so every field starts as null.
 */
namespace Weighing.Entity
{
    public class ZensaTraModel : SettingModel
    {
        /// <summary>
        /// These last-time values are plain text with no format enforced here, so any code that
        /// compares them to times must parse them, and must also handle null when a value was never
        /// set.
        /// </summary>
        private string zd_Supplier_LastTime;
        [Option("ZD_Supplier_LastTime")]
        public string ZD_Supplier_LastTime { get => zd_Supplier_LastTime; set => zd_Supplier_LastTime = value; }

        private string zd_Material_LastTime;
        [Option("ZD_Material_LastTime")]
        public string ZD_Material_LastTime { get => zd_Material_LastTime; set => zd_Material_LastTime = value; }

        /// <summary>
        /// 任务推送历史时间
        /// </summary>
        private string zd_Task_LastTime;
        [Option("ZD_Task_LastTime")]
        public string ZD_Task_LastTime { get => zd_Task_LastTime; set => zd_Task_LastTime = value; }

        /// <summary>
        /// 订单推送历史时间
        /// </summary>
        private string zd_Order_LastTime;
        [Option("ZD_Order_LastTime")]
        public string ZD_Order_LastTime { get => zd_Order_LastTime; set => zd_Order_LastTime = value; }

        /// <summary>
        /// 服务地址
        /// </summary>
        private string zd_SERVERURL;
        [Option("ZD_SERVERURL")]
        public string ZD_SERVERURL { get => zd_SERVERURL; set => zd_SERVERURL = value; }

        /// <summary>
        /// 地磅编码
        /// </summary>
        private string zd_StationCode;
        [Option("ZD_StationCode")]
        public string ZD_StationCode { get => zd_StationCode; set => zd_StationCode = value; }

        /// <summary>
        /// 站点编号
        /// </summary>
        private string dordadorStationId;
        [Option("DordadorStationId")]
        public string DordadorStationId { get => dordadorStationId; set => dordadorStationId = value; }
    }
}
