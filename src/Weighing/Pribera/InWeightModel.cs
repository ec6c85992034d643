/*
 * Carries one inbound weighing record as a flat set of properties. It holds supplier, station and
 * weighing-slip numbers, material code, name and unit, and gross, tare and received weights. It
 * also has tax-inclusive and tax-exclusive prices and amounts, contract, team, vehicle, addresses
 * and parties. Weights, rates and amounts are doubles, while composition and water content are
 * kept as text.
 */
using System.Data.Common;
using System.Linq.Expressions;
using System.Windows.Forms;
using Weighing.Comm;

namespace Weighing.Pribera
{
    public class InWeightModel
    { 
        /// <summary>
        /// The only decimal property and the only one without a description; decimal keeps its
        /// digits exact, unlike the double weights and amounts below.
        /// </summary>
        public decimal deliveryno { get; set; }
        ///供应商编码
        public string supplier { get; set; }
        ///称重日期
        public string weightdate { get; set; }
        ///磅站编码
        public string pstationno { get; set; }
        ///检斤单号
        public string pbillno { get; set; }
        ///物料编码
        public string mcode { get; set; }
        ///物料VID
        public string pk_material { get; set; }
        ///物料名称
        public string mname { get; set; }
        ///物料单位
        public string unit { get; set; }
        ///毛重
        public double gweight { get; set; }
        ///皮重
        public double sweight { get; set; }
        ///实收
        public double realweight { get; set; }
        ///差异量
        public double pdifferent { get; set; }
        ///成分
        public string mix { get; set; }
        ///水含量
        public string waterweight { get; set; }
        ///含税单价
        public double hsdj { get; set; }
        ///含税金额
        public double hsje { get; set; }
        ///存料耗损扣税率
        public double sl { get; set; }
        ///无税单价
        public double wsdj { get; set; }
        ///无税金额
        public double wsje { get; set; }
        ///合同合同号
        public string cjno { get; set; }
        ///施工队
        public string construteam { get; set; }
        ///备注
        public string vmemo { get; set; }
        ///车号
        public string carnumber { get; set; }
        ///发货地址
        public string sendaddr { get; set; }
        ///收货地点
        public string recaddr { get; set; }
        ///发货方
        public string sendorg { get; set; }
        ///收货方
        public string recorg { get; set; }
        ///供应商
        public string vdef18 { get; set; }
    }
}
