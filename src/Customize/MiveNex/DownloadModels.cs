using System.Collections.Generic;

namespace Customize.MiveNex
{
    /// <summary>
    /// 煤种 as the energy bureau's download returns it (name and code).
    /// </summary>
    public class Coal_Type
    {
        public string Name { get; set; }
        public string Code { get; set; }
    }

    /// <summary>
    /// 煤类 (name and code).
    /// </summary>
    public class Coal_Kind
    {
        public string Name { get; set; }
        public string Code { get; set; }
    }

    /// <summary>
    /// 销售信息 (name and code).
    /// </summary>
    public class Sale_Info
    {
        public string Name { get; set; }
        public string Code { get; set; }
    }

    /// <summary>
    /// 销售用途 (name and code).
    /// </summary>
    public class Sale_Purpose
    {
        public string Name { get; set; }
        public string Code { get; set; }
    }

    /// <summary>
    /// 合同, with its products; EnergyDeptIoT_Download stores each field in a preset slot.
    /// </summary>
    public class Contract
    {
        /// <summary>合同名称</summary>
        public string Name { get; set; }
        /// <summary>合同编号</summary>
        public string Code { get; set; }
        /// <summary>接收单位</summary>
        public string CustomerName { get; set; }
        /// <summary>开始日期</summary>
        public string StartTime { get; set; }
        /// <summary>结束日期</summary>
        public string EndTime { get; set; }
        /// <summary>合同量</summary>
        public string Tonnage { get; set; }
        /// <summary>计划量</summary>
        public string PlanTonnage { get; set; }
        /// <summary>组织ID</summary>
        public string OrganizationID { get; set; }
        /// <summary>合同种类</summary>
        public string ContractType { get; set; }
        /// <summary>运输方式</summary>
        public string TransportWay { get; set; }
        /// <summary>业务分类</summary>
        public string Disvision { get; set; }
        /// <summary>交货方式</summary>
        public string DeliveryWay { get; set; }
        /// <summary>合同状态</summary>
        public string Status { get; set; }
        /// <summary>合同接收方</summary>
        public string CustomerList { get; set; }
        /// <summary>产品内容</summary>
        public string ProductList { get; set; }
        /// <summary>主键ID</summary>
        public string ID { get; set; }
        /// <summary>合同产品</summary>
        public List<ContractProduct> Product { get; set; }
    }

    /// <summary>
    /// 合同产品
    /// </summary>
    public class ContractProduct
    {
        /// <summary>价格</summary>
        public string ContractProduct_Price { get; set; }
        /// <summary>产品类型</summary>
        public string Product_ID { get; set; }
        /// <summary>产品名称</summary>
        public string Product_Name { get; set; }
        /// <summary>产品编号</summary>
        public string ContractProduct_Code { get; set; }
        /// <summary>计划量</summary>
        public string ContractProduct_Tonnage { get; set; }
        /// <summary>合同ID</summary>
        public string ContractID { get; set; }
        /// <summary>超出上限</summary>
        public string ContractProduct_UpperLimit { get; set; }
        /// <summary>低出下限</summary>
        public string ContractProduct_LowerLimit { get; set; }
        /// <summary>主键ID</summary>
        public string ContractProduct_ID { get; set; }
    }
}
