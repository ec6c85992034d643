/*
 * Holds one event message for upload: the data type, the receive, send and event times, the source
 * IP address and port, the channel number, the event type and description, and a list of vehicle
 * recognition results.
 */
using System.Collections.Generic;

namespace Weighing.Overload
{
    public class UpLoadHikVisionDataModel
    {
        private string _dataType;
        /// <summary>
        /// The three time values are strings, so their format is whatever the caller writes.
        /// </summary>
        private string _recvTime;
        private string _sendTime;
        private string _dateTime;
        private string _ipAddress;
        /// <summary>
        /// The port is a string, while the channel is an int that reads as 0 until set.
        /// </summary>
        private string _portNo;
        private int _channelID;
        private string _eventType;
        private string _eventDescription;
        /// <summary>
        /// The list starts as null, so a caller must assign one before adding results.
        /// </summary>
        private List<VehicleRcogResult> _vehicleRcogResult;
        public string dataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }
        public string recvTime
        {
            get { return _recvTime; }
            set { _recvTime = value; }
        }
        public string sendTime
        {
            get { return _sendTime; }
            set { _sendTime = value; }
        }
        public string dateTime
        {
            get { return _dateTime; }
            set { _dateTime = value; }
        }
        public string ipAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }
        public string portNo
        {
            get { return _portNo; }
            set { _portNo = value; }
        }
        public int channelID
        {
            get { return _channelID; }
            set { _channelID = value; }
        }
        public string eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }
        public string eventDescription
        {
            get { return _eventDescription; }
            set { _eventDescription = value; }
        }
        public List<VehicleRcogResult> vehicleRcogResult
        {
            get { return _vehicleRcogResult; }
            set { _vehicleRcogResult = value; }
        }
    }
}
