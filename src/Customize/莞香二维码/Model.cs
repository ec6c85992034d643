/*
 * Plain data classes, each with a private field behind every property, that hold order and payment
 * values. Response carries a code and a msg, and OrderResponse and PayResponse extend it with a
 * typed data object, OrderData or PayOrderData. Order and pushPoundInfo are separate flat classes
 * whose fields overlap with PayOrderData. No class checks, converts or links its values, and
 * reference fields stay null and int fields stay 0 until they are assigned.
 */
namespace Customize.莞香二维码
{
    /// <summary>
    /// Base for both typed responses, where code is an int and msg a string, with no set of allowed
    /// values defined here.
    /// </summary>
    public class Response
    {
        private int _code;
        private string _msg;

        public int code
        {
            get => _code;
            set => _code = value;
        }

        public string msg
        {
            get => _msg;
            set => _msg = value;
        }
    }

    /// <summary>
    /// Inherits code and msg, and data is null until assigned, so code that reads data.payUrl must
    /// check data first.
    /// </summary>
    public class OrderResponse : Response
    {
        private OrderData _data;

        public OrderData data
        {
            get => _data;
            set => _data = value;
        }
    }

    /// <summary>
    /// Same shape as OrderResponse, but its data is a PayOrderData.
    /// </summary>
    public class PayResponse : Response
    {
        private PayOrderData _data;

        public PayOrderData data
        {
            get => _data;
            set => _data = value;
        }
    }

    /// <summary>
    /// Holds only two strings, and poundOrderId here is separate from the properties of the same
    /// name on PayOrderData, Order and pushPoundInfo, with nothing keeping them in step.
    /// </summary>
    public class OrderData
    {
        private string _poundOrderId;
        private string _payUrl;

        public string poundOrderId
        {
            get => _poundOrderId;
            set => _poundOrderId = value;
        }

        public string payUrl
        {
            get => _payUrl;
            set => _payUrl = value;
        }
    }

    /// <summary>
    /// amount, isScan and payStatus are ints here, while Order and pushPoundInfo hold their amount
    /// as a string, so moving a value between them needs an explicit conversion.
    /// </summary>
    public class PayOrderData
    {
        private string _id;
        private string _poundOrderId;
        private string _carNumber;
        private string _poundTime;
        private string _poundNum;
        private string _poundId;
        private int _amount;
        private int _isScan;
        private string _authCode;
        private int _payStatus;

        public string id
        {
            get => _id;
            set => _id = value;
        }

        public string poundOrderId
        {
            get => _poundOrderId;
            set => _poundOrderId = value;
        }

        public string carNumber
        {
            get => _carNumber;
            set => _carNumber = value;
        }

        public string poundTime
        {
            get => _poundTime;
            set => _poundTime = value;
        }

        public string poundNum
        {
            get => _poundNum;
            set => _poundNum = value;
        }

        public string poundId
        {
            get => _poundId;
            set => _poundId = value;
        }

        public int amount
        {
            get => _amount;
            set => _amount = value;
        }

        public int isScan
        {
            get => _isScan;
            set => _isScan = value;
        }

        public string authCode
        {
            get => _authCode;
            set => _authCode = value;
        }

        public int payStatus
        {
            get => _payStatus;
            set => _payStatus = value;
        }
    }

    /// <summary>
    /// All seven properties are strings, amount included, and unlike PayOrderData it has no id,
    /// isScan or payStatus.
    /// </summary>
    public class Order
    {
        private string _poundOrderId;
        private string _carNumber;
        private string _poundTime;
        private string _poundNum;
        private string _poundId;
        private string _amount;
        private string _authCode;

        public string poundOrderId
        {
            get => _poundOrderId;
            set => _poundOrderId = value;
        }

        public string carNumber
        {
            get => _carNumber;
            set => _carNumber = value;
        }

        public string poundTime
        {
            get => _poundTime;
            set => _poundTime = value;
        }

        public string poundNum
        {
            get => _poundNum;
            set => _poundNum = value;
        }

        public string poundId
        {
            get => _poundId;
            set => _poundId = value;
        }

        public string amount
        {
            get => _amount;
            set => _amount = value;
        }

        public string authCode
        {
            get => _authCode;
            set => _authCode = value;
        }
    }

    /// <summary>
    /// Carries only four fields, and its amount property is spelled Amount with a capital A, unlike
    /// the amount properties on Order and PayOrderData.
    /// </summary>
    public class pushPoundInfo
    {
        private string _poundOrderId;
        private string _poundNum;
        private string _Amount;
        private string _poundTime;

        public string poundOrderId
        {
            get => _poundOrderId;
            set => _poundOrderId = value;
        }

        public string poundNum
        {
            get => _poundNum;
            set => _poundNum = value;
        }

        public string Amount
        {
            get => _Amount;
            set => _Amount = value;
        }

        public string poundTime
        {
            get => _poundTime;
            set => _poundTime = value;
        }
    }

    

}
