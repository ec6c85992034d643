using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// Maps the shared preset fields to table PresetInfo10, with ID filled in by the database.
    /// </summary>
    [Table("PresetInfo10")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class PresetInfo10Entity : PresetInfoEntity
    {
        // The queued-plan values that DownloadData.cs (the cloud plan version) reads and sets.
        // They are fields, not properties, so that the table mapping (which maps properties)
        // takes none of them as a column of PresetInfo10.
        public string piRFID;
        public string piCarNumber;
        public string piOrderNumber;
        public string piContractNumber;
        public decimal piTareWeight;
        public string piTareDateTime;
        public decimal piGoodsWeight;
        public string OrderDate;
        public string piGoodsName;
        public string piCustomerContact;
        public string piShippingUnits;
        public string piShippingUnitsContact;
        public string piReceitUnits;
        public string piAddTime;
        public string FreightLeft;
        public int pi1644;
        public string pi1644ButtonContent;
        public int pi2256;
        public string DeliveryType;
        public string Consignor;
        public decimal oldMaterialVolume;
        public WeighBridge BridgeModel;
        public System.Collections.Generic.List<PresetInfoPic> piPicList = new System.Collections.Generic.List<PresetInfoPic>();
    }

    /// <summary>
    /// 计划图片 (a picture saved for a queued plan; PicId 0 and 1 may repeat, others replace).
    /// </summary>
    public class PresetInfoPic
    {
        public int PicId { get; set; }
        public string PicPath { get; set; }
    }
}
