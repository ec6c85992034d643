/*
 * Defines the data shapes nested in one container class: result types, an upload file list and
 * vehicle measurement records, with no logic beyond property storage. ReturnMsg holds a status
 * code and message, and RetLoginMsg, RetBeanModel, RetPictureModel and FileList each add their own
 * payload on top of it. RetBean carries a list of InfoList limit rows plus two identifiers.
 * VehicleDataBean pairs an identifier with one VehicleData record. FileList maps each FileEnum
 * kind to at most one FileModel.
 */
using System.Collections.Generic;

namespace Weighing.Pribera
{
    public class UpLoadDgzcDataModel
    {
        /// <summary>
        /// The values are fixed explicitly, so casting to or from int keeps the same meaning (for
        /// example 4 is Video) even if members are reordered.
        /// </summary>
        public enum FileEnum
        {
            CloseUp = 0,
            Panoramic = 1,
            PlateCamera = 2,
            SnapCamera = 3,
            Video = 4
        }

        /// <summary>
        /// 登录返回值
        /// </summary>
        public class RetLoginMsg : ReturnMsg
        {
            private RetBean _data;



            /// <summary>
            /// Has the same members as RetBeanModel.data; the two classes differ only by name.
            /// </summary>
            public RetBean data
            {
                get { return this._data; }
                set { this._data = value; }
            }
        }
        /// <summary>
        /// Wraps a single VehicleData record together with an identifier string; neither property
        /// is initialised, so both start as null.
        /// </summary>
        public class VehicleDataBean
        {
            public string sid { get; set; }
            public VehicleData gVehicleData { get; set; }
        }

        /// <summary>
        /// The payload is a string-to-string dictionary that starts as null until assigned.
        /// </summary>
        public class RetPictureModel : ReturnMsg
        {
            private Dictionary<string, string> _data;
            public Dictionary<string, string> data
            {
                get
                {
                    return _data;
                }
                set
                {
                    _data = value;
                }
            }
        }

        /// <summary>
        /// Describes one file by name and path, each held in a private backing field, plus an
        /// integer Hook that defaults to 0.
        /// </summary>
        public class FileModel
        {
            private string _FileName;
            public string FileName
            {
                get
                {
                    return _FileName;
                }
                set 
                {
                    _FileName = value;
                }
            }
            private string _FilePath;

            public string FilePath
            {
                get
                {
                    return _FilePath;
                }
                set
                {
                    _FilePath = value;
                }
            }

            public int Hook { get; set; }
        }




        /// <summary>
        /// 错误return信息类
        /// </summary>
        public class ReturnMsg
        {
            /// <summary>
            /// A new instance starts with _ret at 0, which is not 200, so an unset result counts as
            /// a failure under the rule documented on ret.
            /// </summary>
            private int _ret;
            /// <summary>
            /// 返回值 返回值状态：200表示成功返回结果，其他均为失败
            /// </summary>
            public int ret
            {
                get { return this._ret; }
                set { this._ret = value; }
            }

            private string _msg;

            public string msg
            {
                get { return this._msg; }
                set { this._msg = value; }
            }
        }

        /// <summary>
        /// Carries a RetBean payload on top of the status code and message inherited from
        /// ReturnMsg.
        /// </summary>
        public class RetBeanModel : ReturnMsg
        {
            private RetBean _data;

            public RetBean data
            {
                get { return this._data; }
                set { this._data = value; }
            }
        }

        /// <summary>
        /// Combines a status code and message with a set of files keyed by kind; because the key is
        /// the enum, each kind holds at most one FileModel.
        /// </summary>
        public class FileList:ReturnMsg
        {
            public Dictionary<FileEnum, FileModel> Files { get; set; }
            public FileList()
            {
                // Initialised here so Files is never null right after construction; Dictionary.Add
                // with a kind already present throws, while the indexer replaces the existing
                // entry.
                Files = new Dictionary<FileEnum, FileModel>();
            }
        }

        /// <summary>
        /// One row of limits; the int and double properties default to 0 and the only string,
        /// criterionID, to null when a value is never set.
        /// </summary>
        public class InfoList
        {
            public int axle { get; set; }

            public string criterionID { get; set; }

            public int driveShaft { get; set; }

            public double heightLimit { get; set; }

            public double lengthLimit { get; set; }

            public double speedLimit { get; set; }

            public int tyre { get; set; }

            public int vehicleType { get; set; }

            public int vehicleTypeCode { get; set; }

            public double weightLimit { get; set; }

            public double wideLimit { get; set; }
        }

        /// <summary>
        /// infoList is declared as IList and not initialised, so it is null until assigned and may
        /// hold any IList implementation.
        /// </summary>
        public class RetBean
        {
            public IList<InfoList> infoList { get; set; }

            public string sid { get; set; }

            public string siteId { get; set; }
        }

        /// <summary>
        /// Almost every field is a string, including numeric-looking quantities such as weights,
        /// ratios and axle counts, so any parsing or range checking falls to the code that reads
        /// them; unset fields are null.
        /// </summary>
        public class VehicleData
        {
            public string sHostID { get; set; }
            public string sHostName { get; set; }
            public string sID { get; set; }
            public string sDateTime { get; set; }
            public string sPlateName { get; set; }
            public string nPlateColor { get; set; }
            public string sV1Image { get; set; }
            public string sPVImage { get; set; }
            public string nTotalAxle { get; set; }
            public string dWeight { get; set; }
            public string dLimitWeight { get; set; }
            public string nWeightTrue { get; set; }
            public string dOverWeight { get; set; }
            public string dRatiorWeight { get; set; }
            public string dWidth { get; set; }
            public string dLimitWidth { get; set; }
            public string nWidthTrue { get; set; }
            public string dOverWidth { get; set; }
            public string dRatiorWidth { get; set; }
            public string dHeight { get; set; }
            public string dLimitHeight { get; set; }
            public string nHeightTrue { get; set; }
            public string dOverHeight { get; set; }
            public string dRatiorHeight { get; set; }
            public string dLength { get; set; }
            public string dLimitLength { get; set; }
            public string nLengthTrue { get; set; }
            public string dOverLength { get; set; }
            public string dRatiorLength { get; set; }
            public string dSpeed { get; set; }
            public string dLimitSpeed { get; set; }
            public string nSpeedTrue { get; set; }
            public string dOverSpeed { get; set; }
            public string dRatiorSpeed { get; set; }
            public string nLaneID { get; set; }
            public string nLaneDirec { get; set; }
            public string sLaneName { get; set; }
            public string sPrecheckID { get; set; }
            public string nDetectState { get; set; }
            public string nEnterNums { get; set; }
            public string sExitTime { get; set; }
            public string nDataState { get; set; }
            public string sNoteLabel { get; set; }
            public string bCaseClosed { get; set; }
            public string vehicleType { get; set; }
            public string driveShaft { get; set; }
            public string tyre { get; set; }
            public string sBVImage { get; set; }
            public string sSVImage { get; set; }
            public string sV1Video { get; set; }
            public string sPaImage { get; set; }
            public string sSideSecImage { get; set; }
            public string sDriverImage { get; set; }
            public string videoStartTime { get; set; }
            public string videoEndTime { get; set; }
            public string sExhortImage { get; set; }
            public string sExhorPlateImage { get; set; }
            public string sExhorPlatecolour { get; set; }
            public string sExhorPlateName { get; set; }
            public string sExhorTime { get; set; }
            public string isLarge { get; set; }
            public string nBlacklist { get; set; }
            public string sAxleInterval { get; set; }
            public string sAxleWeight { get; set; }
            public string sPlateOwnerAddress { get; set; }
            public string nVehicleTypeCode { get; set; }
            public string nHorseTroughType { get; set; }
            public string nAbnormalDrivingType { get; set; }
            public string nNoCollectReason { get; set; }
            public string sOverMonthIndex { get; set; }
            /// <summary>
            /// The only non-string member: an int that defaults to 0 rather than null when never
            /// set.
            /// </summary>
            public int isCase { get; set; }
            public string sDriver2Image { get; set; }
            public string sFeatureImage { get; set; }
        }
    }
}
