/*
 * Carries one tare record as plain strings: access code, plate, curb weight, axle count, GPS and
 * Ukey text, voucher number, coordinates, QR text and picture. Each property is a get/set wrapper
 * over a private field with no validation or conversion. Values such as CurbWeight and Axle stay
 * exactly as the assigned text, and unset properties are null.
 */
namespace Customize.MiveNex
{
    public class TareInfoModel
    {
        private string _AccessCode;
        //准入编码
        public string AccessCode
        {
            get => _AccessCode;
            set => _AccessCode = value;
        }
        private string _VehiclePlate;
        //车牌号
        public string VehiclePlate
        {
            get => _VehiclePlate;
            set => _VehiclePlate = value;
        }
        private string _CurbWeight;
        //皮重
        public string CurbWeight
        {
            get => _CurbWeight;
            set => _CurbWeight = value;
        }
        private string _Axle;
        //轴数
        public string Axle
        {
            get => _Axle;
            set => _Axle = value;
        }
        private string _Gps;
        //Gps
        public string Gps
        {
            get => _Gps;
            set => _Gps = value;
        }
        private string _Ukey;
        //Ukey
        public string Ukey
        {
            get => _Ukey;
            set => _Ukey = value;
        }
        private string _VoucherNo;
        //凭证号
        public string VoucherNo
        {
            get => _VoucherNo;
            set => _VoucherNo = value;
        }
        /// <summary>
        /// Longitude and Latitude are stored separately from Gps. Nothing in this class derives one
        /// from the other.
        /// </summary>
        private string _Longitude;
        public string Longitude
        {
            get => _Longitude;
            set => _Longitude = value;
        }
        private string _Latitude;
        public string Latitude
        {
            get => _Latitude;
            set => _Latitude = value;
        }
        private string _QrCodeText;
        public string QrCodeText
        {
            get => _QrCodeText;
            set => _QrCodeText = value;
        }
        private string _TarePic;
        public string TarePic
        {
            get => _TarePic;
            set => _TarePic = value;
        }
    }
}
