/*
 * Plain data holder for a device status snapshot: a site name, single integer status codes,
 * integer arrays of codes, a machine id and two double usage figures, with no logic, validation or
 * required order of setters.
 */
namespace Customize.QuavaVan
{
    /// <summary>
    /// Nothing sets defaults, so the int properties read 0 and every array property reads null
    /// until assigned; arrays are stored by reference, so edits through a caller's copy show here.
    /// </summary>
    public class DeviceStatus
    {
        /// <summary>
        /// 地磅名
        /// </summary>
        public string sSiteName
        {
            get;set;
        }
        /// <summary>
        /// 衡器状态
        /// </summary>
        public int nWeighStatus
        {
            get; set;
        }
        /// <summary>
        /// 探测器状态
        /// </summary>
        public int nDetectorStatus
        {
            get; set;
        }
        /// <summary>
        /// 空压机状态
        /// </summary>
        public int nPowerStatus
        {
            get; set;
        }
        /// <summary>
        /// 前相机状态
        /// </summary>
        public int[] nFrontStatus
        {
            get; set;
        }
        /// <summary>
        /// Array properties have no fixed length; readers must check for null and length before
        /// indexing, since nBackStatus[0] throws on an empty array.
        /// </summary>
        public int[] nBackStatus
        {
            get; set;
        }
        public int[] nLeftSideStatus
        {
            get; set;
        }
        public int[] nRightSideStatus
        {
            get; set;
        }
        public int[] nPanoStatus
        {
            get; set;
        }
        public int[] nBallStatus
        {
            get; set;
        }
        public int[] nLEDStatus
        {
            get; set;
        }
        public int[] nTyreStatus
        {
            get; set;
        }
        public int[] nGratStatus
        {
            get; set;
        }
        public int[] nWidthStatus
        {
            get; set;
        }
        public int[] nLengthStatus
        {
            get; set;
        }
        public int nMachineid
        {
            get; set;
        } 

        public int[] nChinfo
        {
            get; set;
        }
        public int[] nChaxlecnt
        {
            get; set;
        }
        /// <summary>
        /// Both usage rates are doubles, and no range is enforced here.
        /// </summary>
        public double nCpuUseRate
        {
            get; set;
        }
        public double nMemUseRate
        {
            get; set;
        }
    }
}
