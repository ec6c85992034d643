using System;

namespace Customize.XianWeiBangCheng
{
    /// <summary>
    /// A MES work order (工单) as synced to the local presets; closeId "F" marks it closed.
    /// </summary>
    public class MoInfo
    {
        //工单号
        public string moNo { get; set; }
        //工单日期
        public DateTime moDd { get; set; }
        public string cusNo { get; set; }
        public string cusName { get; set; }
        public string cusOsNo { get; set; }
        //产品编号
        public string prdNo { get; set; }
        //产品名称
        public string prdName { get; set; }
        //产品规格
        public string spc { get; set; }
        //单位
        public string ut { get; set; }
        //仓库
        public string wh { get; set; }
        //数量
        public decimal qty { get; set; }
        //已完成数量
        public decimal qtyFin { get; set; }
        //修改时间
        public DateTime modifyDd { get; set; }
        public string closeId { get; set; }
        //订单号
        public string soNo { get; set; }
    }

    /// <summary>
    /// A storage receipt (入库) submitted to MES for one weighing.
    /// </summary>
    public class MmInfo
    {
        //工单号
        public string moNo { get; set; }
        //入库单号
        public string mmDd { get; set; }
        public string prdNo { get; set; }
        public string prdName { get; set; }
        public string spc { get; set; }
        public string ut { get; set; }
        public string wh { get; set; }
        //数量
        public decimal qty { get; set; }
        //流水号
        public string serialNumber { get; set; }
        public string grossWeight { get; set; }
        public string tareWeight { get; set; }
        //计划单号
        public string memo28 { get; set; }
        //二维码原始数据
        public string memo25 { get; set; }
    }
}
