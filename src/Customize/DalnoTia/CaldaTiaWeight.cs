/*
 * Holds one weighing in the column shape of the partner ticketing table. ReuploadData fills it
 * from a local weighing record and puts its fields into the INSERT or UPDATE text.
 */
using System;

namespace Customize.DalnoTia
{
   public class CaldaTiaWeight
    {
        public string WEIGHBRIDGE_MACHINE { get; set; }//称重设备编码，字符类型，长度为0-100
        public DateTime TRANSACTION_DATE { get; set; } // 交易时间，日期,称重时间
        public string LICENSE_PLATE { get; set; } // 车牌号，字符类型，长度为0-20
        public string ITEM_NUMBER { get; set; } // 物料编码，字符类型，长度为0-100,品种名称
        public string SHELVES_NAME { get; set; }
        public decimal TARE { get; set; }// 皮重，数字类型，精度为0,过磅的皮重
        public decimal CROSS_WEIGHT { get; set; } // 毛重，数字类型，精度为0,过磅的毛重
        public decimal NET_WT_WEIGHT { get; set; }// 净重，数字类型，精度为0,过磅的净重
        public int TRANSACTION_ID { get; set; } // 交易ID序列号，数字类型，精度为0
        /// <summary>
        /// Filled from the local serial_number, and used as the key for the partner row's existence
        /// check, update and insert.
        /// </summary>
        public string WEIGHBRIDGE_ID { get; set; }//记录表中的serial_number，需要保证唯一
        public string ORGANIZATION_CODE { get; set; }//厂区编码
    }
}
