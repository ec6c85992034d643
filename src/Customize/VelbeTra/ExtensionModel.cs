namespace Customize.VelbeTra
{
    /// <summary>
    /// Extension fields of an appointment record from the security centre: field001 names the
    /// goods, field002 the supplier or customer; hwmcjbh and ghgsmcjbh carry "name-code" pairs
    /// of the goods and of the supplying company; the rest are the supplier's delivery details.
    /// </summary>
    public class ExtensionModel
    {
        //货物名称
        public string field001 { get; set; }

        public string field002 { get; set; }

        public string hwmcjbh { get; set; }

        public string ghgsmcjbh { get; set; }

        //供应商生产日期
        public string gysscrq { get; set; }

        //送货数量
        public string shsl { get; set; }

        //是否生产采购订单
        public string sfsccgdhd { get; set; }

        //送货人
        public string shr { get; set; }

        //供应商批号
        public string gysph { get; set; }
    }
}
