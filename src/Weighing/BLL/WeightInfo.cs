using System;
using SqlSugar;
using Weighing.Comm;

namespace Weighing.BLL
{
    /// <summary>
    /// This is the record shape exchanged with the cloud platform, and property names are kept
    /// exactly as sent, so renaming one changes the serialized field name. Weights and money use
    /// float, which has about 7 significant digits, so a value like 12345.67 may not round-trip
    /// exactly. Many fields are typed object so they can hold whatever type arrives, including
    /// null.
    /// </summary>
    public class WeightInfo
    {
        /// <summary>
        /// A parameterless constructor is kept so serializers and ORMs can create the object before
        /// setting its properties.
        /// </summary>
        public WeightInfo() { }
    
        //主键
        public string id { get; set; }
        //计量站唯一编码
        public string stationId { get; set; }
        //计量站名称
        public string stationName { get; set; }//*
        //唯一流水号
        public string serialNumber { get; set; }//*
        //车牌号码
        public string carNumber { get; set; }
        //称重类型（osa,gener,commo,aload,unloa）
        public string poundType { get; set; }//*
        //发货单位
        public string consigner { get; set; }//*
        //收货单位
        public string consignee { get; set; }//*
        //品名
        public string variety { get; set; }
        //规格
        public string specification { get; set; }
        //毛重
        public float grossWeight { get; set; }//*
        //皮重
        public float tareWeight { get; set; }//*
        //净重
        public float netWeight { get; set; }//*
        //扣重
        public float deductionWeight { get; set; }//*
        //实重
        public float actualWeight { get; set; }
        //单价
        public float price { get; set; }//*
        //金额
        public float money { get; set; }//*
        //计费系数
        public float coefficient { get; set; }
        //车辆核定载重
        public float capacity { get; set; }
        //计价
        public float weighingCharges { get; set; }//*
        //毛重磅员
        public string grossWeighman { get; set; }//*
        //皮重磅员
        public string tareWeighman { get; set; }//*
        //毛重磅单号
        public string grossPoundNumber { get; set; }//*
        //皮重磅单号
        public string tarePoundNumber { get; set; }//*
        //毛重时间
        public string grossWeightTime { get; set; }
        //皮重时间
        public string tareWeightTime { get; set; }
        //首次称重时间
        public string firstWeighingTime { get; set; }
        //二次称重时间
        public string secondWeighingTime { get; set; }
        //计重时间
        public string weighingTime { get; set; }//*
        //修改人
        public string updateUser { get; set; }//*
        //修改时间
        public string updateTime { get; set; }//*
        //计量站上传时间
        public string uploadTime { get; set; }//*
        //上传人
        public string uploadAccount { get; set; }//*
        //备注
        public string remarks { get; set; }//*
        //补打次数
        public int timesOfPrints { get; set; }//*
        //是否上传
        public int isUpload { get; set; }
        //是否上传云
        public int isUploadCloud { get; set; }
        //备用字段1:计量站名称  202001中改为 计量站原始名称  后续还原
        public string memo1 { get; set; }
        //备用字段2:称重类型名称
        public string memo2 { get; set; }
        //备用字段3:发货单位（税号）
        public string memo3 { get; set; }
        //备用字段4:收货单位（税号）
        public string memo4 { get; set; }
        //备用字段5:品种名称
        public string memo5 { get; set; }
        //备用字段6:
        public string memo6 { get; set; }
        //备用字段7:
        public string memo7 { get; set; }
        //备用字段8:
        public string memo8 { get; set; }
        //备用字段9:
        public string memo9 { get; set; }
        //备用字段10:毛重起称方式
        public string memo10 { get; set; }
        //备用字段11:皮重起称方式
        public string memo11 { get; set; }
        //备用字段12:毛重是否手动切换
        public string memo12 { get; set; }
        //备用字段13:皮重是否手动切换
        public string memo13 { get; set; }
        //备用字段14:毛重物料是否OCR识别标志
        public string memo14 { get; set; }
        //备用字段15:皮重物料是否OCR识别标志
        public string memo15 { get; set; }
        //备用字段16:预留
        public string memo16 { get; set; }
        //备用字段17:预留
        public string memo17 { get; set; }
        //备用字段18:云端这边流水下载状态(0:未下载过,1:下载过,2:报错了,3:多次报错)
        public string memo18 { get; set; }
        //订单签收状态  0:为签收/1:签收
        public int sign { get; set; }//*
        //过磅费
        public float payment { get; set; }
        //收费类型
        public string payType { get; set; }
        //毛重过磅方向  1:进,2:出
        public int grossDirection { get; set; }
        //皮重过磅方向  1:进,2:出
        public int tareDirection { get; set; }
        //IC识别ID   人ICID，厂家+卡号+卡类型
        public string icid { get; set; }
        //RFID(车牌,标签)  车ICID，P+车牌号 或 E+RFID卡号
        public string rfid { get; set; }
        //操作人  多个以,分割
        public string checker { get; set; }
        //操作时间
        public string checkTime { get; set; }
        //审核状态  -1 未审核 0 待审核 1 审核通过 2 审核未通过 3 超载未超规格
        public int checkStatus { get; set; }
        //毛重过磅方式  （1:进门 2:出门 3:划磅 4:机打 99:手动）
        public int grossWeightWay { get; set; }
        //皮重过磅方式  （1:进门 2:出门 3:划磅 4:机打 99:手动）
        public int tareWeightWay { get; set; }
        //毛重委托单IC识别码
        public int grossIdStatus { get; set; }
        //皮重委托单IC识别码
        public int tareIdStatus { get; set; }
        //数据下发状态  userdownload  productdownload  arearinkdownload  companydownload  customerdownload  customerLinkmandownload  wbproductdownload  burdendownload
        public string dataStatus { get; set; }
        //数据上传状态
        public Nullable<int> isDownload { get; set; }
        //绑定的派车单流水号
        public string orderSerial { get; set; }
        //毛重装卸货单位
        public string unit1 { get; set; }
        //装载状态  1完结7作废
        public Nullable<int> loadingStatus { get; set; }
        //装载开始时间
        public object loadingStartTime { get; set; }
        //装载结束时间
        public string loadingFinishTime { get; set; }
        //装载绑定的派车单id
        public object carplanId { get; set; }
        //付款状态
        public object payState { get; set; }
        //ETAG标签流水号  长度30，最长50
        public object etagSerialNumber { get; set; }
        //销售客户
        public object customerNumber { get; set; }
        /// <summary>
        /// This field's meaning is not described here, and it defaults to 0 when absent.
        /// </summary>
        public int entryMode { get; set; }
        //装载状态变更时间
        public string loadingStatusTime { get; set; }
        //装载确定操作人
        public string loadingStatusUser { get; set; }
        //物料流水编号
        public string loadingSerialno { get; set; }
        //是否完结
        public int isSettled { get; set; }
        //称值单ID
        public object weighStatementId { get; set; }
        //称值单编号
        public object weighStatementNo { get; set; }
        //结算人
        public object settlementPersonnel { get; set; }
        //结算时间
        public object settlementDate { get; set; }
        //版本
        public int version { get; set; }
        //过磅计费订单ID
        public object weighingChargeOrderId { get; set; }
        //提交用户
        public Nullable<int> submitUserId { get; set; }
        //质量审核状态(0:不需要审核,1:待审核,2:审核通过,3:审核不通过)
        public int qualityAuditStatus { get; set; }
        //财务审核状态(0:不需要审核,1:待审核,2:审核通过,3:审核不通过)
        public int financeAuditStatus { get; set; }
        //质量审核人
        public string qualityAuditUser { get; set; }
        //质量审核时间
        public string qualityAuditTime { get; set; }
        //财务审核人
        public string financeAuditUser { get; set; }
        //财务审核时间
        public string financeAuditTime { get; set; }
        //签收人的ID
        public Nullable<int> signUserId { get; set; }
        //签收时间
        public string signTime { get; set; }
        //订单签收状态			
        public int signStatus { get; set; }//*
        //数据产生的时间
        public string createTime { get; set; }
        //首次称重重量
        public object firstWeightValue { get; set; }
        //二次称重重量
        public object secondWeightValue { get; set; }
        //图片是否翻转
        public int isImageReverse { get; set; }
        //首次称重费用
        public object firstFee { get; set; }
        //二次称重费用
        public object secondFee { get; set; }
        /// <summary>
        /// This is a non-nullable int, so a missing value is read as 0.
        /// </summary>
        public int telnotorSettleStatus { get; set; }

        /*****************本地关系只能对应,前面的栏位*******************/
        //称重表ID  UUID
        public object weightId { get; set; }
        //备用字段19:预留
        public object memo19 { get; set; }
        //备用字段20:预留
        public object memo20 { get; set; }
        //备用字段21:预留
        public object memo21 { get; set; }
        //备用字段22:预留
        public object memo22 { get; set; }
        //备用字段23:预留
        public object memo23 { get; set; }
        //备用字段24:预留
        public object memo24 { get; set; }
        //备用字段25:预留
        public object memo25 { get; set; }
        //备用字段26:预留
        public object memo26 { get; set; }
        //备用字段27:预留
        public object memo27 { get; set; }
        //备用字段28:预留
        public object memo28 { get; set; }
        //备用字段29:预留
        public object memo29 { get; set; }
        //备用字段30:预留
        public object memo30 { get; set; }
        /// <summary>
        /// This is kept as a string rather than a DateTime, so its format is whatever the sender
        /// supplies and is not validated here.
        /// </summary>
        public string platformUpdateTime { get; set; }
        //计量站原始编码（需求变更，服务端会在入库前强制替换为计量站映射编码）
        public string stationIdOriginal { get; set; }
        //计量站原始名称（需求变更，服务端会在入库前强制替换为计量站映射名称）
        public string stationNameOriginal { get; set; }
    }
}
