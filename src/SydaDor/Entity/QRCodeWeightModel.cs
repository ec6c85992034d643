/*
 * Holds a weighing record entirely as strings, with camelCase property names instead of the
 * PascalCase used by the entity classes.
 */
namespace SydaDor.Entity
{
    public class QRCodeWeightModel
    {
        public string id { get; set; }
        public string carNumber { get; set; }
        public string consigner { get; set; }
        public string consignee { get; set; }
        public string variety { get; set; }
        public string specification { get; set; }
        public string poundType { get; set; }
        /// <summary>
        /// expireTime and status are plain strings rather than DateTime or enum values, so any
        /// parsing or comparison is left to the code that reads them.
        /// </summary>
        public string expireTime { get; set; }
        public string status { get; set; }
        /// <summary>
        /// memo1 through memo18 are eighteen untyped string slots with no meaning or mapping set
        /// here.
        /// </summary>
        public string memo1 { get; set; }
        public string memo2 { get; set; }
        public string memo3 { get; set; }
        public string memo4 { get; set; }
        public string memo5 { get; set; }
        public string memo6 { get; set; }
        public string memo7 { get; set; }
        public string memo8 { get; set; }
        public string memo9 { get; set; }
        public string memo10 { get; set; }
        public string memo11 { get; set; }
        public string memo12 { get; set; }
        public string memo13 { get; set; }
        public string memo14 { get; set; }
        public string memo15 { get; set; }
        public string memo16 { get; set; }
        public string memo17 { get; set; }
        public string memo18 { get; set; }
    }
}
