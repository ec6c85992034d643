using Weighing.Entity;

namespace Weighing
{
    /// <summary>
    /// The preset-queue settings and picture store that DownloadData.cs (the cloud plan version)
    /// uses. The setting keys are hidden strings of the original code.
    /// </summary>
    public static class NEWCONTROLCLASS
    {
        /// <summary>起始 RFID: a downloaded plan with this RFID ends the upload pass.</summary>
        public static string GetPresetRFIDKey()
        {
            return ConfigHelper.GetAppConfig(Weighing.Comm.Extensions.JoinStr());
        }

        /// <summary>所属单位 id sent with each plan.</summary>
        public static string GetOwnerId()
        {
            return ConfigHelper.GetAppConfig(Weighing.Comm.Extensions.JoinStr());
        }

        /// <summary>
        /// Takes a plan picture (a path or an address) into the plan's picture list; nothing in
        /// the picture gives it an id, so it goes in with PicId 0 (always appended).
        /// </summary>
        public static PresetInfoPic SavePic(string picture)
        {
            return new PresetInfoPic { PicId = 0, PicPath = picture };
        }
    }
}
