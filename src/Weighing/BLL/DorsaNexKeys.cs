using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// 上传报文的字段名 of the DorsaNex platform (DorsaNexUpload): hidden strings of the original
    /// code.
    /// </summary>
    public static class DataKeyName
    {
        public static readonly string AfterName = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string BackPhoto = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string BeforeName = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string CarPlan = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string CarPlanName = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string FirstValue = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string FrontPhoto = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string Image = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string LastValue = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string Origin = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string OriginName = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string Picture = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string Pounder = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string PounderName = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string ResponseCode = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string Video = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string VideoResultMsg = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string absorption = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string absorptionAmount = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string absorptionAmountTime = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string absorptionBasis = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string absorptionInvoicePerson = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string absorptionNetWeight = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string absorptionUploadResult = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string absorptionUploadStatus = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string absorptionUploadTime = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string actualWeight = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string base64Strings = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string carrier = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string chQtyinFact = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string chkWeight = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string contractNumber = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string credential = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string customParams = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string dataStatus = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string deductWeight = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string deliveryUnit = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string doublePicture = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string doubleVideo = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string eWay = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string erpCode = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string firstTimeEnd = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string firstWeighOpt = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string firstWeighTime = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string firstWeight = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string grossWeight = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string imageTypeCodes = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string inFactoryDate = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string isSelfProduct = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string leaveTime = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string licenseNumber = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string lineName = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string memo11 = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string memo12 = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string memo15 = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string name = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string names = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string netWeight = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string oldSportPackDiff = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string packType = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string packWeight = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string ppNumber = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string productName = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string productionDate = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string purName = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string qrCode = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string qualityPlan = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string quantityOfTimes = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string rate = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string remark = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string secondTimeEnd = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string secondWeighOpt = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string secondWeighTime = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string secondWeight = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string sendTime = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string sendType = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string signState = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string stationId = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string stationIdUsn = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string tareWeight = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string thisTimeWaste = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string ufCode = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string upTime = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string usn = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string weightUnit = global::Weighing.Comm.Extensions.JoinStr();
    }

    /// <summary>
    /// 磅单数据表的列名 (DorsaNexUpload reads the weighing rows by them): the weight_information
    /// column where the name shows it, else a hidden string of the original code.
    /// </summary>
    public static class DatabaseKeyName
    {
        public const string CarNumber = "car_number";
        public static readonly string Carrier = global::Weighing.Comm.Extensions.JoinStr();
        public const string DataStatus = "data_status";
        public const string Deduct = "deduction_weight";
        public static readonly string DoublePicture = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string EndTime = global::Weighing.Comm.Extensions.JoinStr();
        public const string GrossWeight = "gross_weight";
        public static readonly string OutTime = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string OverproofDeduct = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string PurGrossWeight = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string PurName = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string PurNetWeight = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string PurWeightDate = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string R1SpotPACKINGDIFF = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string R2 = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string SellNetWeight = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string SellRoughWeight = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string SellWeightDate = global::Weighing.Comm.Extensions.JoinStr();
        public const string SerialNumber = "serial_number";
        public static readonly string StartTime = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string Supplier = global::Weighing.Comm.Extensions.JoinStr();
        public const string TareWeight = "tare_weight";
        public static readonly string TrueDeduct = global::Weighing.Comm.Extensions.JoinStr();
        public const string Variety = "variety";
        public const string WeightTime = "weighing_time";
    }

    /// <summary>本地称重状态名 (hidden strings of the original code).</summary>
    public static class WeighingStatusName
    {
        public static readonly string Completed = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string Settlement = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string ToBeSettled = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string ToBeSettledSecond = global::Weighing.Comm.Extensions.JoinStr();
    }

    /// <summary>录像文件的标记 (camera serial marks and the file suffix; hidden strings).</summary>
    public static class VideoSN
    {
        public static readonly string Camera1_Front = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string FREQ1 = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string FREQ1_Sub = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string FREQ3 = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string FREQ3_Sub = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string VideoFileSuffix = global::Weighing.Comm.Extensions.JoinStr();
    }

    /// <summary>称重抓拍相机的端口名标记 (hidden strings).</summary>
    public static class CameraWeight
    {
        public static readonly string FREQ_WEIGHT = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string FREQ_WEIGHT_SUB = global::Weighing.Comm.Extensions.JoinStr();
    }

    /// <summary>视频对象名与车头/车尾视频类型 (hidden strings).</summary>
    public static class HuoZhenVideo
    {
        public static readonly string Headvideo = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string Tailvideo = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string VideoObject = global::Weighing.Comm.Extensions.JoinStr();
    }

    /// <summary>上传记录 (table of Sys_UploadEntity): which files went to the platform.</summary>
    public class Sys_UploadBLL : DataDB<Sys_UploadEntity>
    {
        private static readonly Sys_UploadBLL instance = new Sys_UploadBLL();

        public static Sys_UploadBLL Instance
        {
            get { return instance; }
        }

        public void BulkSave(System.Collections.Generic.List<Sys_UploadEntity> list)
        {
            foreach (Sys_UploadEntity item in list ?? new System.Collections.Generic.List<Sys_UploadEntity>())
            {
                Save(item);
            }
        }
    }
}
