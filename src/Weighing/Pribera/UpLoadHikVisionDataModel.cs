/*
 * Holds one vehicle-recognition message: when it was received, sent and timed, the source address,
 * port and channel, the event type and description, and a list of recognition results, all as
 * plain get/set properties.
 */
namespace Weighing.Pribera
{
    public class UpLoadHikVisionDataModel
    {
        /// <summary>
        /// Nothing is set here, so every string starts as null and channelID starts as 0.
        /// </summary>
        public UpLoadHikVisionDataModel()
        {

        }

        private string _dataType;

        public string dataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }

        private string _recvTime;

        public string recvTime
        {
            get { return _recvTime; }
            set { _recvTime = value; }
        }

        private string _sendTime;

        public string sendTime
        {
            get { return _sendTime; }
            set { _sendTime = value; }
        }

        private string _dateTime;

        public string dateTime
        {
            get { return _dateTime; }
            set { _dateTime = value; }
        }

        private string _ipAddress;

        public string ipAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        private string _portNo;

        public string portNo
        {
            get { return _portNo; }
            set { _portNo = value; }
        }

        private int _channelID;

        public int channelID
        {
            get { return _channelID; }
            set { _channelID = value; }
        }

        private string _eventType;

        public string eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }

        private string _eventDescription;

        public string eventDescription
        {
            get { return _eventDescription; }
            set { _eventDescription = value; }
        }

        /// <summary>
        /// No list is created by the constructor, so this stays null until assigned and readers
        /// must allow for that.
        /// </summary>
        private System.Collections.Generic.List<VehicleRcogResult> _vehicleRcogResult;

        public System.Collections.Generic.List<VehicleRcogResult> vehicleRcogResult
        {
            get { return _vehicleRcogResult; }
            set { _vehicleRcogResult = value; }
        }

    }
}
