using System.Windows.Forms;
using Weighing.BLL;
using Weighing.Entity;
using WeighingComm;
using System.Runtime.Caching;

namespace Weighing
{
    /// <summary>
    /// Dog验证辅助类
    /// The dongle (加密狗) checks of the WeighingMainForm version. The dongle is a USB device read
    /// through its vendor library, which is not here, so no dongle is ever found: each check
    /// reports that there is no valid dongle (no dongle information, not valid). Only the
    /// members that LoginForm and WeighingMainForm call are written.
    /// </summary>
    public class DogCheckedHelper
    {
        /// <summary>
        /// The dongle check of the login window: reads the dongle's information. No dongle is
        /// found here, so there is none (null).
        /// </summary>
        public static DogInfo LoginLoadCheckDogInfo(string title, string message)
        {
            LogHelper.Trace(title + message);
            return null;
        }

        /// <summary>
        /// The dongle check on entering the weighing window: the edition the dongle holds. No
        /// dongle is found here, so the edition is made from no dongle information (DogVer with
        /// null, which sets no edition).
        /// </summary>
        public static DogVer MainLoadCheckDogInfo(string message)
        {
            LogHelper.Trace(message);
            return new DogVer(null);
        }

        /// <summary>
        /// Whether a valid dongle is present. No dongle is found here: never valid.
        /// </summary>
        public static bool CheckDogIsValid(string title, string message)
        {
            LogHelper.Trace(title + message);
            return false;
        }
    }
}
