/*
 * Groups plain data holders for weighing records, image files and the replies that come back, all
 * nested in one outer class. Every reply type extends ReturnMsg, so the login, weight and file
 * replies all share the integer Code and the msg text. LoginReturnMsg adds token and encKey on top
 * of those. Weight records travel as WeighingData rows in a WeightimgDataList under one int
 * Serial, and image references travel the same way as FileData rows in a FileDataList. The types
 * hold no logic beyond property accessors and one constructor, so nothing here checks values or
 * call order.
 */
using System;
using System.Collections.Generic;

namespace Weighing.Pribera
{
    /// <summary>
    /// 装车过磅数据上传
    /// </summary>
    public class UpLoadSoldalixDataModel
    {
        /// <summary>
        /// Holds the shared Code and msg plus token and encKey strings; both stay null until a
        /// caller sets them.
        /// </summary>
        public class LoginReturnMsg : ReturnMsg
        {
            private string _token;
            private string _encKey;

            public string token { get => _token; set => _token = value; }
            public string encKey { get => _encKey; set => _encKey = value; }
        }

        /// <summary>
        /// Base for every reply type here; when a reply is built without setting them, Code reads 0
        /// and msg reads null.
        /// </summary>
        public class ReturnMsg
        {
            private int _Code;
            private string _msg;

            public int Code { get => _Code; set => _Code = value; }
            public string msg { get => _msg; set => _msg = value; }
        }

        /// <summary>
        /// Adds Serial and ApiName to the shared reply fields. Serial is an int here, like
        /// WeightimgDataList.Serial, while WeighingData.Serial is a string.
        /// </summary>
        public class WeightReturnMsg : ReturnMsg
        {
            private int _Serial;
            private string _ApiName;

            public int Serial { get => _Serial; set => _Serial = value; }
            public string ApiName { get => _ApiName; set => _ApiName = value; }
        }

        /// <summary>
        /// No constructor creates Infos, so it is null until a list is assigned, and code that adds
        /// rows must assign one first.
        /// </summary>
        public class WeightimgDataList
        {
            private int _Serial;
            private List<UpLoadSoldalixDataModel.WeighingData> _Infos;

            public int Serial { get => _Serial; set => _Serial = value; }
            public List<WeighingData> Infos { get => _Infos; set => _Infos = value; }
        }

        /// <summary>
        /// One weighing record stored as flat fields. No field is computed from another, so
        /// NetWeigth, TrueWeight and Amount hold whatever the caller stores, not values derived
        /// from CrossWeight, Tare or UintPrice.
        /// </summary>
        public class WeighingData
        {
            private string _SiteID;
            private string _Serial;
            private string _CarNumber;
            private string _WeighingType;
            private string _DeliveryUint;
            private string _TakeDeliveryUint;
            private string _Goods;
            private string _Spec;
            /// <summary>
            /// Each float field reads 0 when never set, the same as a stored value of 0.
            /// </summary>
            private float _CrossWeight;
            private float _Tare;
            private float _NetWeigth;
            private float _DeductWeigth;
            private float _TrueWeight;
            private float _UintPrice;
            private float _Amount;
            private float _WeighingFee;
            private string _WeighPerson;
            /// <summary>
            /// DateTime is a value type, so an unset time reads as DateTime.MinValue rather than
            /// null.
            /// </summary>
            private DateTime _CrossWeightTime;
            private DateTime _TareTime;
            private string _CrossWeightOpPerson;
            private string _TareOpPerson;
            private string _CrossWeightPoundNum;
            private string _TarePoundNum;
            private string _Mark;

            public string SiteID { get => _SiteID; set => _SiteID = value; }
            public string Serial { get => _Serial; set => _Serial = value; }
            public string CarNumber { get => _CarNumber; set => _CarNumber = value; }
            public string WeighingType { get => _WeighingType; set => _WeighingType = value; }
            public string DeliveryUint { get => _DeliveryUint; set => _DeliveryUint = value; }
            public string TakeDeliveryUint { get => _TakeDeliveryUint; set => _TakeDeliveryUint = value; }
            public string Goods { get => _Goods; set => _Goods = value; }
            public string Spec { get => _Spec; set => _Spec = value; }
            public float CrossWeight { get => _CrossWeight; set => _CrossWeight = value; }
            public float Tare { get => _Tare; set => _Tare = value; }
            public float NetWeigth { get => _NetWeigth; set => _NetWeigth = value; }
            public float DeductWeigth { get => _DeductWeigth; set => _DeductWeigth = value; }
            public float TrueWeight { get => _TrueWeight; set => _TrueWeight = value; }
            public float UintPrice { get => _UintPrice; set => _UintPrice = value; }
            public float Amount { get => _Amount; set => _Amount = value; }
            public float WeighingFee { get => _WeighingFee; set => _WeighingFee = value; }
            public string WeighPerson { get => _WeighPerson; set => _WeighPerson = value; }
            public DateTime CrossWeightTime { get => _CrossWeightTime; set => _CrossWeightTime = value; }
            public DateTime TareTime { get => _TareTime; set => _TareTime = value; }
            public string CrossWeightOpPerson { get => _CrossWeightOpPerson; set => _CrossWeightOpPerson = value; }
            public string TareOpPerson { get => _TareOpPerson; set => _TareOpPerson = value; }
            public string CrossWeightPoundNum { get => _CrossWeightPoundNum; set => _CrossWeightPoundNum = value; }
            public string TarePoundNum { get => _TarePoundNum; set => _TarePoundNum = value; }
            public string Mark { get => _Mark; set => _Mark = value; }
        }

        /// <summary>
        /// 文件
        /// </summary>
        public class FileList: ReturnMsg
        {
            private Dictionary<FileEnum, FileModel> _Files;
            public Dictionary<FileEnum, FileModel> Files { get => _Files; set => _Files = value; }
            /// <summary>
            /// Unlike the other holders, FileList creates its dictionary up front, so entries can
            /// be added at once. Keying by FileEnum gives each of the four image slots at most one
            /// FileModel: Add on an existing slot throws, while the indexer replaces it.
            /// </summary>
            public FileList()
            {
                Files = new Dictionary<FileEnum, FileModel>();
            }
        }

        public class FileModel
        {
            private string _FileName;
            private string _FilePath;

            public string FileName { get => _FileName; set => _FileName = value; }
            public string FilePath { get => _FilePath; set => _FilePath = value; }
        }

        /// <summary>
        /// Four image slots numbered 0 to 3, two for the cross weighing and two for the tare.
        /// FileData has one string property with the same name for each slot.
        /// </summary>
        public enum FileEnum
        {
            CrossImg1=0,
            CrossImg2=1,
            TareImg1=2,
            TareImg2=3,
        }

        /// <summary>
        /// As in WeightimgDataList, Infos is null until a list is assigned.
        /// </summary>
        public class FileDataList
        {
            private int _Serial;
            private List<FileData> _Infos;

            public int Serial { get => _Serial; set => _Serial = value; }
            public List<FileData> Infos { get => _Infos; set => _Infos = value; }
        }

        /// <summary>
        /// Ties image references to a record through WeightID. Each image is a plain string, and
        /// nothing here converts FileList's FileModel entries into these fields.
        /// </summary>
        public class FileData
        {
            private string _SiteID;
            private string _WeightID;
            private string _CrossImg1;
            private string _CrossImg2;
            private string _TareImg1;
            private string _TareImg2;

            public string SiteID { get => _SiteID; set => _SiteID = value; }
            public string WeightID { get => _WeightID; set => _WeightID = value; }
            public string CrossImg1 { get => _CrossImg1; set => _CrossImg1 = value; }
            public string CrossImg2 { get => _CrossImg2; set => _CrossImg2 = value; }
            public string TareImg1 { get => _TareImg1; set => _TareImg1 = value; }
            public string TareImg2 { get => _TareImg2; set => _TareImg2 = value; }
        }
    }
}
