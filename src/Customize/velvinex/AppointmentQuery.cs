/*
 * Holds paging values and a start-time filter for an appointment query. The properties only pass
 * values through to their backing fields, with no range checks.
 */
using Weighing.Comm;
using Weighing.Entity;

namespace Customize.velvinex
{
    public class AppointmentQuery
    {
        private string _visitStartTimeBegin;

        /// <summary>
        /// Defaults to page 1 when not set.
        /// </summary>
        private int _pageNo = 1;

        /// <summary>
        /// Defaults to 1000 rows, and nothing here caps a larger value.
        /// </summary>
        private int _pageSize = 1000;

        public AppointmentQuery()
        {

        }

        /// <summary>
        /// 访客预计到访时间起始(2020-05-24 08:30:00)
        /// </summary>
        public string visitStartTimeBegin
        {
            get => _visitStartTimeBegin;
            set => _visitStartTimeBegin = value;
        }

        /// <summary>
        /// 第几页，默认为1
        /// </summary>
        public int pageNo
        {
            get => _pageNo;
            set => _pageNo = value;
        }

        /// <summary>
        /// 每页大小 默认是1000，最大是1000
        /// </summary>
        public int pageSize
        {
            get => _pageSize;
            set => _pageSize = value;
        }
    }
}
