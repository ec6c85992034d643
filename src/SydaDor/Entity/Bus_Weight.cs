using FreeSql.DataAnnotations;

namespace SydaDor.Entity
{
    /// <summary>
    /// Maps to the Bus_Weight table with every column taken from weight_information.
    /// </summary>
    [FreeSql.DataAnnotations.Table(Name = "Bus_Weight")]
    public class Bus_Weight: weight_information
    {
        /// <summary>
        /// "true" once a device on the network ports answered while the kiosk saved this weighing
        /// (First_Step3); not a column.
        /// </summary>
        [Column(IsIgnore = true)]
        public string isdone { get; set; }
    }
}
