using System.Collections.Generic;

namespace Customize.dalrira
{
    /// <summary>
    /// Api接口接收物料单 数据模型（原临时车信息表）
    /// 车牌 表头（plate_number2--carNumber、docNumber）
    /// 车牌 表headitem（plate_number2--carNumber、docLineNumber）
    /// 品名 直接使用仓库物料的品名
    /// </summary>
    public class MesOrderDto
    {
        /// <summary>
        /// 声光屏站号
        /// </summary>
        public string stationid { get; set; }

        /// <summary>
        /// 称重类型
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// 特殊类型
        /// </summary>
        public string spcType { get; set; }

        /// <summary>
        /// 车牌号（车牌 表头/表headitem）
        /// </summary>
        public string carNumber { get; set; }

        /// <summary>
        /// 对象单号（表头）
        /// </summary>
        public string docNumber { get; set; }
        
        /// <summary>
        /// 对象单号抬头（表头）
        /// </summary>
        public string consignee { get; set; }

        /// <summary>
        /// 对方单位名称（表头）
        /// </summary>
        public string consigner { get; set; }

        /// <summary>
        /// 批次号信息表（表头）
        /// </summary>
        public string batchNo { get; set; }

        /// <summary>
        /// 物料单行数据（物料小计）
        /// </summary>
        public IEnumerable<MesDocLine> list { get; set; }
    }

    /// <summary>
    /// MES 物料单行数据（物料小计）
    /// </summary>
    public class MesDocLine
    {
        /// <summary>
        /// 分行号（表headitem）
        /// </summary>
        public string docLineNumber { get; set; }

        /// <summary>
        /// 物料代码（表headitem）
        /// </summary>
        public string materialCode { get; set; }

        /// <summary>
        /// 物料名称
        /// </summary>
        public string materialName { get; set; }
        
        /// <summary>
        /// 3级条码（物料表barCode）
        /// </summary>
        public string barcodeNumber { get; set; }

        /// <summary>
        /// 单位名称（物料表unit--物料表计量单位表complexCode）
        /// </summary>
        public string uom { get; set; }

        /// <summary>
        /// 备注1（表headitem）
        /// </summary>
        public string memo1 { get; set; }
    }
}
