/*
 * Holds one detection record as a plain data object. Each public property reads and writes its own
 * private field with no checks, conversions or side effects, so values come out exactly as they
 * were put in, in any order of setting. Text values, including the time fields, the per-axle
 * fields and the Base64-named fields, are strings the class never parses, while counts and
 * measurements are ints. No property is computed from another, so related pairs such as a total
 * and its limit must be kept consistent by the code that fills the object.
 */
namespace Weighing
{
    public class HDWDataModel
    {
        /// <summary>
        /// Each private field backs exactly one public property of the same name minus the leading
        /// underscore; code in other classes can reach the data only through those properties.
        /// </summary>
        private string _sDetectCode;
        private string _sDateTime;
        private string _sSiteCode;
        private string _sPlateName;
        /// <summary>
        /// _nPlateColor is an int, so any number can be stored, including negatives; the class
        /// defines no set of allowed values.
        /// </summary>
        private int _nPlateColor;
        /// <summary>
        /// The image and video file fields are independent of the matching Base64-named fields
        /// further down; setting one never changes or clears the other.
        /// </summary>
        private string _sHeadImage;
        private string _sTailImage;
        private string _sBodyImage;
        private string _sSideImage;
        private string _sTBodyImage;
        private string _sPlateImage;
        private string _sVideoFile;
        /// <summary>
        /// The total and limit fields sit side by side but are never compared here; an instance
        /// with _nTotalWeight 55000 and _nLimitWeight 49000 is accepted as is, and any over-limit
        /// decision is made outside this class.
        /// </summary>
        private int _nTotalAxle;
        private int _nTotalWeight;
        private int _nLimitWeight;
        private int _nTotalWidth;
        private int _nLimitWidth;
        private int _nTotalHeight;
        private int _nLimitHeight;
        private int _nTotalLength;
        private int _nLimitLength;
        private int _nTotalSpeed;
        /// <summary>
        /// _nDetectLane, _nActualLane and _sLaneName are set separately and none is derived from
        /// another, so a record can carry lane 2 in one and lane 3 in the other.
        /// </summary>
        private int _nDetectLane;
        private int _nActualLane;
        private string _sLaneName;
        private int _nEnterChannel;
        private int _nCrossLane;
        private int _nDirection;
        private int _nEnterAspect;
        /// <summary>
        /// _sExitTime, like _sDateTime, is plain text that is never parsed, so an empty or badly
        /// formatted value is stored without error.
        /// </summary>
        private string _sExitTime;
        /// <summary>
        /// The per-axle fields each hold a whole series in one string; this class never splits or
        /// counts the entries, so nothing ties their number to _nTotalAxle.
        /// </summary>
        private string _sAxleWeight;
        private string _sWheelbase;
        private string _sAxleSpeed;
        /// <summary>
        /// _nActualWeight is a separate int from _nTotalWeight; writing one leaves the other
        /// unchanged.
        /// </summary>
        private int _nActualWeight;
        private string _sHighCode;
        private string _sExactCode;
        private int _nSiteType;
        private string _sUploadCode;
        /// <summary>
        /// The Base64-named fields are ordinary strings; no encoding or decoding happens here, so
        /// content in any format, or null, is kept unchanged.
        /// </summary>
        private string _sBase64HeadData;
        private string _sBase64TailData;
        private string _sBase64BodyData;
        private string _sBase64SideData;
        private string _sBase64TBodyData;
        private string _sBase64PlateData;
        private string _sBase64VideoData;

        /// <summary>
        /// The constructor sets nothing, so a new instance has every string null and every int 0
        /// until values are assigned; readers must handle those defaults.
        /// </summary>
        public HDWDataModel()
        {
        }

        /// <summary>
        /// Each accessor below reads or writes only its own field; for example, assigning
        /// sDetectCode has no effect on sSiteCode or sUploadCode.
        /// </summary>
        public string sDetectCode
        {
            get { return this._sDetectCode; }
            set { this._sDetectCode = value; }
        }

        public string sDateTime
        {
            get { return this._sDateTime; }
            set { this._sDateTime = value; }
        }

        public string sSiteCode
        {
            get { return this._sSiteCode; }
            set { this._sSiteCode = value; }
        }

        public string sPlateName
        {
            get { return this._sPlateName; }
            set { this._sPlateName = value; }
        }

        public int nPlateColor
        {
            get { return this._nPlateColor; }
            set { this._nPlateColor = value; }
        }

        public string sHeadImage
        {
            get { return this._sHeadImage; }
            set { this._sHeadImage = value; }
        }

        public string sTailImage
        {
            get { return this._sTailImage; }
            set { this._sTailImage = value; }
        }

        public string sBodyImage
        {
            get { return this._sBodyImage; }
            set { this._sBodyImage = value; }
        }

        public string sSideImage
        {
            get { return this._sSideImage; }
            set { this._sSideImage = value; }
        }

        public string sTBodyImage
        {
            get { return this._sTBodyImage; }
            set { this._sTBodyImage = value; }
        }

        public string sPlateImage
        {
            get { return this._sPlateImage; }
            set { this._sPlateImage = value; }
        }

        public string sVideoFile
        {
            get { return this._sVideoFile; }
            set { this._sVideoFile = value; }
        }

        public int nTotalAxle
        {
            get { return this._nTotalAxle; }
            set { this._nTotalAxle = value; }
        }

        /// <summary>
        /// Reading nTotalWeight on a record that never had it set yields 0, which cannot be told
        /// apart from an explicit zero.
        /// </summary>
        public int nTotalWeight
        {
            get { return this._nTotalWeight; }
            set { this._nTotalWeight = value; }
        }

        public int nLimitWeight
        {
            get { return this._nLimitWeight; }
            set { this._nLimitWeight = value; }
        }

        public int nTotalWidth
        {
            get { return this._nTotalWidth; }
            set { this._nTotalWidth = value; }
        }

        public int nLimitWidth
        {
            get { return this._nLimitWidth; }
            set { this._nLimitWidth = value; }
        }

        public int nTotalHeight
        {
            get { return this._nTotalHeight; }
            set { this._nTotalHeight = value; }
        }

        public int nLimitHeight
        {
            get { return this._nLimitHeight; }
            set { this._nLimitHeight = value; }
        }

        public int nTotalLength
        {
            get { return this._nTotalLength; }
            set { this._nTotalLength = value; }
        }

        public int nLimitLength
        {
            get { return this._nLimitLength; }
            set { this._nLimitLength = value; }
        }

        public int nTotalSpeed
        {
            get { return this._nTotalSpeed; }
            set { this._nTotalSpeed = value; }
        }

        public int nDetectLane
        {
            get { return this._nDetectLane; }
            set { this._nDetectLane = value; }
        }

        public int nActualLane
        {
            get { return this._nActualLane; }
            set { this._nActualLane = value; }
        }

        public string sLaneName
        {
            get { return this._sLaneName; }
            set { this._sLaneName = value; }
        }

        public int nEnterChannel
        {
            get { return this._nEnterChannel; }
            set { this._nEnterChannel = value; }
        }

        public int nCrossLane
        {
            get { return this._nCrossLane; }
            set { this._nCrossLane = value; }
        }

        public int nDirection
        {
            get { return this._nDirection; }
            set { this._nDirection = value; }
        }

        public int nEnterAspect
        {
            get { return this._nEnterAspect; }
            set { this._nEnterAspect = value; }
        }

        public string sExitTime
        {
            get { return this._sExitTime; }
            set { this._sExitTime = value; }
        }

        public string sAxleWeight
        {
            get { return this._sAxleWeight; }
            set { this._sAxleWeight = value; }
        }

        public string sWheelbase
        {
            get { return this._sWheelbase; }
            set { this._sWheelbase = value; }
        }

        public string sAxleSpeed
        {
            get { return this._sAxleSpeed; }
            set { this._sAxleSpeed = value; }
        }

        public int nActualWeight
        {
            get { return this._nActualWeight; }
            set { this._nActualWeight = value; }
        }

        public string sHighCode
        {
            get { return this._sHighCode; }
            set { this._sHighCode = value; }
        }

        public string sExactCode
        {
            get { return this._sExactCode; }
            set { this._sExactCode = value; }
        }

        public int nSiteType
        {
            get { return this._nSiteType; }
            set { this._nSiteType = value; }
        }

        public string sUploadCode
        {
            get { return this._sUploadCode; }
            set { this._sUploadCode = value; }
        }

        public string sBase64HeadData
        {
            get { return this._sBase64HeadData; }
            set { this._sBase64HeadData = value; }
        }

        public string sBase64TailData
        {
            get { return this._sBase64TailData; }
            set { this._sBase64TailData = value; }
        }

        public string sBase64BodyData
        {
            get { return this._sBase64BodyData; }
            set { this._sBase64BodyData = value; }
        }

        public string sBase64SideData
        {
            get { return this._sBase64SideData; }
            set { this._sBase64SideData = value; }
        }

        public string sBase64TBodyData
        {
            get { return this._sBase64TBodyData; }
            set { this._sBase64TBodyData = value; }
        }

        public string sBase64PlateData
        {
            get { return this._sBase64PlateData; }
            set { this._sBase64PlateData = value; }
        }

        /// <summary>
        /// sBase64VideoData is set and read like the other Base64 properties; nothing limits its
        /// length.
        /// </summary>
        public string sBase64VideoData
        {
            get { return this._sBase64VideoData; }
            set { this._sBase64VideoData = value; }
        }

    }
}
