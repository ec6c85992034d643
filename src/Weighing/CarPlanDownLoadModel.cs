/*
 * Response envelopes that pair a numeric code and a message with a data payload: a car plan list,
 * or a set of plan images.
 */
namespace Weighing
{
    /// <summary>
    /// 返回计划列表
    /// </summary>
    public class CarPlanDownLoad : IDordadorResponse
    {
        private int _code;
        public int code
        {
            get { return _code; }
            set { _code = value; }
        }

        private CarPlanList _data;

        public CarPlanList data
        {
            get { return _data; }
            set { _data = value; }
        }

        private string _msg;
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
    }

    /// <summary>
    /// 返回计划图片对象
    /// </summary>
    public class CarPlanImage
    {
        private int _code;
        public int code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Same code, data and msg shape as CarPlanDownLoad, but the payload is a CarImgList, and
        /// this class does not implement IDordadorResponse.
        /// </summary>
        private CarImgList _data;

        public CarImgList data
        {
            get { return _data; }
            set { _data = value; }
        }

        private string _msg;
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
    }
}
