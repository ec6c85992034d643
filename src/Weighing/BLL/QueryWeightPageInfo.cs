using Weighing.Comm;

namespace Weighing.BLL
{
    /// <summary>
    /// 称重数据分页查询参数（mq 接口的 JSON 请求体）
    /// </summary>
    public class QueryWeightPageInfo
    {
        public Pagination pagination { get; set; }

        public string stationId { get; set; }

        public string startTime { get; set; }

        public string endTime { get; set; }

        public string sord { get; set; }
    }
}
