/*
 * Plain holder for one vehicle capture event, with front and rear plate data, picture strings,
 * event and message ids and a send time; it has no behaviour.
 */
namespace Weighing.Entity
{
    public class Minions 
    { 
        public Minions() { }
        public string eventId { get; set; }
        public string sn { get; set; }
        public string carNo { get; set; }
        /// <summary>
        /// Plate colors are int here, while LedScreen keeps carColor as a string.
        /// </summary>
        public int carColor { get; set; }
        public string model { get; set; }
        public string behindNo { get; set; }
        public int behindColor { get; set; }
        public string time { get; set; }
        public string frontPic { get; set; }
        public string frontPicMin { get; set; }
        public string sidePic { get; set; }
        public string behindPic { get; set; }
        public string messageId { get; set; }
        public long sentTime { get; set; } 
    } 
}
