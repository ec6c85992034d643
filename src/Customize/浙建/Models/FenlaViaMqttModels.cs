using System;

namespace Customize.浙建.Models
{
    /// <summary>
    /// One weighing record pushed to the platform. Weight and date are strings, so their units and
    /// format are whatever the caller writes, for example a date of yyyyMMdd HHmmss such as
    /// 20250630 154652.
    /// </summary>
    public class FenlaViaMqttModels
    {

        /// <summary>
        /// 项目Id
        /// </summary>
        private string _project_id;

        /// <summary>
        /// 车牌号
        /// </summary>
        private string _truck_no;

        /// <summary>
        /// 进场重量
        /// </summary>
        private string _weight;

        /// <summary>
        /// 验签字符串
        /// </summary>
        private string _authkey;

        /// <summary>
        /// 称重数据采集日期 如：20250630 154652
        /// </summary>
        private string _date;

        /// <summary>
        /// 地磅照片
        /// </summary>
        private string _pic;

        /// <summary>
        /// 地磅编号
        /// </summary>
		private string _equip_no;

        /// <summary>
        /// 系统来源（系统接口编码）
        /// </summary>
		private string _system_source;

        /// <summary>
        /// 记录主键
        /// </summary>
        private Nullable<int> _record_id;

        /// <summary>
        /// 项目Id
        /// </summary>
        public string project_id { get => _project_id; set => _project_id = value; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string truck_no { get => _truck_no; set => _truck_no = value; }

        /// <summary>
        /// 进场重量
        /// </summary>
        public string weight { get => _weight; set => _weight = value; }

        /// <summary>
        /// 验签字符串
        /// </summary>
        public string authkey { get => _authkey; set => _authkey = value; }

        /// <summary>
        /// 称重数据采集日期 如：20250630 154652
        /// </summary>
        public string date { get => _date; set => _date = value; }

        /// <summary>
        /// 地磅照片
        /// </summary>
        public string pic { get => _pic; set => _pic = value; }

        /// <summary>
        /// 地磅编号
        /// </summary>
		public string equip_no { get => _equip_no; set => _equip_no = value; }

        /// <summary>
        /// 系统来源（系统接口编码）
        /// </summary>
		public string system_source { get => _system_source; set => _system_source = value; }

        /// <summary>
        /// 记录主键
        /// </summary>
        public Nullable<int> record_id { get => _record_id; set => _record_id = value; }
    }
}
