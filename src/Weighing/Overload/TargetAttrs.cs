/*
 * Holds the attributes of one vehicle pass as plain properties. These are the pass ID and time, a
 * picture count with picture URLs numbered 2 to 6, the device, camera and crossing codes, the area
 * code, and the lane number, speed and direction. Nothing checks the values or links one to
 * another.
 */
namespace Weighing.Overload
{
    public class TargetAttrs
    {
        private string _passID;
        /// <summary>
        /// The pass time is kept as a string, so no date format is enforced.
        /// </summary>
        private string _passTime;
        /// <summary>
        /// The count is stored apart from the URL properties, and nothing ties it to how many URLs
        /// are set.
        /// </summary>
        private int _vehiclePicNum;
        private string _vehiclePicUrl2;
        private string _vehiclePicUrl3;
        private string _vehiclePicUrl4;
        private string _vehiclePicUrl5;
        private string _vehiclePicUrl6;
        private string _deviceIndexCode;
        private string _cameraIndexCode;
        private string _crossingIndexCode;
        private string _areaCode;
        /// <summary>
        /// Lane number and speed are ints and read as 0 until they are assigned.
        /// </summary>
        private int _laneNo;
        private int _vehicleSpeed;
        /// <summary>
        /// The direction is held as a string, unlike the numeric lane and speed.
        /// </summary>
        private string _directionIndex;

        public string passID
        {
            get { return _passID; }
            set { _passID = value; }
        }
        public string passTime
        {
            get { return _passTime; }
            set { _passTime = value; }
        }
        public int vehiclePicNum
        {
            get { return _vehiclePicNum; }
            set { _vehiclePicNum = value; }
        }
        public string vehiclePicUrl2
        {
            get { return _vehiclePicUrl2; }
            set { _vehiclePicUrl2 = value; }
        }
        public string vehiclePicUrl3
        {
            get { return _vehiclePicUrl3; }
            set { _vehiclePicUrl3 = value; }
        }
        public string vehiclePicUrl4
        {
            get { return _vehiclePicUrl4; }
            set { _vehiclePicUrl4 = value; }
        }
        public string vehiclePicUrl5
        {
            get { return _vehiclePicUrl5; }
            set { _vehiclePicUrl5 = value; }
        }
        public string vehiclePicUrl6
        {
            get { return _vehiclePicUrl6; }
            set { _vehiclePicUrl6 = value; }
        }
        public string deviceIndexCode
        {
            get { return _deviceIndexCode; }
            set { _deviceIndexCode = value; }
        }
        public string cameraIndexCode
        {
            get { return _cameraIndexCode; }
            set { _cameraIndexCode = value; }
        }
        public string crossingIndexCode
        {
            get { return _crossingIndexCode; }
            set { _crossingIndexCode = value; }
        }
        public string areaCode
        {
            get { return _areaCode; }
            set { _areaCode = value; }
        }
        public int laneNo
        {
            get { return _laneNo; }
            set { _laneNo = value; }
        }
        public int vehicleSpeed
        {
            get { return _vehicleSpeed; }
            set { _vehicleSpeed = value; }
        }
        public string directionIndex
        {
            get { return _directionIndex; }
            set { _directionIndex = value; }
        }
    }
}
