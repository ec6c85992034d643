/*
 * Data holder for one weighing record's check status and its loading status text, user and time,
 * identified by id and serial number.
 */
namespace Weighing.BLL
{
    public class CloudWeighInfo
    {
        public string id { get; set; }

        public string stationId { get; set; }

        public string serialNumber { get; set; }

        public int checkStatus { get; set; }
        
        public string loadingStatus { get; set; }
        
        public string loadingStatusUser { get; set; }
        
        public string loadingStatusTime { get; set; }
        
    }
}
