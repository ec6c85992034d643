/*
 * Setting model adding one string tagged with option name ZenveTix_Url.
 */
namespace Weighing.Entity
{
    public class ZenveTixModel : SettingModel
    {

        [Option("ZenveTix_Url")]
        public string ZenveTix_Url { get; set; }
    }
}
