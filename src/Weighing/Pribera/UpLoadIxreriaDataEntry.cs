/*
 * Extends the base VehicleData record with extra vehicle fields: a credibility flag, driving
 * direction, a direct-pass flag, a pass code, and height, length and width.
 */
using NLog;

namespace Weighing.Pribera
{
    public class UpLoadIxreriaDataEntry : UpLoadRalvolinDataModel.VehicleData
    {
        #region 重写属性

        /// <summary>
        /// 数据是否可信
        /// </summary>
        private string _dataIsCredible = null;

        /// <summary>
        /// Stays null until set, which separates "not provided" from an empty string.
        /// </summary>
        public string dataIsCredible
        {
            get { return _dataIsCredible; }
            set { _dataIsCredible = value; }
        }

        /// <summary>
        /// 行车方向
        /// </summary>
        private int _drivingDirection;

        /// <summary>
        /// Defaults to 0 when never assigned. The code gives no meaning to particular values.
        /// </summary>
        public int drivingDirection
        {
            get { return _drivingDirection; }
            set { _drivingDirection = value; }
        }

        /// <summary>
        /// 是否直通
        /// </summary>
        private string _isDirect = null;

        /// <summary>
        /// Holds a string flag that stays null when unset, like dataIsCredible.
        /// </summary>
        public string isDirect
        {
            get { return _isDirect; }
            set { _isDirect = value; }
        }

        /// <summary>
        /// 通行代号
        /// </summary>
        private int _passCode;

        public int passCode
        {
            get { return _passCode; }
            set { _passCode = value; }
        }

        /// <summary>
        /// 车辆高度
        /// </summary>
        private double _vehicleHeight = 0;

        /// <summary>
        /// Height, length and width all default to 0, so an unmeasured vehicle cannot be told apart
        /// from a zero reading.
        /// </summary>
        public double vehicleHeight
        {
            get { return _vehicleHeight; }
            set { _vehicleHeight = value; }
        }

        /// <summary>
        /// 车辆长度
        /// </summary>
        private double _vehicleLong = 0;

        public double vehicleLong
        {
            get { return _vehicleLong; }
            set { _vehicleLong = value; }
        }

        /// <summary>
        /// 车辆宽度
        /// </summary>
        private double _vehicleWidth = 0;

        public double vehicleWidth
        {
            get { return _vehicleWidth; }
            set { _vehicleWidth = value; }
        }


        #endregion
    }
}
