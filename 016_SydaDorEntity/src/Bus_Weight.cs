using FreeSql.DataAnnotations;

namespace SydaDor.Entity
{
    /// <summary>
    /// Maps to the Bus_Weight table with every column taken from weight_information.
    /// </summary>
    [FreeSql.DataAnnotations.Table(Name = "Bus_Weight")]
    public class Bus_Weight: weight_information
    {

    }
}
