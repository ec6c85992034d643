/*
 * Holds one boolean per input point, named X0 to X7 then X10 to X13. The numbering skips X8 and
 * X9, so there are twelve properties.
 */
namespace Weighing.Entity.Models
{
    public class DeviceDeltaPlcIn
    {
        public bool X0 { get; set; }
        public bool X1 { get; set; }
        public bool X2 { get; set; }
        public bool X3 { get; set; }
        public bool X4 { get; set; }
        public bool X5 { get; set; }
        public bool X6 { get; set; }
        public bool X7 { get; set; }
        public bool X10 { get; set; }
        public bool X11 { get; set; }
        public bool X12 { get; set; }
        public bool X13 { get; set; }
    }
}
