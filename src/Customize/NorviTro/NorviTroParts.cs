using System.Linq;
using Weighing;
using Weighing.BLL;

namespace Customize.NorviTro
{
    /// <summary>
    /// weight_information.loadingStatus, the loading-notice state (0 not uploaded, 4 uploaded, 9
    /// failed, as the column's description says).
    /// </summary>
    public enum LoadingStatus
    {
        /// <summary>
        /// 未通知出厂 (0, not uploaded yet)
        /// </summary>
        NotNotifyOut
    }

    public static class NorviTroExt
    {
        /// <summary>
        /// Takes a picture with every enabled network camera, named by the weighing's serial number
        /// (CameraController.CapturePicture, quality 2 as the main program takes them).
        /// </summary>
        public static void GetPicture(this IMain main, string plate, string serialNumber)
        {
            foreach (var port in NetPortBLL.Instance.GetList().Where(p => p.Enble))
            {
                CameraController.GetInstance().CapturePicture(port, serialNumber, 2);
            }
        }
    }
}
