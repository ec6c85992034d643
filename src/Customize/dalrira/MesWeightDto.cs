/*
 * Carries one weighing result as flat public properties: station, business type, document and line
 * numbers, material and barcode, vehicle, net weight with its unit, timestamps, updating user and
 * free-text memo slots. It contains no logic, so callers set and read every value as is.
 */
namespace Customize.dalrira
{
    public class MesWeightDto
    {
        public string stationId { get; set; }
        public string type { get; set; }
        public string docNumber { get; set; }
        public string docLineNumber { get; set; }
        public string materialCode { get; set; }
        public string barcodeNumber { get; set; }
        public string car_number { get; set; }
        /// <summary>
        /// This is the only numeric field; it defaults to 0 when not assigned, so a zero weight
        /// cannot be told apart from a missing one here.
        /// </summary>
        public decimal net_weight { get; set; }
        public string unit1 { get; set; }
        /// <summary>
        /// The weighing and update times are plain strings, so this type checks and enforces no
        /// date format.
        /// </summary>
        public string first_weighing_time { get; set; }
        public string second_weighing_time { get; set; }
        public string weighing_time { get; set; }
        public string update_user { get; set; }
        public string update_time { get; set; }
        public string remarks { get; set; }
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
        public string memo19 { get; set; }
        public string memo20 { get; set; }
        public string memo21 { get; set; }
    }
}
