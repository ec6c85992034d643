/*
 * Plain holder for one message to a screen, with vehicle, fee and payment details plus a message
 * id and send time; it has no behaviour.
 */
namespace Weighing.Entity
{
    public class LedScreen 
    { 
        public LedScreen() { }
        public string sn { get; set; }
        public int act { get; set; } 
        public string carNo { get; set; }
        public string carColor { get; set; }
        public string time { get; set; }
        public int fee { get; set; } 
        public string payUrl { get; set; }
        public string messageId { get; set; }
        /// <summary>
        /// sentTime is a long while time is a string, and neither is parsed or checked here.
        /// </summary>
        public long sentTime { get; set; } 
    } 
}
