/*
 * Holds one boolean per output point, Y0 to Y7, eight in all, with no behaviour.
 */
namespace Weighing.Entity.Models
{
    public class DeviceDeltaPlcOut
    {
        public bool Y0 { get; set; }
        public bool Y1 { get; set; }
        public bool Y2 { get; set; }
        public bool Y3 { get; set; }
        public bool Y4 { get; set; }
        public bool Y5 { get; set; }
        public bool Y6 { get; set; }
        public bool Y7 { get; set; }
    }
}
