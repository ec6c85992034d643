/*
 * Holds one weighing record in the shape that UploadWeight serializes and posts as its request
 * body. Every property stores and returns its value with no validation or conversion, so any rules
 * about the values must come from whoever fills the object.
 */
namespace Customize.DalberaThai
{
    public class DalberaWeight
    {
        /// <summary>
        /// Defaults to 0 until it is set.
        /// </summary>
        private int _invOrgId;

        /// <summary>
        /// Unlike the later string fields, this one, fbillNumber, truckNum and weighstatus start as
        /// null. A serializer that writes nulls will send them as null rather than as empty
        /// strings.
        /// </summary>
        private string _deliveryBarcode;

        /// <summary>
        /// UploadWeight records the upload state under this value, so it must match the serial
        /// under which the weighing record is stored.
        /// </summary>
        private string _fbillNumber;

        /// <summary>
        /// The three weights default to 0 and are independent. Nothing here enforces netWeight =
        /// grossWeight - tare; for example, gross 30 and tare 12 only give net 18 if the producer
        /// sets it that way.
        /// </summary>
        private decimal _netWeight;

        private string _truckNum;

        private decimal _grossWeight;

        private decimal _tare;

        private string _weighstatus;

        /// <summary>
        /// The two times are plain strings, not DateTime values. Their format is whatever the
        /// producer writes, and they default to empty.
        /// </summary>
        private string _grossWeightTime = string.Empty;

        private string _tareTime = string.Empty;

        /// <summary>
        /// The unit starts with a preset value rather than empty, so it is sent even when no
        /// producer sets it.
        /// </summary>
        private string _unit = az.sf(333118027);

        /// <summary>
        /// The item, party and goods fields all default to empty strings, so an unset value goes
        /// out as an empty string rather than null.
        /// </summary>
        private string _mitemCode = string.Empty;

        private string _mitemDesc = string.Empty;

        private string _forwardingUnit = string.Empty;

        private string _receivingUnit = string.Empty;

        private string _transportUnit = string.Empty;

        private string _nameOfGoods = string.Empty;

        /// <summary>
        /// MES工厂ID
        /// </summary>
        public int invOrgId
        {
            get
            {
                return _invOrgId;
            }

            set
            {
                _invOrgId = value;
            }
        }

        /// <summary>
        /// 配送单号
        /// </summary>
        public string deliveryBarcode
        {
            get
            {
                return _deliveryBarcode;
            }

            set
            {
                _deliveryBarcode = value;
            }
        }

        /// <summary>
        /// 唯一单号
        /// </summary>
        public string fbillNumber
        {
            get
            {
                return _fbillNumber;
            }

            set
            {
                _fbillNumber = value;
            }
        }

        /// <summary>
        /// 净重
        /// </summary>
        public decimal netWeight
        {
            get
            {
                return _netWeight;
            }

            // The setter accepts any value, including negatives; a negative net weight would be
            // stored and uploaded unchanged.
            set
            {
                _netWeight = value;
            }
        }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string truckNum
        {
            get
            {
                return _truckNum;
            }

            set
            {
                _truckNum = value;
            }
        }

        /// <summary>
        /// 毛重
        /// </summary>
        public decimal grossWeight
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
        /// 皮重
        /// </summary>
        public decimal tare
        {
            get
            {
                return _tare;
            }

            set
            {
                _tare = value;
            }
        }

        /// <summary>
        /// 毛重时间
        /// </summary>
        public string grossWeightTime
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
        /// 皮重时间
        /// </summary>
        public string tareTime
        {
            get
            {
                return _tareTime;
            }

            set
            {
                _tareTime = value;
            }
        }

        /// <summary>
        /// 重量单位
        /// </summary>
        public string unit
        {
            get
            {
                return _unit;
            }

            set
            {
                _unit = value;
            }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string weighstatus
        {
            get
            {
                return _weighstatus;
            }

            set
            {
                _weighstatus = value;
            }
        }

        /// <summary>
        /// 物料编码
        /// </summary>
        public string mitemCode
        {
            get
            {
                return _mitemCode;
            }

            set
            {
                _mitemCode = value;
            }
        }

        /// <summary>
        /// 物料描述
        /// </summary>
        public string mitemDesc
        {
            get
            {
                return _mitemDesc;
            }

            set
            {
                _mitemDesc = value;
            }
        }

        /// <summary>
        /// 发货单位Key
        /// </summary>
        public string forwardingUnit
        {
            get
            {
                return _forwardingUnit;
            }

            set
            {
                _forwardingUnit = value;
            }
        }

        /// <summary>
        /// 收货单位Key
        /// </summary>
        public string receivingUnit
        {
            get
            {
                return _receivingUnit;
            }

            set
            {
                _receivingUnit = value;
            }
        }

        /// <summary>
        /// 运输单位Key
        /// </summary>
        public string transportUnit
        {
            get
            {
                return _transportUnit;
            }

            set
            {
                _transportUnit = value;
            }
        }

        /// <summary>
        /// 货名
        /// </summary>
        public string nameOfGoods
        {
            get
            {
                return _nameOfGoods;
            }

            set
            {
                _nameOfGoods = value;
            }
        }
    }
}
