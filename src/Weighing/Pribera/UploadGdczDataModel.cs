/*
 * Defines plain data holders for weighing records sent to and received from an upload target:
 * per-axle readings, a vehicle check record, a vehicle exit record and two reply shapes. Every
 * type is a set of private backing fields behind public get/set properties. None of them
 * validates, converts or cross-checks values, so the code that fills them must keep related fields
 * consistent, such as the axle count against the axle list or the overweight flag against the
 * overweight mass. VehicleData holds a list of AxleArray items, and both vehicle records reuse the
 * image and video element types from UpLoadRalvolinDataModel. The only logic is the VehicleData
 * constructor, which seeds the axle list with one zeroed placeholder entry.
 */
using System;
using System.Collections.Generic;

namespace Weighing.Pribera
{
    /// <summary>
    /// Has no fields or methods of its own and serves only as the outer type for the nested
    /// records, so an instance of it carries no state. Other code names the records as
    /// UpLoadGdczDataModel.AxleArray, UpLoadGdczDataModel.VehicleData and so on.
    /// </summary>
    public class UpLoadGdczDataModel
    {
        /// <summary>
        /// Holds the readings for a single axle and is used as one element of
        /// VehicleData.axleArray, despite the plural-sounding name. All four members are value
        /// types, so an element that is never filled in reads as zero rather than null.
        /// </summary>
        public class AxleArray
        {
            /// <summary>
            /// Stored as a double with no unit fixed here. The placeholder axle created by
            /// VehicleData sets it to 0.
            /// </summary>
            private double axleDistanceField;

            /// <summary>
            /// Int backing field. The placeholder axle in the VehicleData constructor sets it to 1,
            /// so 1 is the only value this file itself assigns.
            /// </summary>
            private int axleNoField;

            /// <summary>
            /// Double, while VehicleData.vehicleSpeed is an int, so code that copies an axle speed
            /// into the vehicle speed must choose how to round it.
            /// </summary>
            private double axleSpeedField;

            /// <summary>
            /// Double backing field for the per-axle mass. Nothing here sums these values into
            /// VehicleData.vehicleWeight; the filler must keep the two in step.
            /// </summary>
            private double axleInfoField;

            /// <summary>
            /// 轴间距
            /// </summary>
            public double axleDistance
            {
                get
                {
                    return axleDistanceField;
                }
                // Stores the value exactly as given. Negative, zero or NaN distances are accepted
                // without complaint.
                set
                {
                    axleDistanceField = value;
                }
            }

            /// <summary>
            /// 轴组类型
            /// </summary>
            public int axleNo
            {
                get
                {
                    return axleNoField;
                }
                // No range check, so any int, including 0 or a negative value, is kept.
                set
                {
                    axleNoField = value;
                }
            }

            /// <summary>
            /// 轴车速
            /// </summary>
            public double axleSpeed
            {
                get
                {
                    return axleSpeedField;
                }
                set
                {
                    axleSpeedField = value;
                }
            }

            /// <summary>
            /// 轴载质量
            /// </summary>
            public double axleInfo
            {
                get
                {
                    return axleInfoField;
                }
                // Accepts any double. Nothing compares it with an axle limit or with the vehicle
                // total.
                set
                {
                    axleInfoField = value;
                }
            }
        }

        /// <summary>
        /// Reply shape with an encrypted payload, a code and a message. It matches ReturnMsg except
        /// that it has no errorCode, so code reading this type cannot see a detailed error code.
        /// </summary>
        public class FSReturnMsg
        {
            /// <summary>
            /// Kept as the encrypted string. Nothing in this class decrypts it, so callers must
            /// decode it before they use the content.
            /// </summary>
            private string dataField;

            /// <summary>
            /// An int that reads 0 when it is never set, so a reply object whose code was not
            /// filled cannot be told apart from one carrying code 0.
            /// </summary>
            private int rscodeField;

            /// <summary>
            /// Null until set. Callers that log or show it should allow for a missing message.
            /// </summary>
            private string rsmsgField;

            /// <summary>
            /// 经过加密的data
            /// </summary>
            public string data
            {
                get
                {
                    return dataField;
                }
                set
                {
                    dataField = value;
                }
            }

            /// <summary>
            /// 返回码
            /// </summary>
            public int rscode
            {
                get
                {
                    return rscodeField;
                }
                // Stores any int. The meaning of each code is not checked or mapped here.
                set
                {
                    rscodeField = value;
                }
            }

            /// <summary>
            /// 返回码描述信息
            /// </summary>
            public string rsmsg
            {
                get
                {
                    return rsmsgField;
                }
                set
                {
                    rsmsgField = value;
                }
            }
        }

        /// <summary>
        /// Vehicle exit record. Unlike VehicleData it has no constructor, so imageArray and
        /// videoArray stay null until assigned. It also has no axle list, and it uses List rather
        /// than IList for its media.
        /// </summary>
        public class OutVehicleData
        {
            /// <summary>
            /// String with no format check. Uniqueness of the identifier is not enforced by this
            /// class.
            /// </summary>
            private string dataIdField;

            private string checkIdField;

            /// <summary>
            /// DateTime is a value type, so an unset check time reads as DateTime.MinValue rather
            /// than null.
            /// </summary>
            private DateTime checkTimeField;

            private string plateNoField;

            /// <summary>
            /// Separate from plateNo, so an exit record can carry two different plate readings.
            /// Nothing compares them.
            /// </summary>
            private string outPlateNoField;

            /// <summary>
            /// A string, while checkTime is a DateTime, so the exit time's format is whatever the
            /// filler writes. No parsing or ordering against checkTime happens here.
            /// </summary>
            private string outTimeField;

            /// <summary>
            /// No doc comment and no format rule. It is stored exactly as given.
            /// </summary>
            private string checkDataIdField;

            /// <summary>
            /// Stands alone because this record has no axle list to compare it with.
            /// </summary>
            private int axleNumField;

            private double vehicleWeightField;

            /// <summary>
            /// Int code with no range check. The meaning of each value is defined outside this
            /// file.
            /// </summary>
            private int plateTypeField;

            private int plateColorField;

            private string vehicleTypeField;

            private string vehicleColorField;

            private string vehicleBrandField;

            /// <summary>
            /// Not derived from axleNum. Each value is set independently.
            /// </summary>
            private int tyreNumsField;

            private string goodsTypeField;

            /// <summary>
            /// An int flag rather than a bool, and the setter does not limit it to 0 or 1, so other
            /// values pass through unchanged.
            /// </summary>
            private int isOverWeightField;

            /// <summary>
            /// Not computed from vehicleWeight and limitWeight. For example, with vehicleWeight 55
            /// and limitWeight 49 this still reads 0 unless the filler sets 6 and isOverWeight 1
            /// itself.
            /// </summary>
            private double overWeightField;

            /// <summary>
            /// Plain double with no unit fixed here. Nothing compares it with vehicleWeight.
            /// </summary>
            private double limitWeightField;

            private int isDangerousField;

            /// <summary>
            /// Kept as free text, so any percentage or wording is the filler's choice.
            /// </summary>
            private string loadRateField;

            /// <summary>
            /// The image and video element types come from UpLoadRalvolinDataModel. A change to those
            /// types also changes the shape of this record.
            /// </summary>
            private List<UpLoadRalvolinDataModel.ImageArray> imageArrayField;

            /// <summary>
            /// Element type comes from UpLoadRalvolinDataModel, like the image list above. Null
            /// until assigned.
            /// </summary>
            private List<UpLoadRalvolinDataModel.VideoArray> videoArrayField;

            /// <summary>
            /// 数据标识，由经营所在地市唯一使用GUID生成
            /// </summary>
            public string dataId
            {
                get
                {
                    return dataIdField;
                }
                set
                {
                    dataIdField = value;
                }
            }

            /// <summary>
            /// 自定义检测数据编号
            /// </summary>
            public string checkId
            {
                get
                {
                    return checkIdField;
                }
                set
                {
                    checkIdField = value;
                }
            }

            /// <summary>
            /// 检测时间
            /// </summary>
            public DateTime checkTime
            {
                get
                {
                    return checkTimeField;
                }
                set
                {
                    checkTimeField = value;
                }
            }

            /// <summary>
            /// 车牌号
            /// </summary>
            public string plateNo
            {
                get
                {
                    return plateNoField;
                }
                set
                {
                    plateNoField = value;
                }
            }

            /// <summary>
            /// 出站后车牌识别的结果
            /// </summary>
            public string outPlateNo
            {
                get
                {
                    return outPlateNoField;
                }
                set
                {
                    outPlateNoField = value;
                }
            }

            /// <summary>
            /// 出站时间
            /// </summary>
            public string outTime
            {
                get
                {
                    return outTimeField;
                }
                set
                {
                    outTimeField = value;
                }
            }

            public string checkDataId
            {
                get
                {
                    return checkDataIdField;
                }
                set
                {
                    checkDataIdField = value;
                }
            }

            /// <summary>
            /// 轴数
            /// </summary>
            public int axleNum
            {
                get
                {
                    return axleNumField;
                }
                set
                {
                    axleNumField = value;
                }
            }

            /// <summary>
            /// 车货总重
            /// </summary>
            public double vehicleWeight
            {
                get
                {
                    return vehicleWeightField;
                }
                set
                {
                    vehicleWeightField = value;
                }
            }

            /// <summary>
            /// 车牌类型
            /// </summary>
            public int plateType
            {
                get
                {
                    return plateTypeField;
                }
                set
                {
                    plateTypeField = value;
                }
            }

            /// <summary>
            /// 车牌颜色
            /// </summary>
            public int plateColor
            {
                get
                {
                    return plateColorField;
                }
                set
                {
                    plateColorField = value;
                }
            }

            /// <summary>
            /// 车辆类型
            /// </summary>
            public string vehicleType
            {
                get
                {
                    return vehicleTypeField;
                }
                set
                {
                    vehicleTypeField = value;
                }
            }

            /// <summary>
            /// 车辆颜色
            /// </summary>
            public string vehicleColor
            {
                get
                {
                    return vehicleColorField;
                }
                set
                {
                    vehicleColorField = value;
                }
            }

            /// <summary>
            /// 车辆品牌
            /// </summary>
            public string vehicleBrand
            {
                get
                {
                    return vehicleBrandField;
                }
                set
                {
                    vehicleBrandField = value;
                }
            }

            /// <summary>
            /// 轮胎数
            /// </summary>
            public int tyreNums
            {
                get
                {
                    return tyreNumsField;
                }
                set
                {
                    tyreNumsField = value;
                }
            }

            /// <summary>
            /// 货物种类
            /// </summary>
            public string goodsType
            {
                get
                {
                    return goodsTypeField;
                }
                set
                {
                    goodsTypeField = value;
                }
            }

            /// <summary>
            /// 是否超限，0：不超限，1：超限
            /// </summary>
            public int isOverWeight
            {
                get
                {
                    return isOverWeightField;
                }
                set
                {
                    isOverWeightField = value;
                }
            }

            /// <summary>
            /// 车辆超限质量
            /// </summary>
            public double overWeight
            {
                get
                {
                    return overWeightField;
                }
                set
                {
                    overWeightField = value;
                }
            }

            /// <summary>
            /// 总限质量
            /// </summary>
            public double limitWeight
            {
                get
                {
                    return limitWeightField;
                }
                set
                {
                    limitWeightField = value;
                }
            }

            /// <summary>
            /// 是否危险品
            /// </summary>
            public int isDangerous
            {
                get
                {
                    return isDangerousField;
                }
                set
                {
                    isDangerousField = value;
                }
            }

            /// <summary>
            /// 装载情况
            /// </summary>
            public string loadRate
            {
                get
                {
                    return loadRateField;
                }
                set
                {
                    loadRateField = value;
                }
            }

            /// <summary>
            /// 图片信息
            /// </summary>
            public List<UpLoadRalvolinDataModel.ImageArray> imageArray
            {
                // Returns the stored list itself, so adding to the returned list changes this
                // record's images directly.
                get
                {
                    return imageArrayField;
                }
                // Stores the reference passed in without copying it. Later changes to the caller's
                // list show up here, and null is accepted.
                set
                {
                    imageArrayField = value;
                }
            }

            /// <summary>
            /// 视频信息
            /// </summary>
            public List<UpLoadRalvolinDataModel.VideoArray> videoArray
            {
                get
                {
                    return videoArrayField;
                }
                // Same as imageArray: the reference is kept as given and may be null.
                set
                {
                    videoArrayField = value;
                }
            }
        }

        /// <summary>
        /// Reply shape like FSReturnMsg with an added errorCode, so it can carry both a general
        /// return code and a detailed one.
        /// </summary>
        public class ReturnMsg
        {
            private string dataField;

            private int rscodeField;

            /// <summary>
            /// Int, so a reply whose detailed code was never set reads 0. Per the doc comment,
            /// callers judge the correction status of flagged data from this value, not from
            /// rscode.
            /// </summary>
            private int errorCodeField;

            private string rsmsgField;

            /// <summary>
            /// 经过加密的data
            /// </summary>
            public string data
            {
                get
                {
                    // Returns the payload still encrypted. No decoding happens in this getter.
                    return dataField;
                }
                set
                {
                    dataField = value;
                }
            }

            /// <summary>
            /// 返回码
            /// </summary>
            public int rscode
            {
                get
                {
                    return rscodeField;
                }
                set
                {
                    rscodeField = value;
                }
            }

            /// <summary>
            /// 详细响应编码，据此判断检测站脏数据整改情况。
            /// </summary>
            public int errorCode
            {
                get
                {
                    return errorCodeField;
                }
                // Any int is accepted. Nothing here relates it to rscode.
                set
                {
                    errorCodeField = value;
                }
            }

            /// <summary>
            /// 返回码描述信息
            /// </summary>
            public string rsmsg
            {
                get
                {
                    return rsmsgField;
                }
                set
                {
                    rsmsgField = value;
                }
            }
        }

        /// <summary>
        /// 车货检测数据-市级平台提交数据
        /// </summary>
        public class VehicleData
        {
            /// <summary>
            /// String with no format or uniqueness check, the same as in OutVehicleData.
            /// </summary>
            private string dataIdField;

            private string checkIdField;

            /// <summary>
            /// Int that reads 0 until set. Per its doc comment it is incremented during packaging,
            /// which happens outside this class, so nothing here advances it.
            /// </summary>
            private int checkBatchField;

            /// <summary>
            /// Separate from checkId. Nothing checks that it refers to an earlier record or that it
            /// differs from checkId.
            /// </summary>
            private string firstCheckIdField;

            /// <summary>
            /// Value type, so an unset check time reads DateTime.MinValue.
            /// </summary>
            private DateTime checkTimeField;

            private string plateNoField;

            private int plateColorField;

            private int plateTypeField;

            private string vehicleColorField;

            private string vehicleTypeField;

            private string vehicleBrandField;

            private int isDangerousField;

            /// <summary>
            /// Not tied to axleArray. Because the constructor seeds one placeholder axle, a new
            /// record has axleNum 0 but an axle list of count 1 until both are set.
            /// </summary>
            private int axleNumField;

            private int tyreNumsField;

            /// <summary>
            /// Double with no unit fixed here. Nothing derives overWeight or isOverWeight from it.
            /// </summary>
            private double limitWeightField;

            private double vehicleWeightField;

            private int isOverWeightField;

            private double overWeightField;

            private string loadRateField;

            /// <summary>
            /// Declared as IList but seeded with a List by the constructor, so any IList
            /// implementation the filler assigns later is accepted.
            /// </summary>
            private IList<AxleArray> axleArrayField;

            /// <summary>
            /// Per the doc comment the unit is metres. Stored as given, with no comparison against
            /// a limit.
            /// </summary>
            private double vehicleHeightField;

            private double vehicleWidthField;

            private double vehicleLongField;

            /// <summary>
            /// Rates are strings while the matching overrun values below are doubles, so the two
            /// are never computed from each other here. A length overrun of 0.5 can sit next to any
            /// rate text.
            /// </summary>
            private string lengthoverLimitedRateField;

            private string widthoverLimitedRateField;

            private string heightoverLimitedRateField;

            /// <summary>
            /// Double that reads 0 when unset. Nothing derives it from vehicleLong.
            /// </summary>
            private double lengthoverLimitedField;

            private double widthoverLimitedField;

            private double heightoverLimitedField;

            /// <summary>
            /// An int, so a speed such as 42.7 must be rounded or truncated by the filler before it
            /// is stored.
            /// </summary>
            private int vehicleSpeedField;

            /// <summary>
            /// Unlike axleArray, the constructor leaves this null, so code that adds images must
            /// first assign a list.
            /// </summary>
            private IList<UpLoadRalvolinDataModel.ImageArray> imageArrayField;

            /// <summary>
            /// Also null after construction until a list is assigned.
            /// </summary>
            private IList<UpLoadRalvolinDataModel.VideoArray> videoArrayField;

            /// <summary>
            /// Reads 0 when never set, which by the doc comment is the "accurate" value, so a
            /// record whose credibility was never filled in reads as accurate.
            /// </summary>
            private int dataIsCredibleField;

            /// <summary>
            /// Seeds axleArray so it is never null straight after construction. The list holds one
            /// axle with axleNo 1 and every measurement 0. Code that adds real axles must clear or
            /// replace the list first, or the placeholder stays as the first element. For example,
            /// adding two measured axles gives Count 3 while axleNum may say 2.
            /// </summary>
            public VehicleData()
            {
                // Assigns through the property setter, which simply stores the new list. A later
                // assignment to axleArray drops the placeholder entirely.
                axleArray = new List<AxleArray>
                {
                    new UpLoadGdczDataModel.AxleArray
                    {
                        // Only axleNo differs from the zero default. Distance, speed and mass are
                        // written as 0 explicitly, which gives the same values an unset AxleArray
                        // would have.
                        axleDistance = 0,
                        axleNo = 1,
                        axleSpeed = 0,
                        axleInfo = 0
                    }
                };
            }

            /// <summary>
            /// 数据标识，由经营所在地市唯一使用GUID生成
            /// </summary>
            public string dataId
            {
                get
                {
                    return dataIdField;
                }
                set
                {
                    dataIdField = value;
                }
            }

            /// <summary>
            /// 自定义检测数据编号
            /// </summary>
            public string checkId
            {
                get
                {
                    return checkIdField;
                }
                set
                {
                    checkIdField = value;
                }
            }

            /// <summary>
            /// 检测批次，由开始组包时自动增1
            /// </summary>
            public int checkBatch
            {
                // Returns the stored batch number unchanged. Reading it does not increment it.
                get
                {
                    return checkBatchField;
                }
                set
                {
                    checkBatchField = value;
                }
            }

            /// <summary>
            /// 首检数据编号
            /// </summary>
            public string firstCheckId
            {
                get
                {
                    return firstCheckIdField;
                }
                set
                {
                    firstCheckIdField = value;
                }
            }

            /// <summary>
            /// 检测时间
            /// </summary>
            public DateTime checkTime
            {
                get
                {
                    return checkTimeField;
                }
                set
                {
                    checkTimeField = value;
                }
            }

            /// <summary>
            /// 车牌号
            /// </summary>
            public string plateNo
            {
                get
                {
                    return plateNoField;
                }
                set
                {
                    plateNoField = value;
                }
            }

            /// <summary>
            /// 车牌颜色
            /// </summary>
            public int plateColor
            {
                get
                {
                    return plateColorField;
                }
                set
                {
                    plateColorField = value;
                }
            }

            /// <summary>
            /// 车牌类型
            /// </summary>
            public int plateType
            {
                get
                {
                    return plateTypeField;
                }
                set
                {
                    plateTypeField = value;
                }
            }

            /// <summary>
            /// 车辆颜色
            /// </summary>
            public string vehicleColor
            {
                get
                {
                    return vehicleColorField;
                }
                set
                {
                    vehicleColorField = value;
                }
            }

            /// <summary>
            /// 车辆类型
            /// </summary>
            public string vehicleType
            {
                get
                {
                    return vehicleTypeField;
                }
                set
                {
                    vehicleTypeField = value;
                }
            }

            /// <summary>
            /// 车辆品牌
            /// </summary>
            public string vehicleBrand
            {
                get
                {
                    return vehicleBrandField;
                }
                set
                {
                    vehicleBrandField = value;
                }
            }

            /// <summary>
            /// 是否危险品
            /// </summary>
            public int isDangerous
            {
                get
                {
                    return isDangerousField;
                }
                set
                {
                    isDangerousField = value;
                }
            }

            /// <summary>
            /// 轴数
            /// </summary>
            public int axleNum
            {
                get
                {
                    return axleNumField;
                }
                set
                {
                    axleNumField = value;
                }
            }

            /// <summary>
            /// 轮胎数
            /// </summary>
            public int tyreNums
            {
                get
                {
                    return tyreNumsField;
                }
                set
                {
                    tyreNumsField = value;
                }
            }

            /// <summary>
            /// 总限质量
            /// </summary>
            public double limitWeight
            {
                get
                {
                    return limitWeightField;
                }
                set
                {
                    limitWeightField = value;
                }
            }

            /// <summary>
            /// 车货总重
            /// </summary>
            public double vehicleWeight
            {
                get
                {
                    return vehicleWeightField;
                }
                set
                {
                    vehicleWeightField = value;
                }
            }

            /// <summary>
            /// 是否超限，0：不超限，1：超限
            /// </summary>
            public int isOverWeight
            {
                get
                {
                    return isOverWeightField;
                }
                set
                {
                    isOverWeightField = value;
                }
            }

            /// <summary>
            /// 车辆超限质量
            /// </summary>
            public double overWeight
            {
                get
                {
                    return overWeightField;
                }
                set
                {
                    overWeightField = value;
                }
            }

            /// <summary>
            /// 装载情况
            /// </summary>
            public string loadRate
            {
                get
                {
                    return loadRateField;
                }
                set
                {
                    loadRateField = value;
                }
            }

            /// <summary>
            /// 轴信息列表
            /// </summary>
            public IList<AxleArray> axleArray
            {
                // Returns the live list, so adding to or clearing the result edits this record's
                // axles directly.
                get
                {
                    return axleArrayField;
                }
                // Accepts null or an empty list, so code reading axleArray after a caller has set
                // it cannot rely on the placeholder still being there.
                set
                {
                    axleArrayField = value;
                }
            }

            /// <summary>
            /// 车高（单位米）
            /// </summary>
            public double vehicleHeight
            {
                get
                {
                    return vehicleHeightField;
                }
                set
                {
                    vehicleHeightField = value;
                }
            }

            /// <summary>
            /// 车宽（单位米）
            /// </summary>
            public double vehicleWidth
            {
                get
                {
                    return vehicleWidthField;
                }
                set
                {
                    vehicleWidthField = value;
                }
            }

            /// <summary>
            /// 车长（单位米）
            /// </summary>
            public double vehicleLong
            {
                get
                {
                    return vehicleLongField;
                }
                set
                {
                    vehicleLongField = value;
                }
            }

            /// <summary>
            /// 车长超限比例
            /// </summary>
            public string lengthoverLimitedRate
            {
                get
                {
                    return lengthoverLimitedRateField;
                }
                // Stores the text as given. No percentage parsing or range check takes place.
                set
                {
                    lengthoverLimitedRateField = value;
                }
            }

            /// <summary>
            /// 车宽超限比例
            /// </summary>
            public string widthoverLimitedRate
            {
                get
                {
                    return widthoverLimitedRateField;
                }
                set
                {
                    widthoverLimitedRateField = value;
                }
            }

            /// <summary>
            /// 车高超限比例
            /// </summary>
            public string heightoverLimitedRate
            {
                get
                {
                    return heightoverLimitedRateField;
                }
                set
                {
                    heightoverLimitedRateField = value;
                }
            }

            /// <summary>
            /// 车长超限值
            /// </summary>
            public double lengthoverLimited
            {
                get
                {
                    return lengthoverLimitedField;
                }
                set
                {
                    lengthoverLimitedField = value;
                }
            }

            /// <summary>
            /// 车宽超限值
            /// </summary>
            public double widthoverLimited
            {
                get
                {
                    return widthoverLimitedField;
                }
                set
                {
                    widthoverLimitedField = value;
                }
            }

            /// <summary>
            /// 车高超限值
            /// </summary>
            public double heightoverLimited
            {
                get
                {
                    return heightoverLimitedField;
                }
                set
                {
                    heightoverLimitedField = value;
                }
            }

            /// <summary>
            /// 过站速度
            /// </summary>
            public int vehicleSpeed
            {
                // Returns the int speed. Any fraction was lost when the value was set.
                get
                {
                    return vehicleSpeedField;
                }
                set
                {
                    vehicleSpeedField = value;
                }
            }

            /// <summary>
            /// 图片信息
            /// </summary>
            public IList<UpLoadRalvolinDataModel.ImageArray> imageArray
            {
                get
                {
                    return imageArrayField;
                }
                // Keeps the caller's list reference without copying it, and null is allowed.
                set
                {
                    imageArrayField = value;
                }
            }

            /// <summary>
            /// 视频信息
            /// </summary>
            public IList<UpLoadRalvolinDataModel.VideoArray> videoArray
            {
                get
                {
                    return videoArrayField;
                }
                set
                {
                    videoArrayField = value;
                }
            }

            /// <summary>
            /// 检测数据是否准确，0: 准确,1:不准确,3:其他
            /// </summary>
            public int dataIsCredible
            {
                get
                {
                    return dataIsCredibleField;
                }
                // Stores any int. Values outside those named in the doc comment are kept
                // unchanged.
                set
                {
                    dataIsCredibleField = value;
                }
            }
        }
    }
}
