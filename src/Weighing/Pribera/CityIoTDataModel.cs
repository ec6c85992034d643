namespace Weighing.Pribera
{
    /// <summary>
    /// One message of the city IoT platform (UpLoadCityIoTData): the entry and exit records, the
    /// photo that follows them and the heartbeat. Sent as its property values joined in this order.
    /// </summary>
    public class CityIoTDataModel
    {
        public string messageType { get; set; }
        public string transId1 { get; set; }
        public string transId2 { get; set; }
        public string deviceId { get; set; }
        public string applyId { get; set; }
        public string materialId { get; set; }
        public string materialName { get; set; }
        public string deliveryId { get; set; }
        public string deliveryCarinfo { get; set; }
        public string deliveryDriver { get; set; }
        public string receiverId { get; set; }
        public string receiverName { get; set; }
        public string transStatus { get; set; }
        public string entryTimestamp { get; set; }
        public string entryWeight { get; set; }
        public string orgCode { get; set; }
        public string entryPhoto { get; set; }
        public string memo1 { get; set; }
        public string memo2 { get; set; }
        public string exitTimestamp { get; set; }
        public string exitWeight { get; set; }
        public string exitTareWeight { get; set; }
        public string exitPhoto { get; set; }
        public string memo3 { get; set; }
        public string rejectFlag { get; set; }
        public string transId { get; set; }
        public int filesize { get; set; }
        public string imageId { get; set; }
        public string filename { get; set; }
        public string stationCode { get; set; }
        public string odorgCode { get; set; }
        public string filetype { get; set; }
        public string filedate { get; set; }
        public string stationPass { get; set; }
        public string stationStatus { get; set; }
        public string stationVersion { get; set; }
    }
}
