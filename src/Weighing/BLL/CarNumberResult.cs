/*
 * Response envelope pairing a status code and message with a CarNumberListModel payload.
 */
namespace Weighing.BLL
{
    public class CarNumberResult
    {
        public int code { get; set; }
        public CarNumberListModel data { get; set; }
        public string msg { get; set; }
    }
}
