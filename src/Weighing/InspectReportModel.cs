/*
 * Holds a response made of a numeric code and a list of InspectReportResult items, each carrying
 * string identifiers and an int status, all exposed as plain properties without checks. The using
 * directive supplies List<T> for the data property.
 */
using System.Collections.Generic;

namespace Weighing
{
    public class InspectReportModel
    {
        /// <summary>
        /// 201-下载成功;202-查询无数据;400-请求参数错误
        /// </summary>
        private int _code;

        /// <summary>
        /// Any int is stored; code is not matched against the values listed above, and nothing here
        /// links it to whether data holds items.
        /// </summary>
        public int code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// _data starts null rather than as an empty list, so callers must check for null before
        /// iterating.
        /// </summary>
        private List<InspectReportResult> _data;

        public List<InspectReportResult> data
        {
            get { return _data; }
            set { _data = value; }
        }
    }

    public class InspectReportResult
    {
        /// <summary>
        /// 车牌号
        /// </summary>
        private string _carNumber;

        public string carNumber
        {
            get { return _carNumber; }
            set { _carNumber = value; }
        }
        /// <summary>
        /// 主键id
        /// </summary>
        private string _id;

        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 检测单号
        /// </summary>
        private string _serialNumber;

        public string serialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }
        /// <summary>
        /// 检测站点编码
        /// </summary>
        private string _stationId;

        public string stationId
        {
            get { return _stationId; }
            set { _stationId = value; }
        }
        /// <summary>
        /// 状态码0未处理1处理完成-1处理失败
        /// </summary>
        private int _status;

        /// <summary>
        /// status accepts any int; values outside those listed above are stored without error.
        /// </summary>
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

    }
}
