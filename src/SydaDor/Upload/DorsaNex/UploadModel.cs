/*
 * Persisted setting UploadHour with a default of 24.
 */
using Weighing;
using Weighing.Entity;

namespace SydaDor.Upload.DorsaNex
{
    public class UploadModel : SettingModel
    {
        [Option("UploadHour")]
        public int UploadHour { get; set; } = 24;
    }
}
