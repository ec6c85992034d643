/*
 * Holds one weighing record as settable properties with no logic of its own: vehicle and order
 * identifiers, customer and product text, weights, three reserved text fields and a vehicle image.
 */
using System.Drawing.Imaging;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography;
using System.Windows.Forms;
using Weighing;
using Weighing.Entity;

namespace Customize.alnefen
{
    /// <summary>
    /// Weights are nullable decimals, so a weighing that was never set stays null rather than zero.
    /// The class computes nothing, so net weight keeps whatever value it is given and is not
    /// checked against gross minus tare. The image is typed as object, so callers must agree on its
    /// actual type.
    /// </summary>
    public class YpWeight
    {
        // 车牌号  
        public string carNumber { get; set; }

        // 过磅类型  
        public string poundType { get; set; }

        // 过磅流水单号  
        public string serialNumber { get; set; }

        // 客户名称  
        public string customerName { get; set; }

        // 产品名称  
        public string productName { get; set; }

        // 规格  
        public string specification { get; set; }

        // 毛重  
        public decimal? totalWeight { get; set; }

        // 皮重  
        public decimal? tareWeight { get; set; }

        // 净重  
        public decimal? netWeight { get; set; }

        // 第一次过磅重量  
        public decimal? firstTimeWeight { get; set; }

        // 第二次过磅重量  
        public decimal? secondTimeWeight { get; set; }

        // 称重流水号  
        public string orderNumber { get; set; }

        // 称重订单类型  
        public string OrderType { get; set; }

        // 预留字段1  
        public string textField1 { get; set; }

        // 预留字段2  
        public string textField2 { get; set; }

        // 预留字段3  
        public string textField3 { get; set; }

        // 车辆过磅图像  
        public object carImage { get; set; }
    }
}
