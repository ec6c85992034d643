/*
 * Holds one vehicle record as a flat, mutable set of properties: identifiers and names, plate and
 * lane data, weight, length, width, height and speed with their limit, over and ratio fields,
 * counters and flags, and image and video references. Every property is a plain get and set, and
 * no value is computed from another, so whatever writes the record must keep related fields
 * consistent. A few fields start at non-zero defaults; all others start null or zero.
 * InsertVehicleDataBean carries one instance alongside an sid.
 */
using System;

namespace Customize.QuavaVan
{
    public class VEHICLEDATA
    {
        /// <summary>
        /// Identifiers such as sHostID, sPrecheckID and nDataID are strings, not numbers, so no
        /// range or format check happens on assignment; the n prefix on nDataID does not make it
        /// numeric.
        /// </summary>
        private String _sHostID;

        public String sHostID
        {
            get { return _sHostID; }
            set { _sHostID = value; }
        }
        private String _sHostName;

        public String sHostName
        {
            get { return _sHostName; }
            set { _sHostName = value; }
        }

        private String _sPrecheckID;

        public String sPrecheckID
        {
            get { return _sPrecheckID; }
            set { _sPrecheckID = value; }
        }
        private String _sOverMonthIndex;

        public String sOverMonthIndex
        {
            get { return _sOverMonthIndex; }
            set { _sOverMonthIndex = value; }
        }
        private String _nDataID;

        public String nDataID
        {
            get { return _nDataID; }
            set { _nDataID = value; }
        }

        private String _sPlateName;

        public String sPlateName
        {
            get { return _sPlateName; }
            set { _sPlateName = value; }
        }


        /// <summary>
        /// Starts at 255 rather than the int default of 0, so a record whose plate colour is never
        /// set reports 255; nHostType and sExhorPlatecolour use the same default.
        /// </summary>
        private int _nPlateColor = 255;

        public int nPlateColor
        {
            get { return _nPlateColor; }
            set { _nPlateColor = value; }
        }

        private String _sPlateOwnerAddress;

        public String sPlateOwnerAddress
        {
            get { return _sPlateOwnerAddress; }
            set { _sPlateOwnerAddress = value; }
        }

        /// <summary>
        /// Like nPlateColor, starts at 255 until a caller assigns a value.
        /// </summary>
        private int _nHostType = 255;

        public int nHostType
        {
            get { return _nHostType; }
            set { _nHostType = value; }
        }

        /// <summary>
        /// nID and nLaneID are plain ints that start at 0; nothing ties nLaneID to sLaneName, so
        /// the caller keeps the two in step.
        /// </summary>
        private int _nID;

        public int nID
        {
            get { return _nID; }
            set { _nID = value; }
        }
        private int _nLaneID;

        public int nLaneID
        {
            get { return _nLaneID; }
            set { _nLaneID = value; }
        }
        private String _sLaneName;

        public String sLaneName
        {
            get { return _sLaneName; }
            set { _sLaneName = value; }
        }


        /// <summary>
        /// Starts at 1, not 0, so an unset lane direction reads as 1.
        /// </summary>
        private int _nLaneDirec = 1;

        public int nLaneDirec
        {
            get { return _nLaneDirec; }
            set { _nLaneDirec = value; }
        }

        /// <summary>
        /// dWeight, dOverWeight, dRatiorWeight and dLimitWeight are four separate doubles; setting
        /// one never updates the others, and no getter derives a value from dWeight and
        /// dLimitWeight, so all four must be filled by whatever builds the record.
        /// </summary>
        private double _dWeight;

        public double dWeight
        {
            get { return _dWeight; }
            set { _dWeight = value; }
        }
        private double _dOverWeight;
        public double dOverWeight
        {
            get { return _dOverWeight; }
            set { _dOverWeight = value; }
        }
        private double _dRatiorWeight;

        public double dRatiorWeight
        {
            get { return _dRatiorWeight; }
            set { _dRatiorWeight = value; }
        }


        /// <summary>
        /// nWeightTrue is an int, not a bool, so any integer is accepted; the same holds for
        /// nLengthTrue, nWidthTrue, nHeightTrue and nSpeedTrue.
        /// </summary>
        private int _nWeightTrue;

        public int nWeightTrue
        {
            get { return _nWeightTrue; }
            set { _nWeightTrue = value; }
        }
        private double _dLimitWeight;

        public double dLimitWeight
        {
            get { return _dLimitWeight; }
            set { _dLimitWeight = value; }
        }

        /// <summary>
        /// Per-axle weights are kept as one string, so their separator and units are set by the
        /// producer; the class never splits it or checks it against nTotalAxle.
        /// </summary>
        private String _sAxleWeight;

        public String sAxleWeight
        {
            get { return _sAxleWeight; }
            set { _sAxleWeight = value; }
        }
        /// <summary>
        /// The length group mirrors the weight group: dLength, dOverLength, dRatiorLength and
        /// dLimitLength are independent and are not recalculated when one changes.
        /// </summary>
        private double _dLength;

        public double dLength
        {
            get { return _dLength; }
            set { _dLength = value; }
        }
        private double _dOverLength;

        public double dOverLength
        {
            get { return _dOverLength; }
            set { _dOverLength = value; }
        }
        private double _dRatiorLength;

        public double dRatiorLength
        {
            get { return _dRatiorLength; }
            set { _dRatiorLength = value; }
        }
        private int _nLengthTrue;

        public int nLengthTrue
        {
            get { return _nLengthTrue; }
            set { _nLengthTrue = value; }
        }
        private double _dLimitLength;

        public double dLimitLength
        {
            get { return _dLimitLength; }
            set { _dLimitLength = value; }
        }

        /// <summary>
        /// vehicleType and nVehicleTypeCode are two separate ints with no link between them in this
        /// class.
        /// </summary>
        private int _vehicleType;

        public int vehicleType
        {
            get { return _vehicleType; }
            set { _vehicleType = value; }
        }
        private int _tyre;

        public int tyre
        {
            get { return _tyre; }
            set { _tyre = value; }
        }
        private int _nAbnormalDrivingType;

        public int nAbnormalDrivingType
        {
            get { return _nAbnormalDrivingType; }
            set { _nAbnormalDrivingType = value; }
        }

        /// <summary>
        /// dWidth is declared here, while dRatiorWidth, dLimitWidth, dOverWidth and nWidthTrue come
        /// after the speed fields; together they form the width group.
        /// </summary>
        private double _dWidth;

        public double dWidth
        {
            get { return _dWidth; }
            set { _dWidth = value; }
        }
        /// <summary>
        /// isCase, isLarge and driveShaft are auto-properties declared between _nSpeedTrue and the
        /// nSpeedTrue property; they share no storage with it and start at 0.
        /// </summary>
        private int _nSpeedTrue;

        public int isCase { get; set; }
        public int isLarge { get; set; }
        public int driveShaft { get; set; }

        public int nSpeedTrue
        {
            get { return _nSpeedTrue; }
            set { _nSpeedTrue = value; }
        }

        /// <summary>
        /// Speed follows the same pattern as weight: dSpeed, dLimitSpeed, dOverSpeed and
        /// dRatiorSpeed are set independently.
        /// </summary>
        private double _dOverSpeed;

        public double dOverSpeed
        {
            get { return _dOverSpeed; }
            set { _dOverSpeed = value; }
        }
        private double _dRatiorSpeed;

        public double dRatiorSpeed
        {
            get { return _dRatiorSpeed; }
            set { _dRatiorSpeed = value; }
        }
        private double _dLimitSpeed;

        public double dLimitSpeed
        {
            get { return _dLimitSpeed; }
            set { _dLimitSpeed = value; }
        }
        private double _dSpeed;

        public double dSpeed
        {
            get { return _dSpeed; }
            set { _dSpeed = value; }
        }

        private double _dRatiorWidth;

        public double dRatiorWidth
        {
            get { return _dRatiorWidth; }
            set { _dRatiorWidth = value; }
        }
        private double _dLimitWidth;

        public double dLimitWidth
        {
            get { return _dLimitWidth; }
            set { _dLimitWidth = value; }
        }
        private double _dOverWidth;

        public double dOverWidth
        {
            get { return _dOverWidth; }
            set { _dOverWidth = value; }
        }
        private int _nWidthTrue;

        public int nWidthTrue
        {
            get { return _nWidthTrue; }
            set { _nWidthTrue = value; }
        }
        /// <summary>
        /// Height is stored like the other dimensions: dHeight, dLimitHeight, dOverHeight and
        /// dRatiorHeight are independent, and none is computed here.
        /// </summary>
        private double _dOverHeight;

        public double dOverHeight
        {
            get { return _dOverHeight; }
            set { _dOverHeight = value; }
        }
        private int _nHeightTrue;

        public int nHeightTrue
        {
            get { return _nHeightTrue; }
            set { _nHeightTrue = value; }
        }

        private double _dRatiorHeight;
        public double dRatiorHeight
        {
            get { return _dRatiorHeight; }
            set { _dRatiorHeight = value; }
        }
        private double _dLimitHeight;

        public double dLimitHeight
        {
            get { return _dLimitHeight; }
            set { _dLimitHeight = value; }
        }
        private double _dHeight;

        public double dHeight
        {
            get { return _dHeight; }
            set { _dHeight = value; }
        }

        private int _nVehicleTypeCode;

        public int nVehicleTypeCode
        {
            get { return _nVehicleTypeCode; }
            set { _nVehicleTypeCode = value; }
        }

        private String _sNoteLabel;

        public String sNoteLabel
        {
            get { return _sNoteLabel; }
            set { _sNoteLabel = value; }
        }
        /// <summary>
        /// sDateTime is a string, so its format is whatever the producer writes; the same is true
        /// of videoStartTime, videoEndTime, sExhorTime and sExitTime.
        /// </summary>
        private String _sDateTime;

        public String sDateTime
        {
            get { return _sDateTime; }
            set { _sDateTime = value; }
        }

        /// <summary>
        /// Axle intervals are one string, like sAxleWeight, and are not parsed or matched to
        /// nTotalAxle here.
        /// </summary>
        private String _sAxleInterval;

        public String sAxleInterval
        {
            get { return _sAxleInterval; }
            set { _sAxleInterval = value; }
        }

        private int _nDetectState;

        public int nDetectState
        {
            get { return _nDetectState; }
            set { _nDetectState = value; }
        }


        private int _nTotalAxle;

        public int nTotalAxle
        {
            get { return _nTotalAxle; }
            set { _nTotalAxle = value; }
        }

        private int _nDataState;

        public int nDataState
        {
            get { return _nDataState; }
            set { _nDataState = value; }
        }

        private int _nHorseTroughType;

        public int nHorseTroughType
        {
            get { return _nHorseTroughType; }
            set { _nHorseTroughType = value; }
        }
        /// <summary>
        /// Starts at 1, not 0, so a record that never sets nEnterNums counts 1.
        /// </summary>
        private int _nEnterNums = 1;

        public int nEnterNums
        {
            get { return _nEnterNums; }
            set { _nEnterNums = value; }
        }

        private int _nBlacklist;
        public int nBlacklist
        {
            get { return _nBlacklist; }
            set { _nBlacklist = value; }
        }
        /// <summary>
        /// Despite the s prefix this is an int, and like nPlateColor it starts at 255.
        /// </summary>
        private int _sExhorPlatecolour = 255;
        public int sExhorPlatecolour
        {
            get { return _sExhorPlatecolour; }
            set { _sExhorPlatecolour = value; }
        }

        /// <summary>
        /// A string, not a bool, that starts as "1" for every new record; callers that want another
        /// value must assign it.
        /// </summary>
        public String bCaseClosed { get; set; } = "1";
        /// <summary>
        /// The image and video properties hold strings only; the class never loads or checks what
        /// they refer to, and each starts null.
        /// </summary>
        public String sFeatureImage { get; set; }
        public String sPVImage { get; set; }

        public String sSVImage { get; set; }
        public String sBVImage { get; set; }
        public String sPaImage { get; set; }
        public String sDriverImage { get; set; }
        public String sDriver2Image { get; set; }
        public String sV1Image { get; set; }
        public String sV1Video { get; set; }
        public String sExhortImage { get; set; }
        public String sExhorPlateImage { get; set; }
        public String sSideSecImage { get; set; }
        public String videoStartTime { get; set; }
        public String videoEndTime { get; set; }
        public String sExhorPlateName { get; set; }
        public String sExhorTime { get; set; }
        public String sExitTime { get; set; }
    }
}
