/*
 * Holds the data shapes whose summaries describe uploads to, and lookups from, a trading platform:
 * waybill and vehicle records, a token reply, pushed vehicle and waybill data, a weighing record
 * and an entry record. Every type is a plain holder of public get/set properties over private
 * fields, with no validation, no derived values and no shared state, so each object carries
 * exactly what was last assigned to it. Four reply types share a code/msg/data envelope and differ
 * only in what data holds: one waybill, an array of waybills, an array of vehicles, or a plain
 * string. Outside code reaches the nested types through the outer class name, for example
 * UpLoadJyptDataModel.UploadWeightData, and the outer class holds no members of its own.
 */
using System.Collections.Generic;
using Weighing;

namespace Weighing.Pribera
{
    /// <summary>
    /// 上传交易平台数据模型
    /// </summary>
    public class UpLoadJyptDataModel
    {
        /// <summary>
        /// 查询运单实体
        /// </summary>
        public class CHeckWayBill
        {
            /// <summary>
            /// Every property of this waybill record is a string, including prices, costs, volume,
            /// weight and mileage, so a value such as sandPrice arrives as text (for example
            /// "35.5") and must be parsed before any arithmetic. An unassigned property reads as
            /// null, not as an empty string. WayBillInfo declares the same properties with the same
            /// names and order, but it is a separate class, so a property added here does not
            /// appear there unless it is added to both.
            /// </summary>
            private string _orderNo;
            public string orderNo
            {
                get { return _orderNo; }
                set { _orderNo = value; }
            }

            private string _waybillNo;
            public string waybillNo
            {
                get { return _waybillNo; }
                set { _waybillNo = value; }
            }

            private string _customerName;
            public string customerName
            {
                get { return _customerName; }
                set { _customerName = value; }
            }

            private string _sandSite;
            public string sandSite
            {
                get { return _sandSite; }
                set { _sandSite = value; }
            }

            private string _sandSiteCode;
            public string sandSiteCode
            {
                get { return _sandSiteCode; }
                set { _sandSiteCode = value; }
            }

            private string _sandType;
            public string sandType
            {
                get { return _sandType; }
                set { _sandType = value; }
            }

            private string _useSandDate;
            public string useSandDate
            {
                get { return _useSandDate; }
                set { _useSandDate = value; }
            }

            private string _model;
            public string model
            {
                get { return _model; }
                set { _model = value; }
            }

            private string _sandPrice;
            public string sandPrice
            {
                get { return _sandPrice; }
                set { _sandPrice = value; }
            }

            private string _address;
            public string address
            {
                get { return _address; }
                set { _address = value; }
            }

            private string _transportationMileage;
            public string transportationMileage
            {
                get { return _transportationMileage; }
                set { _transportationMileage = value; }
            }

            private string _volume;
            public string volume
            {
                get { return _volume; }
                set { _volume = value; }
            }

            /// <summary>
            /// weight is text here, while UploadWeightData holds its weights as decimal, so moving
            /// a value across needs decimal.Parse or decimal.TryParse. TryParse returns false
            /// instead of throwing on null or non-numeric text. Passing
            /// CultureInfo.InvariantCulture keeps "35.5" from being misread on a machine whose
            /// culture uses a comma as the decimal separator.
            /// </summary>
            private string _weight;
            public string weight
            {
                get { return _weight; }
                set { _weight = value; }
            }

            private string _sandCost;
            public string sandCost
            {
                get { return _sandCost; }
                set { _sandCost = value; }
            }

            private string _totalFreight;
            public string totalFreight
            {
                get { return _totalFreight; }
                set { _totalFreight = value; }
            }

            private string _settlementCost;
            public string settlementCost
            {
                get { return _settlementCost; }
                set { _settlementCost = value; }
            }

            private string _vehicleNum;
            public string vehicleNum
            {
                get { return _vehicleNum; }
                set { _vehicleNum = value; }
            }

            private string _electronicNumber;
            public string electronicNumber
            {
                get { return _electronicNumber; }
                set { _electronicNumber = value; }
            }

            private string _driverName;
            public string driverName
            {
                get { return _driverName; }
                set { _driverName = value; }
            }

            private string _driverPhone;
            public string driverPhone
            {
                get { return _driverPhone; }
                set { _driverPhone = value; }
            }

            private string _driverCompany;
            public string driverCompany
            {
                get { return _driverCompany; }
                set { _driverCompany = value; }
            }

            /// <summary>
            /// time1 and status are free strings: this class neither checks a date format nor
            /// limits status to a fixed set of values, so any text assigned to them passes through
            /// unchanged.
            /// </summary>
            private string _time1;
            public string time1
            {
                get { return _time1; }
                set { _time1 = value; }
            }

            private string _status;
            public string status
            {
                get { return _status; }
                set { _status = value; }
            }
        }

        /// <summary>
        /// 查询运单返回数据
        /// </summary>
        public class CHeckWayBillReturnMsg
        {
            /// <summary>
            /// code is an int, so it reads 0 until it is assigned, and an object that was never
            /// filled cannot be told apart from one that really received 0. msg and data read null
            /// in the same case.
            /// </summary>
            private int _code;
            public int code
            {
                get { return _code; }
                set { _code = value; }
            }

            private string _msg;
            public string msg
            {
                get { return _msg; }
                set { _msg = value; }
            }

            /// <summary>
            /// data holds a single CHeckWayBill, not an array, unlike WayBillInfoReturnMsg. It
            /// stays null until assigned, so reading data.waybillNo without a null check throws
            /// NullReferenceException when no record was set.
            /// </summary>
            private CHeckWayBill _data;
            public CHeckWayBill data
            {
                get { return _data; }
                set { _data = value; }
            }
        }

        /// <summary>
        /// 车辆信息数据
        /// </summary>
        public class ReturnCarInfo
        {
            /// <summary>
            /// Vehicle record in which dates (buyDate, annualInspection, scrappedDate), load
            /// figures (weight, mostWeight) and deposit amounts are all strings. Comparing weight
            /// with mostWeight, or deposit with remainDeposit, needs parsing first, because as text
            /// "9" sorts after "10". Nothing in this class keeps remainDeposit at or below deposit,
            /// or weight at or below mostWeight.
            /// </summary>
            private string _frameNumber;
            public string frameNumber
            {
                get { return _frameNumber; }
                set { _frameNumber = value; }
            }

            private string _engineNumber;
            public string engineNumber
            {
                get { return _engineNumber; }
                set { _engineNumber = value; }
            }
            private string _buyDate;
            public string buyDate
            {
                get { return _buyDate; }
                set { _buyDate = value; }
            }
            private string _annualInspection;
            public string annualInspection
            {
                get { return _annualInspection; }
                set { _annualInspection = value; }
            }
            private string _scrappedDate;
            public string scrappedDate
            {
                get { return _scrappedDate; }
                set { _scrappedDate = value; }
            }
            private string _driverName;
            public string driverName
            {
                get { return _driverName; }
                set { _driverName = value; }
            }
            private string _driverPhone;
            public string driverPhone
            {
                get { return _driverPhone; }
                set { _driverPhone = value; }
            }
            private string _vehicleNum;
            public string vehicleNum
            {
                get { return _vehicleNum; }
                set { _vehicleNum = value; }
            }
            /// <summary>
            /// electronicNumber and vehicleNum recur under the same names, always as strings, in
            /// CHeckWayBill, WayBillInfo, UpdateCarInfoData, UploadWeightData, sctCarInfo and
            /// WriteEntranceData. A value read from one of these can therefore be assigned to
            /// another without conversion.
            /// </summary>
            private string _electronicNumber;
            public string electronicNumber
            {
                get { return _electronicNumber; }
                set { _electronicNumber= value; }
            }
            private string _companyName;
            public string companyName
            {
                get { return _companyName; }
                set { _companyName = value; }
            }
            private string _vehicleTypeName;
            public string vehicleTypeName
            {
                get { return _vehicleTypeName; }
                set { _vehicleTypeName = value; }
            }
            private string _weight;
            public string weight
            {
                get { return _weight; }
                set { _weight = value; }
            }
            private string _mostWeight;
            public string mostWeight
            {
                get { return _mostWeight; }
                set { _mostWeight = value; }
            }
            private string _deposit;
            public string deposit
            {
                get { return _deposit; }
                set { _deposit = value; }
            }
            private string _remainDeposit;
            public string remainDeposit
            {
                get { return _remainDeposit; }
                set { _remainDeposit = value; }
            }
            /// <summary>
            /// writeCard is also a property of UpdateCarInfoData, and both are strings, so a value
            /// read here can be copied into a push payload unchanged. No set of allowed values is
            /// fixed in either class.
            /// </summary>
            private string _writeCard;
            public string writeCard
            {
                get { return _writeCard; }
                set { _writeCard = value; }
            }
        }

        /// <summary>
        /// 车辆信息返回数据
        /// </summary>
        public class ReturnCarInfoReturnMsg
        {
            /// <summary>
            /// Same envelope as the other replies: code reads 0 and msg reads null until they are
            /// assigned.
            /// </summary>
            private int _code;
            public int code
            {
                get { return _code; }
                set { _code = value; }
            }
            private string _msg;
            public string msg
            {
                get { return _msg; }
                set { _msg = value; }
            }

            /// <summary>
            /// data is an array, so it may hold zero, one or many vehicles. It stays null until
            /// assigned, and null and an empty array need separate checks before data[0] is read;
            /// otherwise NullReferenceException or IndexOutOfRangeException follows.
            /// </summary>
            private ReturnCarInfo[] _data;
            public ReturnCarInfo[] data
            {
                get { return _data; }
                set { _data = value; }
            }

        }

        

        /// <summary>
        /// 返回消息
        /// </summary>
        public class ReturnMsg
        {
            /// <summary>
            /// Generic reply whose code reads 0 until it is assigned, as in the other envelopes.
            /// </summary>
            private int _code;
            public int code
            {
                get { return _code; }
                set { _code = value; }
            }

            private string _msg;
            public string msg
            {
                get { return _msg; }
                set { _msg = value; }
            }

            /// <summary>
            /// data is a plain string here, not a typed record. Any structured content placed in it
            /// stays as text and has to be parsed separately by the code that reads it.
            /// </summary>
            private string _data;
            public string data
            {
                get { return _data; }
                set { _data = value; }
            }
        }

        /// <summary>
        /// 授权字符串返回值
        /// </summary>
        public class ReturnToken
        {
            /// <summary>
            /// access_token, token_type, expires_in, refresh_token and scope match the field names
            /// of an OAuth 2.0 token response. They are in snake_case, unlike the camelCase names
            /// elsewhere in this file. If these objects are serialized by property name, renaming
            /// one of these properties changes the key it maps to.
            /// </summary>
            private string _access_token;
            public string access_token
            {
                get { return _access_token; }
                set { _access_token = value; }
            }
            private string _avatar;
            public string avatar
            {
                get { return _avatar; }
                set { _avatar = value; }
            }
            private string _category;
            public string category
            {
                get { return _category; }
                set { _category = value; }
            }
            private string _dept_id;
            public string dept_id
            {
                get { return _dept_id; }
                set { _dept_id = value; }
            }
            /// <summary>
            /// expires_in is a string, so a lifetime such as "3600" has to be parsed to a number
            /// before it can drive expiry. This class records no issue time, so the code that holds
            /// the object must note when it received the token to know when the token runs out.
            /// </summary>
            private string _expires_in;
            public string expires_in
            {
                get { return _expires_in; }
                set { _expires_in = value; }
            }
            private string _license;
            public string license
            {
                get { return _license; }
                set { _license = value; }
            }
            private string _phone;
            public string phone
            {
                get { return _phone; }
                set { _phone = value; }
            }
            private string _realname;
            public string realname
            {
                get { return _realname; }
                set { _realname = value; }
            }
            /// <summary>
            /// refresh_token is kept beside access_token with no link between them enforced here.
            /// Replacing one without the other leaves the object holding values from two different
            /// replies.
            /// </summary>
            private string _refresh_token;
            public string refresh_token
            {
                get { return _refresh_token; }
                set { _refresh_token = value; }
            }
            private string _scope;
            public string scope
            {
                get { return _scope; }
                set { _scope = value; }
            }
            /// <summary>
            /// tenant_id, dept_id and user_id are strings even where they may look numeric, so
            /// leading zeros or non-digit text survive unchanged.
            /// </summary>
            private string _tenant_id;
            public string tenant_id
            {
                get { return _tenant_id; }
                set { _tenant_id = value; }
            }
            private string _token_type;
            public string token_type
            {
                get { return _token_type; }
                set { _token_type = value; }
            }
            private string _user_id;
            public string user_id
            {
                get { return _user_id; }
                set { _user_id = value; }
            }
            private string _username;
            public string username
            {
                get { return _username; }
                set { _username = value; }
            }
        }

        /// <summary>
        /// 推送数据信息
        /// </summary>
        public class UpdateCarInfoData
        {
            /// <summary>
            /// Push payload for a vehicle: three named properties plus the spare slots other1 to
            /// other5. Every property defaults to null, so an unused slot stays null unless the
            /// code that fills the object sets an empty string.
            /// </summary>
            private string _electronicNumber;
            public string electronicNumber
            {
                get { return _electronicNumber; }
                set { _electronicNumber = value; }
            }
            private string _vehicleNum;
            public string vehicleNum
            {
                get { return _vehicleNum; }
                set { _vehicleNum = value; }
            }
            private string _writeCard;
            public string writeCard
            {
                get { return _writeCard; }
                set { _writeCard = value; }
            }


            /// <summary>
            /// other1 to other5 appear with the same names in sctCarInfo and WriteEntranceData.
            /// Nothing here ties a slot to a meaning, so the sender and the receiver must agree on
            /// what each slot holds.
            /// </summary>
            private string _other1;
            public string other1
            {
                get { return _other1; }
                set { _other1 = value; }
            }

            private string _other2;
            public string other2
            {
                get { return _other2; }
                set { _other2 = value; }
            }

            private string _other3;
            public string other3
            {
                get { return _other3; }
                set { _other3 = value; }
            }

            private string _other4;
            public string other4
            {
                get { return _other4; }
                set { _other4 = value; }
            }

            private string _other5;
            public string other5
            {
                get { return _other5; }
                set { _other5 = value; }
            }
        }




        /// <summary>
        /// 推送运单号
        /// </summary>
        public class UpdateWaybillData
        {
           /// <summary>
           /// The list is not created by this class. A new UpdateWaybillData has waybillNoList
           /// null, so calling waybillNoList.Add before a List&lt;string&gt; is assigned throws
           /// NullReferenceException. The getter returns the stored list itself, so adding to it
           /// changes what this object holds. Duplicate and empty entries are not filtered.
           /// </summary>
           private List<string> _waybillNoList;
            public List<string> waybillNoList
            {
                get { return _waybillNoList; }
                set { _waybillNoList = value; }
            }
        }

        /// <summary>
        /// 上传称重信息数据实体
        /// </summary>
        public class UploadWeightData
        {
            /// <summary>
            /// Weighing record for upload. Identifiers, names and every time value are strings,
            /// while the five weights, price and money are decimal. The decimals default to 0, so
            /// an unset weight reads as a real 0, not as null. No property is derived from another:
            /// netWeight keeps whatever was last assigned to it, even after grossWeight or
            /// tareWeight change.
            /// </summary>
            private string _waybillNo;//交易平台运单号
            public string waybillNo
            {
                get { return _waybillNo; }
                set { _waybillNo = value; }
            }

            private string _vehicleNum;//车牌号
            public string vehicleNum
            {
                get { return _vehicleNum; }
                set { _vehicleNum = value; }
            }

            private string _electronicNumber;//电子运单号
            public string electronicNumber
            {
                get { return _electronicNumber; }
                set { _electronicNumber = value; }
            }

            private string _sandSiteCode;//采砂场code
            public string sandSiteCode
            {
                get { return _sandSiteCode; }
                set { _sandSiteCode = value; }
            }

            private string _stationId;//工作站ID
            public string stationId
            {
                get { return _stationId; }
                set { _stationId = value; }
            }

            private string _stationName;//工作站名称
            public string stationName
            {
                get { return _stationName; }
                set { _stationName = value; }
            }

            /// <summary>
            /// This record carries three separate identifiers, waybillNo, electronicNumber and
            /// serialNumber, and nothing here keeps them consistent with one another.
            /// </summary>
            private string _serialNumber;//称重单据号
            public string serialNumber
            {
                get { return _serialNumber; }
                set { _serialNumber = value; }
            }

            /// <summary>
            /// carNumber and vehicleNum are held as two independent strings, with no check that
            /// they match.
            /// </summary>
            private string _carNumber;//称重车号
            public string carNumber
            {
                get { return _carNumber; }
                set { _carNumber = value; }
            }

            /// <summary>
            /// poundType is plain text. The allowed values are not listed or checked in this class.
            /// </summary>
            private string _poundType;//称重类型 数据字典
            public string poundType
            {
                get { return _poundType; }
                set { _poundType = value; }
            }

            private string _consigner;//发货单位
            public string consigner
            {
                get { return _consigner; }
                set { _consigner = value; }
            }

            private string _consignee;//收货单位
            public string consignee
            {
                get { return _consignee; }
                set { _consignee = value; }
            }

            private string _variety;//货物品种
            public string variety
            {
                get { return _variety; }
                set { _variety = value; }
            }

            private string _specification;//规格
            public string specification
            {
                get { return _specification; }
                set { _specification = value; }
            }

            /// <summary>
            /// decimal stores values such as 30.25 exactly in base ten, unlike double. No unit or
            /// rounding is fixed here, so the code that sets the five weights must use one scale
            /// for all of them.
            /// </summary>
            private decimal _grossWeight;//毛重
            public decimal grossWeight
            {
                get { return _grossWeight; }
                set { _grossWeight = value; }
            }

            private decimal _tareWeight;//皮重
            public decimal tareWeight
            {
                get { return _tareWeight; }
                set { _tareWeight = value; }
            }

            private decimal _netWeight;//净重
            public decimal netWeight
            {
                get { return _netWeight; }
                set { _netWeight = value; }
            }

            private decimal _deductionWeight;//扣重
            public decimal deductionWeight
            {
                get { return _deductionWeight; }
                set { _deductionWeight = value; }
            }

            private decimal _actualWeight;//实重
            public decimal actualWeight
            {
                get { return _actualWeight; }
                set { _actualWeight = value; }
            }

            /// <summary>
            /// money is not computed from price and a weight. Setting price to 40 and actualWeight
            /// to 20 leaves money at 0 until it is assigned as well.
            /// </summary>
            private decimal _price;//单价
            public decimal price
            {
                get { return _price; }
                set { _price = value; }
            }

            private decimal _money;//金额
            public decimal money
            {
                get { return _money; }
                set { _money = value; }
            }

            /// <summary>
            /// Unlike the weights, coefficient, capacity and weighingCharges are strings. They can
            /// be null or non-numeric text, so they must be parsed before being combined with the
            /// decimal fields.
            /// </summary>
            private string _coefficient;//系数
            public string coefficient
            {
                get { return _coefficient; }
                set { _coefficient = value; }
            }

            private string _capacity;//载重量
            public string capacity
            {
                get { return _capacity; }
                set { _capacity = value; }
            }

            private string _weighingCharges;//称重费
            public string weighingCharges
            {
                get { return _weighingCharges; }
                set { _weighingCharges = value; }
            }

            private string _grossWeighman;//毛重司磅员
            public string grossWeighman
            {
                get { return _grossWeighman; }
                set { _grossWeighman = value; }
            }

            private string _tareWeighman;//皮重司磅员
            public string tareWeighman
            {
                get { return _tareWeighman; }
                set { _tareWeighman = value; }
            }

            private string _grossPoundNumber;//毛重磅称号
            public string grossPoundNumber
            {
                get { return _grossPoundNumber; }
                set { _grossPoundNumber = value; }
            }

            private string _tarePoundNumber;//皮重磅称号
            public string tarePoundNumber
            {
                get { return _tarePoundNumber; }
                set { _tarePoundNumber = value; }
            }

            /// <summary>
            /// The five time properties are strings with no enforced format. Sorting or comparing
            /// firstWeighingTime with secondWeighingTime works only if the code that writes them
            /// uses one sortable format throughout.
            /// </summary>
            private string _grossWeightTime;//获取毛重时间
            public string grossWeightTime
            {
                get { return _grossWeightTime; }
                set { _grossWeightTime = value; }
            }

            private string _tareWeightTime;//获取皮重时间
            public string tareWeightTime
            {
                get { return _tareWeightTime; }
                set { _tareWeightTime = value; }
            }

            private string _firstWeighingTime;//首次称重时间
            public string firstWeighingTime
            {
                get { return _firstWeighingTime; }
                set { _firstWeighingTime = value; }
            }

            private string _secondWeighingTime;//二次称重时间
            public string secondWeighingTime
            {
                get { return _secondWeighingTime; }
                set { _secondWeighingTime = value; }
            }

            private string _weighingTime;//称重完成时间
            public string weighingTime
            {
                get { return _weighingTime; }
                set { _weighingTime = value; }
            }

            private string _updateUser;//修改人
            public string updateUser
            {
                get { return _updateUser; }
                set { _updateUser = value; }
            }

            private string _updateTime;//修改时间
            public string updateTime
            {
                get { return _updateTime; }
                set { _updateTime = value; }
            }

            private string _remarks;//备注
            public string remarks
            {
                get { return _remarks; }
                set { _remarks = value; }
            }

            private string _timesOfPrints;//打印次数
            public string timesOfPrints
            {
                get { return _timesOfPrints; }
                set { _timesOfPrints = value; }
            }

            /// <summary>
            /// The upload flags are strings, not bool, so the values that mean yes and no are
            /// whatever the writing code uses. A null flag is a third state, distinct from either
            /// value.
            /// </summary>
            private string _isUpload;//是否上传交易平台
            public string isUpload
            {
                get { return _isUpload; }
                set { _isUpload = value; }
            }

            private string _isUploadCloud;//是否上传 采砂场到矿交易平台
            public string isUploadCloud
            {
                get { return _isUploadCloud; }
                set { _isUploadCloud = value; }
            }

            /// <summary>
            /// memo1 to memo6 carry the specific meanings given in their trailing comments, but
            /// neither their names nor their types show this. memo7 to memo18 have no assigned
            /// meaning here. Writing data into a different slot changes what the receiver reads, so
            /// the slot-to-meaning mapping has to stay as commented.
            /// </summary>
            private string _memo1;//开始磅房
            public string memo1
            {
                get { return _memo1; }
                set { _memo1 = value; }
            }
            private string _memo2;//停泊位
            public string memo2
            {
                get { return _memo2; }
                set { _memo2 = value; }
            }
            private string _memo3;//司机手机号
            public string memo3
            {
                get { return _memo3; }
                set { _memo3 = value; }
            }
            private string _memo4;//面板温度
            public string memo4
            {
                get { return _memo4; }
                set { _memo4 = value; }
            }
            private string _memo5;//内板温度
            public string memo5
            {
                get { return _memo5; }
                set { _memo5 = value; }
            }
            private string _memo6;//结束磅房
            public string memo6
            {
                get { return _memo6; }
                set { _memo6 = value; }
            }
            private string _memo7;//备注7
            public string memo7
            {
                get { return _memo7; }
                set { _memo7 = value; }
            }
            private string _memo8;//备注8
            public string memo8
            {
                get { return _memo8; }
                set { _memo8 = value; }
            }
            private string _memo9;//备注9
            public string memo9
            {
                get { return _memo9; }
                set { _memo9 = value; }
            }
            private string _memo10;//备注10
            public string memo10
            {
                get { return _memo10; }
                set { _memo10 = value; }
            }
            private string _memo11;//备注11
            public string memo11
            {
                get { return _memo11; }
                set { _memo11 = value; }
            }
            private string _memo12;//备注12
            public string memo12
            {
                get { return _memo12; }
                set { _memo12 = value; }
            }
            private string _memo13;//备注13
            public string memo13
            {
                get { return _memo13; }
                set { _memo13 = value; }
            }
            private string _memo14;//备注14
            public string memo14
            {
                get { return _memo14; }
                set { _memo14 = value; }
            }
            private string _memo15;//备注15
            public string memo15
            {
                get { return _memo15; }
                set { _memo15 = value; }
            }
            private string _memo16;//备注16
            public string memo16
            {
                get { return _memo16; }
                set { _memo16 = value; }
            }
            private string _memo17;//备注17
            public string memo17
            {
                get { return _memo17; }
                set { _memo17 = value; }
            }
            private string _memo18;//备注18
            public string memo18
            {
                get { return _memo18; }
                set { _memo18 = value; }
            }
            private string _sign;//标志
            public string sign
            {
                get { return _sign; }
                set { _sign = value; }
            }


            /// <summary>
            /// payment and payType are free strings. No set of valid values is defined here.
            /// </summary>
            private string _payment;//付款版
            public string payment
            {
                get { return _payment; }
                set { _payment = value; }
            }
            private string _payType;//支付方式
            public string payType
            {
                get { return _payType; }
                set { _payType = value; }
            }

            /// <summary>
            /// grossDirection, grossWeightWay and grossIdStatus each have a tare counterpart, as do
            /// the weighman, pound number and time properties above. The two halves of each pair
            /// are set independently, so one can be null while the other is filled.
            /// </summary>
            private string _grossDirection;
            public string grossDirection
            {
                get { return _grossDirection; }
                set { _grossDirection = value; }
            }
            private string _tareDirection;
            public string tareDirection
            {
                get { return _tareDirection; }
                set { _tareDirection = value; }
            }
            /// <summary>
            /// icid and rfid are separate string identifiers with no enforced link to
            /// electronicNumber or vehicleNum. A record may carry any mix of them, including none.
            /// </summary>
            private string _icid;
            public string icid
            {
                get { return _icid; }
                set { _icid = value; }
            }

            private string _rfid;
            public string rfid
            {
                get { return _rfid; }
                set { _rfid = value; }
            }

            /// <summary>
            /// checker, checkTime and checkStatus are set independently, so a record can carry a
            /// checkStatus with no checker or time. This class does not tie them together.
            /// </summary>
            private string _checker;
            public string checker
            {
                get { return _checker; }
                set { _checker = value; }
            }
            private string _checkTime;
            public string checkTime
            {
                get { return _checkTime; }
                set { _checkTime = value; }
            }
            private string _checkStatus;
            public string checkStatus
            {
                get { return _checkStatus; }
                set { _checkStatus = value; }
            }

            private string _grossWeightWay;
            public string grossWeightWay
            {
                get { return _grossWeightWay; }
                set { _grossWeightWay = value; }
            }
            private string _tareWeightWay;
            public string tareWeightWay
            {
                get { return _tareWeightWay; }
                set { _tareWeightWay = value; }
            }
            private string _grossIdStatus;
            public string grossIdStatus
            {
                get { return _grossIdStatus; }
                set { _grossIdStatus = value; }
            }
            private string _tareIdStatus;
            public string tareIdStatus
            {
                get { return _tareIdStatus; }
                set { _tareIdStatus = value; }
            }
        }

        /// <summary>
        /// 上传数据实体
        /// </summary>
        public class VehicleDataBean
        {
            /// <summary>
            /// Wraps one UploadWeightData under Entity, the only property in this file whose name
            /// starts with a capital letter. If serialized by property name, the record nests under
            /// that key. Entity is null until assigned. The wrapper holds a reference, so changing
            /// the record after assigning it also changes what the wrapper carries.
            /// </summary>
            private UploadWeightData _entity;

            public UploadWeightData Entity
            {
                get { return _entity; }
                set { _entity = value; }
            }
        }

        /// <summary>
        /// 运单信息数据
        /// </summary>
        public class WayBillInfo
        {
            /// <summary>
            /// Has the same properties, names and string types as CHeckWayBill. The two differ only
            /// in the reply that carries them: WayBillInfoReturnMsg holds an array of WayBillInfo,
            /// while CHeckWayBillReturnMsg holds a single CHeckWayBill. Because they are unrelated
            /// classes, one cannot be assigned to the other, and copying means moving each property
            /// across.
            /// </summary>
            private string _orderNo;
            public string orderNo
            {
                get { return _orderNo; }
                set { _orderNo = value; }
            }

            private string _waybillNo;
            public string waybillNo
            {
                get { return _waybillNo; }
                set { _waybillNo = value; }
            }

            private string _customerName;
            public string customerName
            {
                get { return _customerName; }
                set { _customerName = value; }
            }

            private string _sandSite;
            public string sandSite
            {
                get { return _sandSite; }
                set { _sandSite = value; }
            }

            private string _sandSiteCode;
            public string sandSiteCode
            {
                get { return _sandSiteCode; }
                set { _sandSiteCode = value; }
            }

            private string _sandType;
            public string sandType
            {
                get { return _sandType; }
                set { _sandType = value; }
            }

            private string _useSandDate;
            public string useSandDate
            {
                get { return _useSandDate; }
                set { _useSandDate = value; }
            }

            private string _model;
            public string model
            {
                get { return _model; }
                set { _model = value; }
            }

            private string _sandPrice;
            public string sandPrice
            {
                get { return _sandPrice; }
                set { _sandPrice = value; }
            }

            private string _address;
            public string address
            {
                get { return _address; }
                set { _address = value; }
            }

            private string _transportationMileage;
            public string transportationMileage
            {
                get { return _transportationMileage; }
                set { _transportationMileage = value; }
            }

            private string _volume;
            public string volume
            {
                get { return _volume; }
                set { _volume = value; }
            }

            private string _weight;
            public string weight
            {
                get { return _weight; }
                set { _weight = value; }
            }

            private string _sandCost;
            public string sandCost
            {
                get { return _sandCost; }
                set { _sandCost = value; }
            }

            private string _totalFreight;
            public string totalFreight
            {
                get { return _totalFreight; }
                set { _totalFreight = value; }
            }

            private string _settlementCost;
            public string settlementCost
            {
                get { return _settlementCost; }
                set { _settlementCost = value; }
            }

            private string _vehicleNum;
            public string vehicleNum
            {
                get { return _vehicleNum; }
                set { _vehicleNum = value; }
            }

            private string _electronicNumber;
            public string electronicNumber
            {
                get { return _electronicNumber; }
                set { _electronicNumber = value; }
            }

            private string _driverName;
            public string driverName
            {
                get { return _driverName; }
                set { _driverName = value; }
            }

            private string _driverPhone;
            public string driverPhone
            {
                get { return _driverPhone; }
                set { _driverPhone = value; }
            }

            private string _driverCompany;
            public string driverCompany
            {
                get { return _driverCompany; }
                set { _driverCompany = value; }
            }

            private string _time1;
            public string time1
            {
                get { return _time1; }
                set { _time1 = value; }
            }

            /// <summary>
            /// status is a free string, as in CHeckWayBill. Any text assigned passes through
            /// unchanged, and null is possible when it is never set.
            /// </summary>
            private string _status;
            public string status
            {
                get { return _status; }
                set { _status = value; }
            }
        }

        /// <summary>
        /// 查询运单返回数据
        /// </summary>
        public class WayBillInfoReturnMsg
        {
            /// <summary>
            /// Same envelope as CHeckWayBillReturnMsg, and its summary is identical, so the type of
            /// data is what tells the two apart.
            /// </summary>
            private int _code;
            public int code
            {
                get { return _code; }
                set { _code = value; }
            }

            private string _msg;
            public string msg
            {
                get { return _msg; }
                set { _msg = value; }
            }

            /// <summary>
            /// data is null until assigned and may be empty, so data.Length has to be checked
            /// before data[0] is read.
            /// </summary>
            private WayBillInfo[] _data;
            public WayBillInfo[] data
            {
                get { return _data; }
                set { _data = value; }
            }
        }


        /// <summary>
        /// 推送子车道数据
        /// </summary>
        public struct sctCarInfo
        {
            /// <summary>
            /// A struct, unlike every other type here. Assigning or passing it copies all nine
            /// string references, so setting a property on a copy leaves the original unchanged.
            /// Writing list[i].driverName = x for a List&lt;sctCarInfo&gt; does not compile; the
            /// item must be read, changed and stored back. default(sctCarInfo) has every property
            /// null.
            /// </summary>
            private string _driverName;
            public string driverName
            {
                get { return _driverName; }
                set { _driverName = value; }
            }
            private string _electronicNumber;
            public string electronicNumber
            {
                get { return _electronicNumber; }
                set { _electronicNumber = value; }
            }
            private string _driverPhone;
            public string driverPhone
            {
                get { return _driverPhone; }
                set { _driverPhone = value; }
            }
            private string _vehicleNum;
            public string vehicleNum
            {
                get { return _vehicleNum; }
                set { _vehicleNum = value; }
            }
            private string _other1;
            public string other1
            {
                get { return _other1; }
                set { _other1 = value; }
            }

            private string _other2;
            public string other2
            {
                get { return _other2; }
                set { _other2 = value; }
            }

            private string _other3;
            public string other3
            {
                get { return _other3; }
                set { _other3 = value; }
            }

            private string _other4;
            public string other4
            {
                get { return _other4; }
                set { _other4 = value; }
            }

            private string _other5;
            public string other5
            {
                get { return _other5; }
                set { _other5 = value; }
            }
        }

        /// <summary>
        /// 上传 写入终端数据
        /// </summary>
        public class WriteEntranceData
        {
            /// <summary>
            /// Entry record combining the creating user's name, the driver, vehicle, site and
            /// waybill number, and five spare slots. All are strings that default to null. sandSite
            /// and sandSiteCode travel together as in the waybill records, and nothing here checks
            /// that the name matches the code.
            /// </summary>
            private string _createUserName;
            public string createUserName
            {
                get { return _createUserName; }
                set { _createUserName = value; }
            }
            private string _driverName;
            public string driverName
            {
                get { return _driverName; }
                set { _driverName = value; }
            }
            private string _electronicNumber;
            public string electronicNumber
            {
                get { return _electronicNumber; }
                set { _electronicNumber = value; }
            }
            private string _sandSite;
            public string sandSite
            {
                get { return _sandSite; }
                set { _sandSite = value; }
            }
            private string _sandSiteCode;
            public string sandSiteCode
            {
                get { return _sandSiteCode; }
                set { _sandSiteCode = value; }
            }
            private string _vehicleNum;
            public string vehicleNum
            {
                get { return _vehicleNum; }
                set { _vehicleNum = value; }
            }
            /// <summary>
            /// waybillNo is the same string key used by CHeckWayBill, WayBillInfo and
            /// UploadWeightData, so a value taken from a lookup reply can be passed through
            /// unchanged.
            /// </summary>
            private string _waybillNo;
            public string waybillNo
            {
                get { return _waybillNo; }
                set { _waybillNo = value; }
            }

            private string _other1;
            public string other1
            {
                get { return _other1; }
                set { _other1 = value; }
            }

            private string _other2;
            public string other2
            {
                get { return _other2; }
                set { _other2 = value; }
            }

            private string _other3;
            public string other3
            {
                get { return _other3; }
                set { _other3 = value; }
            }

            private string _other4;
            public string other4
            {
                get { return _other4; }
                set { _other4 = value; }
            }

            /// <summary>
            /// other5 is the last of the five spare slots. As in UpdateCarInfoData and sctCarInfo,
            /// it has no meaning fixed here and stays null unless it is filled.
            /// </summary>
            private string _other5;
            public string other5
            {
                get { return _other5; }
                set { _other5 = value; }
            }
        }
    }

    
}
