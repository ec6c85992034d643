/*
 * Picture record holding a photo, its name, ticket serial, station ID and completion flag.
 */
namespace Customize.renmerix
{
    public class BhwPictureData
    {
        public bool completed { get; set; }
        public string photo { get; set; }
        public string photoName { get; set; }
        public string ticketSn { get; set; }
        public string stationId { get; set; }
    }
}
