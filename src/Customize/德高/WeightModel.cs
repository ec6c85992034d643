/*
 * Carries two weighings, each a weight paired with a time kept as a string; the properties only
 * pass values to and from their fields.
 */
namespace Customize.德高
{
    /// <summary>
    /// 称重过程中的数据
    /// </summary>
    public class WeightModel
    {
        /// <summary>
        /// The weights are nullable, so an unset weight stays null rather than reading as 0, and
        /// the times start null as well.
        /// </summary>
        private decimal? _firstWeight;
        private string _firstTime;
        private decimal? _secondWeight;
        private string _secondTime;

        /// <summary>
        /// 首次重量
        /// </summary>
        public decimal? FirstWeight
        {
            get { return _firstWeight; }
            set { _firstWeight = value; }
        }

        /// <summary>
        /// 首次重量时间
        /// </summary>
        public string FirstTime
        {
            get { return _firstTime; }
            set { _firstTime = value; }
        }

        /// <summary>
        /// 第二次重量
        /// </summary>
        public decimal? SecondWeight
        {
            get { return _secondWeight; }
            set { _secondWeight = value; }
        }

        /// <summary>
        /// 第二次称重时间
        /// </summary>
        public string SecondTime
        {
            get { return _secondTime; }
            set { _secondTime = value; }
        }
    }
}
