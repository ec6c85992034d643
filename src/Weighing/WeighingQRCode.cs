/*
 * Holds the fields of a scanned weighing QR code; the lowercase property names match the keys of
 * the sample JSON shown below, and every property is a plain get/set over its backing field.
 */
namespace Weighing
{
    public class WeighingQRCode
    {
        //扫描的二维码格式
        //{"code_type":"weth","car_number":"AAXXXX01","time":1564040445237}

        /// <summary>
        /// 二维码类型
        /// </summary>
        private WeighingQRType _code_type;

        /// <summary>
        /// 车辆编号手工录入
        /// </summary>
        private string _car_number;

        /// <summary>
        /// 时间戳
        /// </summary>
        private long _time;

        public WeighingQRType code_type { get => _code_type; set => _code_type = value; }
        public string car_number { get => _car_number; set => _car_number = value; }
        /// <summary>
        /// A long is needed because the sample value 1564040445237 exceeds the int maximum of
        /// 2147483647.
        /// </summary>
        public long time { get => _time; set => _time = value; }
    }
}
