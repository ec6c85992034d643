namespace Weighing.Entity
{
    /// <summary>
    /// A vehicle plan read as JSON from a QR code (WeighingMainForm.7.cs): the plan id, the car,
    /// the parties, the goods, the plan's expiry time and the memo fields that fill the form's
    /// Extend boxes (memo10 carries the time the plan was sent).
    /// </summary>
    public class T_WeightInformation
    {
        public string id { get; set; }
        public string carNumber { get; set; }
        public string consigner { get; set; }
        public string consignee { get; set; }
        public string variety { get; set; }
        public string specification { get; set; }
        public string expireTime { get; set; }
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
    }
}
