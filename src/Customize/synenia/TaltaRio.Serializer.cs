/*
 * Holds the data shapes used to talk to the remote weighing service: a cached access token with
 * its own expiry, the common reply envelope, the token reply, and the flat weighing record that is
 * sent as a request body. RKToken decides validity by itself, so callers only assign Code and read
 * IsValid. RkWeighInfo is filled from a stored weighing record and serialized as the upload
 * payload. The two reply types are deserialized from response text, and their code field is
 * compared with 200 to tell success.
 */
using System;

namespace Customize.synenia
{
    public partial class TaltaRio
    {
        /// <summary>
        /// Token cache shared by every request; assigning Code also sets the expiry, so the two
        /// never need to be set separately.
        /// </summary>
        public class RKToken
        {
            /// <summary>
            /// Last token text assigned; null until the first assignment.
            /// </summary>
            private string _code;
            /// <summary>
            /// Defaults to DateTime.MinValue, so a new token is invalid even before any code is
            /// set.
            /// </summary>
            private DateTime _expireTime;

            public RKToken()
            {
            }

            public string Code
            {
                get
                {
                    return _code;
                }

                set
                {
                    // An empty or whitespace code marks the token as expired right away, which
                    // forces IsValid to false and makes the next request fetch a new one.
                    if (string.IsNullOrWhiteSpace(value))
                    {
                        // One second in the past rather than now, so the strict less-than check in
                        // IsValid fails at once.
                        ExpireTime = DateTime.Now.AddSeconds(-1);
                    }
                    else if (value != _code)
                    {
                        // Only a code that differs from the current one starts a new lifetime of
                        // 1700 seconds (28 min 20 s). Re-assigning the same text keeps the old
                        // expiry, so a token can't be kept alive by setting it again. For example,
                        // a code set at 10:00:00 stays valid until 10:28:20.
                        ExpireTime = DateTime.Now.AddSeconds(1700);
                    }
                    // The code is stored after the expiry is updated in every branch, including
                    // the same-code case where only the expiry stays put.
                    _code = value;
                }
            }

            public DateTime ExpireTime
            {
                get
                {
                    return _expireTime;
                }

                set
                {
                    _expireTime = value;
                }
            }

            public bool IsValid
            {
                get
                {
                    // Both conditions are needed: a code past its expiry, or a missing code with a
                    // future expiry, is treated as invalid. The comparison uses local time, as the
                    // setter does.
                    return !string.IsNullOrWhiteSpace(Code) && DateTime.Now < ExpireTime;
                }
            }
        }

        /// <summary>
        /// Common reply envelope; only code is read by callers, and 200 means success.
        /// </summary>
        public class RkResponse
        {
            /// <summary>
            /// Starts at -1 so a reply body without a code field never counts as the 200 success
            /// value.
            /// </summary>
            public int code { get; set; } = -1;
            /// <summary>
            /// Text sent back by the service; the callers shown here only log the raw response and
            /// never read this field.
            /// </summary>
            public String message { get; set; }
        }

        /// <summary>
        /// Flat upload payload whose property names, in their exact casing, are what gets
        /// serialized into the request body. Every field is a string, so numbers and times arrive
        /// already formatted by the code that fills it.
        /// </summary>
        public class RkWeighInfo
        {
			/// <summary>
			/// Plain backing fields with no checks; any value, including null, passes straight
			/// through to the payload.
			/// </summary>
			private string _id;
			private string _serialNumber;
			private string _stationid;
			private string _stationname;
			private string _carNumber;
			private string _variety;
			private string _specification;
			private string _poundType;
			private string _weighingType;
			private string _grossWeighman;
			/// <summary>
			/// Times are kept as the text from the stored record, with no parsing or reformatting
			/// here.
			/// </summary>
			private string _grossWeightTime;
			/// <summary>
			/// Weight values are strings because GetTranslateModel converts the stored numbers with
			/// ToString() before assigning them.
			/// </summary>
			private string _grossWeight;
			private string _tareWeighman;
			private string _tareWeightTime;
			private string _tareWeight;
			/// <summary>
			/// Net, deduction and actual weights are copied as they are; nothing here recomputes
			/// one from the others.
			/// </summary>
			private string _netWeight;
			private string _deductionWeight;
			private string _actualWeight;
			private string _unit1;
			private string _consigner;
			private string _consignee;
			private string _remarks;
			private string _weighingTime;
			private string _updateTime;
			/// <summary>
			/// Carries the record status text unchanged. The upload logic uses its own lower-cased
			/// copy of the stored status, not this field, to choose which endpoint to call.
			/// </summary>
			private string _dataStatus;

			/// <summary>
			/// 记录标识
			/// </summary>
			public String id
            {
                get
                {
                    return _id;
                }

                set
                {
                    _id = value;
                }
            }
			/// <summary>
			/// 磅单号
			/// </summary>
            public string serialNumber
            {
                get
                {
                    return _serialNumber;
                }

                set
                {
                    _serialNumber = value;
                }
            }
			/// <summary>
			/// 站点标识
			/// </summary>
            public string stationid
            {
                get
                {
                    return _stationid;
                }

                set
                {
                    _stationid = value;
                }
            }
			/// <summary>
			/// 站点名称
			/// </summary>
            public string stationname
            {
                get
                {
                    return _stationname;
                }

                set
                {
                    _stationname = value;
                }
            }
			/// <summary>
			/// 车牌号码
			/// </summary>
            public string carNumber
            {
                get
                {
                    return _carNumber;
                }

                set
                {
                    _carNumber = value;
                }
            }
			/// <summary>
			/// 物料品名
			/// </summary>
            public string variety
            {
                get
                {
                    return _variety;
                }

                set
                {
                    _variety = value;
                }
            }
			/// <summary>
			/// 规格
			/// </summary>
            public string specification
            {
                get
                {
                    return _specification;
                }

                set
                {
                    _specification = value;
                }
            }
			/// <summary>
			/// 过磅类型标识
			/// </summary>
            public string poundType
            {
                get
                {
                    return _poundType;
                }

                set
                {
                    _poundType = value;
                }
            }
			/// <summary>
			/// 过磅方式标识
			/// </summary>
            public string weighingType
            {
                get
                {
                    return _weighingType;
                }

                set
                {
                    _weighingType = value;
                }
            }
			/// <summary>
			/// 毛重操作员
			/// </summary>
            public string grossWeighman
            {
                get
                {
                    return _grossWeighman;
                }

                set
                {
                    _grossWeighman = value;
                }
            }
			/// <summary>
			/// 毛重时间
			/// </summary>
            public String grossWeightTime
            {
                get
                {
                    return _grossWeightTime;
                }

                set
                {
                    _grossWeightTime = value;
                }
            }
			/// <summary>
			/// 毛重重量
			/// </summary>
            public string grossWeight
            {
                get
                {
                    return _grossWeight;
                }

                set
                {
                    _grossWeight = value;
                }
            }
			/// <summary>
			/// 皮重操作员
			/// </summary>
            public string tareWeighman
            {
                get
                {
                    return _tareWeighman;
                }

                set
                {
                    _tareWeighman = value;
                }
            }
			/// <summary>
			/// 皮重时间
			/// </summary>
            public String tareWeightTime
            {
                get
                {
                    return _tareWeightTime;
                }

                set
                {
                    _tareWeightTime = value;
                }
            }

			/// <summary>
			/// 皮重重量
			/// </summary>
            public string tareWeight
            {
                get
                {
                    return _tareWeight;
                }

                set
                {
                    _tareWeight = value;
                }
            }
			/// <summary>
			/// 毛皮净重(t)
			/// </summary>
            public string netWeight
            {
                get
                {
                    return _netWeight;
                }

                set
                {
                    _netWeight = value;
                }
            }
			/// <summary>
			/// 毛皮扣重(t)
			/// </summary>
            public string deductionWeight
            {
                get
                {
                    return _deductionWeight;
                }

                set
                {
                    _deductionWeight = value;
                }
            }
			/// <summary>
			/// 毛皮实重(t)
			/// </summary>
            public string actualWeight
            {
                get
                {
                    return _actualWeight;
                }

                set
                {
                    _actualWeight = value;
                }
            }
			/// <summary>
			/// 备用1
			/// </summary>
            public string unit1
            {
                get
                {
                    return _unit1;
                }

                set
                {
                    _unit1 = value;
                }
            }
			/// <summary>
			/// 发货人
			/// </summary>
            public string consigner
            {
                get
                {
                    return _consigner;
                }

                set
                {
                    _consigner = value;
                }
            }
			/// <summary>
			/// 收货人
			/// </summary>
            public string consignee
            {
                get
                {
                    return _consignee;
                }

                set
                {
                    _consignee = value;
                }
            }
			/// <summary>
			/// 备注
			/// </summary>
            public string remarks
            {
                get
                {
                    return _remarks;
                }

                set
                {
                    _remarks = value;
                }
            }
			/// <summary>
			/// 过磅时间
			/// </summary>
            public String weighingTime
            {
                get
                {
                    return _weighingTime;
                }

                set
                {
                    _weighingTime = value;
                }
            }
			/// <summary>
			/// 更新时间
			/// </summary>
            public String updateTime
            {
                get
                {
                    return _updateTime;
                }

                set
                {
                    _updateTime = value;
                }
            }
			/// <summary>
			/// 数据状态
			/// </summary>
            public string dataStatus
            {
                get
                {
                    return _dataStatus;
                }

                set
                {
                    _dataStatus = value;
                }
            }
        }

        /// <summary>
        /// Reply to the token request; it inherits code but only token is checked by the caller,
        /// and a blank token counts as failure.
        /// </summary>
        public class TokenResponse : RkResponse
        {
            /// <summary>
            /// Null until deserialization fills it.
            /// </summary>
            private string _token;

            public TokenResponse()
            {
            }

            /// <summary>
            /// Lower-case name so it matches the reply field that GetToken reads.
            /// </summary>
            public String token
            {
                get
                {
                    return _token;
                }

                set
                {
                    _token = value;
                }
            }
        }

    }
}
