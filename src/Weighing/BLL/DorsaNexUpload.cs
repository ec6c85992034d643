/*
 * Sends local weighing records, with their pictures and videos, to a remote weighing platform, and
 * syncs car-plan queues, settlements, contact messages and customer deductions with it.
 * UploadWeight and UploadWeightByZcState pick pending rows and call DordadorUploadData,
 * DordadorUploadImage and DordadorUpLoadVideo for each serial number. The two media calls dispatch
 * on Options to one of three paths: V1 posts the file contents, V2 has the platform return URLs,
 * and V3 writes to OSS object storage. Progress lives in weight_information columns: an end-time
 * stamp, and picture/video result flags where 0 means pending, 1 done and 2 failed. File records
 * go to Sys_Upload. An OSS token is cached in _ossToken.
 */
namespace Weighing.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Diagnostics;
    using global::Weighing.Entity;
    using System.Linq.Expressions;
    using global::Weighing.Comm;
    using System.Runtime.Serialization.Json;
    using System.Collections.Concurrent;
    using JalleLix;
    using static JalleLix.JalleLix;
    using Aliyun.OSS;
    using HslCommunication;

    /// <summary>
    /// 科达上传
    /// </summary>
    public class DorsaNexUpload : SyraLixBase
    {
        /// <summary>
        /// Source for every per-serial lookup and the capped data query. The picture and video
        /// candidate lists and all UPDATE statements name weight_information directly instead, so a
        /// different view name changes only what is read.
        /// </summary>
        private string _weightInfoViewName = "weight_information";
        /// <summary>
        /// Row cap for the data queries in UploadWeight and UploadWeightByZcState only. The picture
        /// and video candidate queries read every matching row.
        /// </summary>
        private int _maxUploadCnt = 20;
        /// <summary>
        /// Relative paths appended to DordadorURL after its trailing slash is trimmed. The settle
        /// path is used by consignee_settle and the weigh-info path by FindWeighing. The consignee
        /// path serves both CheckDeduction and GetDeductionDetails, with different query strings.
        /// </summary>
        private string _consigneeSettlePath = "/DordaDorEnterprise-qytest/JLBestartService/consignee_settle";
        private string _queryWeighInfoPath = "/DordaDorEnterprise-qytest/JLBestartService/query_weigh_info";
        private string _queryConsigneeInfoPath = "/DordaDorEnterprise-qytest/JLBestartService/query_consignee_info";

        /// <summary>
        /// A private constructor leaves the Instance property as the way callers reach this class.
        /// </summary>
        private DorsaNexUpload() { }
        /// <summary>
        /// Reads the shared TokenV1 code on every access. When DordadorUploadData clears that code
        /// after an invalid-token reply, every later request built here carries an empty token
        /// until the code is set again.
        /// </summary>
        public string Kedatoken { get { return TokenV1.Code; } }

        /// <summary>
        /// Expression-bodied, so Instance&lt;DorsaNexUpload&gt;.Create() runs on every read of this
        /// property. FindWeighing calls through it instead of using this.
        /// </summary>
        public static DorsaNexUpload Instance => Instance<DorsaNexUpload>.Create();

        /// <summary>
        /// 称重数据 查询视图
        /// 20240809-结算称重信息视图
        /// </summary>
        public string WeightInfoViewName {
            get {
                return _weightInfoViewName;
            }
            set {
                _weightInfoViewName = value;
            }
        }

        /// <summary>
        /// 每次处理的 最多数量
        /// </summary>
        public int MaxUploadCnt {
            get { return _maxUploadCnt; }
            // Only values from 1 to 999 are taken; anything else is ignored silently. Setting 0 or
            // 1000 on a fresh object leaves the cap at 20.
            set {
                if (value > 0 && value < 1000) {
                    _maxUploadCnt = value;
                }
            }
        }

        /// <summary>
        /// 称重信息
        /// </summary>
        public void UploadWeight()
        {
            // Reused for all three candidate lists; each region overwrites it with its own query
            // result.
            IEnumerable<weight_informationEntity> list;
            var weightBLL = weight_informationBLL.Instance;

            #region 称重信息
            // The data, picture and video regions are each gated by their own option and do not
            // depend on each other. Pictures and videos can therefore be sent for a row whose
            // weighing data was never uploaded.
            if (Options.DordadorUpLoadData) {
                var top = string.Empty;
                var limit = string.Empty;
                // Access takes the cap as TOP n before the column list. SqlServer and MySql get a
                // trailing limit n clause. Any other database type gets neither, and the query
                // returns every matching row.
                switch (DatabaseHelper.DbType)
                {
                    case DatabaseType.Access:
                        top = $"Top {MaxUploadCnt}";
                        limit = string.Empty;
                        break;
                    case DatabaseType.SqlServer:
                    case DatabaseType.MySql:
                        top = string.Empty;
                        limit = $"limit {MaxUploadCnt}";
                        break;
                    default:
                        break;
                }

                // With MaxUploadCnt 20 on MySql this reads the 20 newest rows that are finished
                // ('已完成' or '正常') and have both upload flags at 0. Newest first means a large
                // backlog is worked from the most recent end.
                string id = $"select {top} * from {WeightInfoViewName} where upload = 0 and dordador_upload = 0 and data_status in ('已完成', '正常')  order by weight_time desc {limit}";

                list = weightBLL.GetList(id);
                LogHelper.Trace($"上传科达待处理数据数量：{list.Count()}");
                foreach (weight_informationEntity info in list)
                {
                    try
                    {
                        // Each serial number has its own try/catch, so an exception from one row
                        // is logged and the loop moves on to the next.
                        DordadorUploadData(info.serial_number);
                    }
                    catch (Exception exp)
                    {
                        LogHelper.Error("科达上传出错！" + exp.Message);
                    }
                }
            }
            #endregion

            #region 图片上传
            if (Options.DordadorUpLoadPicture)
            {
                // Reads weight_information directly, with no row cap, and takes only rows whose
                // picture_result is still 0. The image methods write 1 or 2 into that column,
                // which drops the row from later passes; V3 can also leave it at 0 so the row is
                // retried.
                list = weightBLL.GetList($"select * from weight_information where upload = 0 and picture_result = 0  order by weight_time desc");
                LogHelper.Trace($"上传科达图片待处理数据数量：{list.Count()}");
                foreach (weight_informationEntity dr in list)
                {
                    try
                    {
                        string sn = dr.serial_number;
                        // Media folders are nested by serial-number prefix. A serial starting
                        // ABCDEFGH resolves to PicturePath + "ABCD\ABCDEF\ABCDEFGH\". A serial
                        // shorter than eight characters makes Substring throw, which the per-row
                        // catch logs.
                        string TruePath = Options.PicturePath + sn.Substring(0, 4) + '\\' + sn.Substring(0, 6) + '\\' + sn.Substring(0, 8) + '\\';
                        DordadorUploadImage(dr.serial_number, TruePath);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error("科达上传图片错误！" + ex.Message);
                    }
                }
            }
            #endregion

            #region 视频上传
            if (Options.DordadorUpLoadVideo )
            {
                // Same selection as the picture pass but keyed on video_result. It also has no row
                // cap and picks rows left at 0.
                list = weightBLL.GetList($"select * from weight_information where upload = 0 and video_result = 0 order by weight_time desc");
                LogHelper.Trace($"上传科达视频待处理数据数量：{list.Count()}");
                foreach (weight_informationEntity dr in list)
                {
                    try
                    {
                        string sn = dr.serial_number;
                        // Built like the picture folder but rooted at VideoPath, with the same
                        // four-, six- and eight-character prefixes of the serial number.
                        string TruePath = Options.VideoPath + sn.Substring(0, 4) + '\\' + sn.Substring(0, 6) + '\\' + sn.Substring(0, 8) + '\\';
                        DordadorUpLoadVideo(dr.serial_number, TruePath);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error("科达上传视频错误！" + ex.Message);
                    }
                }
            }
            #endregion

        }

        /// <summary>
        /// 直接模式称重信息 ZcState==1 && WeightTime
        /// </summary>
        public void UploadWeightByZcState()
        {
            IEnumerable<weight_informationEntity> list;
            var weightBLL = weight_informationBLL.Instance;

            #region 称重信息
            // Direct-mode counterpart of UploadWeight: the same three option-gated passes, with
            // every query narrowed and every upload called with useZcState true.
            if (Options.DordadorUpLoadData) {
                var top = string.Empty;
                var limit = string.Empty;
                switch (DatabaseHelper.DbType)
                {
                    case DatabaseType.Access:
                        top = $"Top {MaxUploadCnt}";
                        limit = string.Empty;
                        break;
                    case DatabaseType.SqlServer:
                    case DatabaseType.MySql:
                        top = string.Empty;
                        limit = $"limit {MaxUploadCnt}";
                        break;
                    default:
                        break;
                }

                // Adds is_trigger = 1 to the UploadWeight filter. The TOP/limit cap is chosen the
                // same way.
                string id = $"select {top} * from {WeightInfoViewName} where upload = 0 and dordador_upload = 0 and data_status in ('已完成', '正常') and is_trigger = 1 order by weight_time desc {limit}";

                list = weightBLL.GetList(id);
                LogHelper.Download($"上传科达待处理数据数量：{list.Count()}");
                foreach (weight_informationEntity info in list)
                {
                    try
                    {
                        // true makes DordadorUploadData use weight_endtime instead of out_time as
                        // both its already-sent marker and its stamp column.
                        DordadorUploadData(info.serial_number, true);
                    }
                    catch (Exception exp)
                    {
                        LogHelper.Error("科达上传出错！" + exp.Message);
                    }
                }
            }
            #endregion

            #region 图片上传
            if (Options.DordadorUpLoadPicture)
            {
                // Candidates must have zc_state = 1 and a non-null weight_time, on top of a
                // pending picture_result.
                list = weightBLL.GetList($"select * from weight_information where upload = 0 and picture_result = 0 and zc_state = 1 and weight_time is not null order by weight_time desc");
                LogHelper.Trace($"上传科达图片待处理数据数量：{list.Count()}");
                foreach (weight_informationEntity dr in list)
                {
                    try
                    {
                        string sn = dr.serial_number;
                        string TruePath = Options.PicturePath + sn.Substring(0, 4) + '\\' + sn.Substring(0, 6) + '\\' + sn.Substring(0, 8) + '\\';
                        // true routes the outcome into picture_zc_result in whichever image method
                        // the options select.
                        DordadorUploadImage(dr.serial_number, TruePath, true);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error("科达上传图片错误！" + ex.Message);
                    }
                }
            }
            #endregion

            #region 视频上传
            if (Options.DordadorUpLoadVideo)
            {
                // Same narrowing for videos: zc_state = 1, weight_time present, video_result still
                // 0.
                list = weightBLL.GetList($"select * from weight_information where upload = 0 and video_result = 0 and zc_state = 1 and weight_time is not null order by weight_time desc");
                LogHelper.Trace($"上传科达视频待处理数据数量：{list.Count()}");
                foreach (weight_informationEntity dr in list)
                {
                    try
                    {

                        string sn = dr.serial_number;
                        string TruePath = Options.PicturePath + sn.Substring(0, 4) + '\\' + sn.Substring(0, 6) + '\\' + sn.Substring(0, 8) + '\\';
                        // true makes the chosen video method write video_zc_result instead of
                        // video_result.
                        DordadorUpLoadVideo(dr.serial_number, TruePath, true);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error("科达上传视频错误！" + ex.Message);
                    }
                }
            }
            #endregion
        }

        #region v1
        /// <summary>
        /// 生成币大称称重数据 
        /// </summary>
        /// <param name="SN"></param>
        /// <param name="useZcState">是否是直接模式上传</param>
        /// <returns></returns>
        public bool DordadorUploadData(string SN, bool useZcState = false)
        {
            #region AccessToken
            // The token check runs before the try block. On failure the method returns false
            // without reaching the end-time stamp at the bottom, so the row stays eligible.
            if (!CheckTokenV1())
            {
                LogHelper.Trace("科达access_token未申请到！"); return false;
            }
            #endregion

            // One column acts as both the "already sent" marker checked below and the stamp
            // written after the attempt. It is weight_endtime in direct mode and out_time
            // otherwise.
            string weightEndTimeName = useZcState ? "weight_endtime" : "out_time";
            var sql = string.Empty;
            try
            {
                // Only the first returned row is used. If the serial number matches several rows,
                // only the first is uploaded.
                sql = $"select * from {WeightInfoViewName} where serial_number = '{SN}'";
                LogHelper.Trace("科达上传v1：" + sql);
                var dt = weight_informationBLL.Instance.GetDataTable(sql);
                // A null table skips the upload, logs the query in the else branch and then falls
                // through to the stamp at the end.
                if (dt != null)
                {
                    if (dt.Rows.Count < 1)
                    {
                        LogHelper.Error("科达上传开始查询业务数据为空！" + SN); return false;
                    }

                    #region 执行上传
                    DataRow dr = dt.Rows[0];

                    #region 完结称重
                    var dataStatus = dr[DatabaseKeyName.DataStatus]?.ToString();

                    // With the completed-only option on, any other status returns false here
                    // without stamping, so the row is offered again on the next pass.
                    if (Options.DordadorUploadCompletedWeightOnly && dataStatus != WeighingStatusName.Completed)
                    {
                        return false;
                    }
                    #endregion

                    #region 判断是否已经上传
                    // If the marker column holds anything other than empty or the
                    // DataKeyName.FirstValue marker, the row counts as already sent. The method
                    // logs and returns true, and no second request is made for this serial number.
                    if (dt.Columns.Contains(weightEndTimeName))
                    {
                        var weighingED = dr[weightEndTimeName]?.ToString()??string.Empty;
                        if (weighingED != DataKeyName.FirstValue&&weighingED != string.Empty)
                        {
                            LogHelper.Download($"科达上传出错！暂不进行重复申请USN！{SN}==称重完成日期不为空=={weighingED}");
                            return true;
                        }
                    }
                    LogHelper.Trace($"{weightEndTimeName}=={dr[weightEndTimeName]?.ToString()}");
                    #endregion

                    // The request body is keyed by DataKeyName constants. The trailing comments on
                    // the assignments give each field's meaning and whether the platform requires
                    // it (是 = required, 否 = optional).
                    Dictionary<string, object> nameValue = new Dictionary<string, object>();
                    LogHelper.Download($"{SN}开始上传科达===" + Options.DordadorURL);
                    
                    nameValue[DataKeyName.stationId] = Options.DordadorStationId;    //磅站ID 是
                    nameValue[DataKeyName.lineName] = Options.StationName;   //磅站名称 否
                    nameValue[DataKeyName.licenseNumber] = dr[DatabaseKeyName.CarNumber].ToString(); //车牌号 是
                    nameValue[DataKeyName.productName] = dr[DatabaseKeyName.Variety].ToString();  //货物名称 是
                    nameValue[DataKeyName.customParams] = dr[DatabaseKeyName.SerialNumber].ToString();    //过磅单流水号 否
                    nameValue[DataKeyName.deliveryUnit] = MultiLanguage.Instance.Trans( dt.Rows[0][DatabaseKeyName.Supplier].ToString()) ;  //供应商 是
                    // Replace removes every capital T from the cell text, which drops the
                    // separator between date and time in an ISO-style timestamp.
                    nameValue[DataKeyName.firstWeighTime] = dr[DataKeyName.firstWeighTime].ToString().Replace("T", string.Empty); //第一次称重日期  是
                    nameValue[DataKeyName.secondWeighTime] = dr[DataKeyName.secondWeighTime].ToString().Replace("T", string.Empty);//第二次称重日期  是
                    nameValue[DataKeyName.firstWeighOpt] = dr[DataKeyName.firstWeighOpt].ToString().Replace("T", string.Empty);//第一次称重操作人  否
                    nameValue[DataKeyName.secondWeighOpt] = dr[DataKeyName.secondWeighOpt].ToString().Replace("T", string.Empty);//第二次称重操作人  否

                    // The original unit is sent first and overwritten with kg below only when the
                    // ton conversion runs.
                    var uUnit = dt.Rows[0][DataKeyName.weightUnit].ToString();
                    nameValue[DataKeyName.weightUnit] = uUnit;//重量单位

                    #region 重量相关
                    // These two floats come from GrossWeight/TareWeight when the view has them,
                    // otherwise from PurGrossWeight/SellRoughWeight. Unparsable text gives 0. They
                    // drive isSelfProduct and the optional gross/tare fields.
                    float FirstWeightFloat = 0.0f, SecondWeightFloat = 0.0f;
                    if (dr.Table.Columns.Contains(DatabaseKeyName.GrossWeight))
                    {
                        FirstWeightFloat = Utils.StrToFloat(dr[DatabaseKeyName.GrossWeight].ToString(), 0);//第一次称重重量
                    }
                    else
                    {
                        FirstWeightFloat = Utils.StrToFloat(dr[DatabaseKeyName.PurGrossWeight].ToString(), 0);//第一次称重重量
                    }
                    if (dr.Table.Columns.Contains(DatabaseKeyName.TareWeight))
                    {
                        SecondWeightFloat = Utils.StrToFloat(dr[DatabaseKeyName.TareWeight].ToString(), 0);//第二次称重重量
                    }
                    else
                    {
                        SecondWeightFloat = Utils.StrToFloat(dr[DatabaseKeyName.SellRoughWeight].ToString(), 0);//第二次称重重量
                    }

                    // The unit match ignores case, so "t" and "T" both convert unless
                    // NotChangeDordadorUploadUnitToKg is set. In the converted branch the first,
                    // second, net, deduct and actual weights are multiplied by 1000: 12.5 t is
                    // sent as 12500 with unit kg.
                    var isTon = uUnit?.ToLower() == "t";
                    if (isTon && !Options.NotChangeDordadorUploadUnitToKg)
                    {
                        nameValue[DataKeyName.weightUnit] = Utils.kg;
                        float val = 0;
                        // A failed TryParse leaves val at 0, so an empty or non-numeric cell is
                        // sent as 0 instead of stopping the upload. val is reused for every field,
                        // and each TryParse overwrites it, including with 0 on failure.
                        float.TryParse(dt.Rows[0][DatabaseKeyName.PurGrossWeight].ToString(), out val);
                        nameValue[DataKeyName.firstWeight] = val * 1000;  //第一次称重重量 是

                        float.TryParse(dt.Rows[0][DatabaseKeyName.SellRoughWeight].ToString(), out val);
                        nameValue[DataKeyName.secondWeight] = val * 1000; //第二次称重重量 是

                        float.TryParse(dt.Rows[0][DatabaseKeyName.SellNetWeight].ToString(), out val);
                        nameValue[DataKeyName.netWeight] = val * 1000;   //净重  是

                        float.TryParse(dt.Rows[0][DatabaseKeyName.Deduct].ToString(), out val);
                        nameValue[DataKeyName.deductWeight] = val * 1000; //扣重  是

                        //20240711增加
                        var valStr = string.Empty;
                        // actualWeight takes PurNetWeight when its text is non-empty, otherwise
                        // SellNetWeight. If both are empty, valStr stays empty, parses to 0 and is
                        // sent as 0.
                        if (dt.Rows[0][DatabaseKeyName.PurNetWeight].ToString() != string.Empty)
                        {
                            valStr = dt.Rows[0][DatabaseKeyName.PurNetWeight].ToString();
                        }
                        else if (dt.Rows[0][DatabaseKeyName.SellNetWeight].ToString() != string.Empty)
                        {
                            valStr = dt.Rows[0][DatabaseKeyName.SellNetWeight].ToString();
                        }

                        float.TryParse(valStr, out val);
                        nameValue[DataKeyName.actualWeight] = val * 1000; //实际重量= 毛重-扣重  是

                        // grossWeight and tareWeight are added only when the view has a
                        // PurGrossWeight column.
                        if (dt.Columns.Contains(DatabaseKeyName.PurGrossWeight))
                        {
                            nameValue[DataKeyName.grossWeight] = FirstWeightFloat * 0.001;
                            nameValue[DataKeyName.tareWeight] = SecondWeightFloat * 0.001;
                        }
                    }
                    else
                    {
                        // Without conversion, the raw cell objects go into the payload instead of
                        // strings, so the serializer sees each column's own type, including DBNull
                        // for empty cells.
                        nameValue[DataKeyName.firstWeight] = dt.Rows[0][DatabaseKeyName.PurGrossWeight];  //第一次称重重量 是
                        nameValue[DataKeyName.secondWeight] = dt.Rows[0][DatabaseKeyName.SellRoughWeight]; //第二次称重重量 是
                        nameValue[DataKeyName.netWeight] = dt.Rows[0][DatabaseKeyName.SellNetWeight];   //净重  是
                        nameValue[DataKeyName.deductWeight] = dt.Rows[0][DatabaseKeyName.Deduct]; //扣重  是

                        //20240711增加
                        object valStr = string.Empty;
                        // Same fallback as the ton branch, but the chosen cell object is passed
                        // through unparsed. When both nets are empty, an empty string is sent.
                        if (dt.Rows[0][DatabaseKeyName.PurNetWeight].ToString() != string.Empty)
                        {
                            valStr = dt.Rows[0][DatabaseKeyName.PurNetWeight];
                        }
                        else if (dt.Rows[0][DatabaseKeyName.SellNetWeight].ToString() != string.Empty)
                        {
                            valStr = dt.Rows[0][DatabaseKeyName.SellNetWeight];
                        }
                        nameValue[DataKeyName.actualWeight] = valStr; //实际重量= 净重-扣重
                        if (dt.Columns.Contains(DatabaseKeyName.PurGrossWeight))
                        {
                            nameValue[DataKeyName.grossWeight] = FirstWeightFloat;
                            nameValue[DataKeyName.tareWeight] = SecondWeightFloat;
                        }
                    }
                    #endregion
                    
                    // Gross 30 against tare 12 sends FirstValue. A second weight above the first,
                    // such as 12 against 30, sends LastValue. Equal weights count as the first
                    // case.
                    nameValue[DataKeyName.isSelfProduct] = FirstWeightFloat >= SecondWeightFloat ? DataKeyName.FirstValue : DataKeyName.LastValue;//毛重工厂卸货否 否
                    nameValue[DataKeyName.contractNumber] = dt.Rows[0][DataKeyName.contractNumber].ToString();//采购(订单号)  否
                    nameValue[DataKeyName.qualityPlan] = dt.Rows[0][DataKeyName.qualityPlan].ToString();//质量方案(订单属性) 否
                    nameValue[DataKeyName.packType] = dt.Rows[0][DataKeyName.packType].ToString();  //包装类型 否
                    nameValue[DataKeyName.packWeight] = dt.Rows[0][DataKeyName.packWeight].ToString();//包装重量 否

                    nameValue[DataKeyName.rate] = dt.Rows[0][DatabaseKeyName.OverproofDeduct].ToString(); //扣比率 否
                    nameValue[DataKeyName.thisTimeWaste] = dt.Rows[0][DatabaseKeyName.TrueDeduct].ToString(); //本次扣重 否
                    nameValue[DataKeyName.oldSportPackDiff] = dt.Rows[0][DatabaseKeyName.R1SpotPACKINGDIFF].ToString(); //上次现场扣

                    nameValue[DataKeyName.remark] = dt.Rows[0][DatabaseKeyName.R2].ToString();//备注  否

                    // When a parse fails, the value is DateTime.MinValue, and it is still
                    // formatted and sent for secondTimeEnd, sendTime, leaveTime and inFactoryDate.
                    // firstTimeEnd and upTime are added only when their parse succeeds.
                    DateTime.TryParse(dt.Rows[0][DatabaseKeyName.SellWeightDate].ToString(), out DateTime secondTime);
                    nameValue[DataKeyName.secondTimeEnd] = secondTime.ToString(Utils.DefaultDataTimeFormat); //第二次称重日期  否 
                    if (DateTime.TryParse(dt.Rows[0][DatabaseKeyName.PurWeightDate].ToString(), out DateTime firstTime))
                    {
                        nameValue[DataKeyName.firstTimeEnd] = firstTime.ToString(Utils.DefaultDataTimeFormat);//第一次称重时间 否
                    }
                    DateTime.TryParse(dt.Rows[0][DatabaseKeyName.OutTime].ToString(), out DateTime outTime);
                    nameValue[DataKeyName.sendTime] = outTime.ToString(Utils.DefaultDataTimeFormat); //发货日期 否
                    if (DateTime.TryParse(dt.Rows[0][DatabaseKeyName.StartTime].ToString(), out DateTime startTime))
                    {
                        nameValue[DataKeyName.upTime] = startTime.ToString(Utils.DefaultDataTimeFormat); //接车时间  否
                    }
                    DateTime.TryParse(dt.Rows[0][DatabaseKeyName.EndTime].ToString(), out DateTime endTime);
                    nameValue[DataKeyName.leaveTime] = endTime.ToString(Utils.DefaultDataTimeFormat);//离场时间 否
                    nameValue[DataKeyName.purName] = dt.Rows[0][DatabaseKeyName.PurName].ToString(); //采购范围
                    DateTime.TryParse(dt.Rows[0][DatabaseKeyName.WeightTime].ToString(), out DateTime inTime);  //进厂日期  是
                    nameValue[DataKeyName.inFactoryDate] = inTime.ToString(Utils.DefaultDataTimeFormat); //进厂日期   

                    var sign = 0;
                    // Maps the local status to the platform's wording, and quantityOfTimes carries
                    // a number: 1 for ToBeSettled, 2 for ToBeSettledSecond, 0 otherwise. An
                    // unlisted status leaves dataStatus out of the payload entirely.
                    // ToLocalWeighingStatus at the end of the class performs the reverse mapping.
                    switch (dataStatus)
                    {
                        case var s when s == WeighingStatusName.Completed:
                            nameValue[DataKeyName.dataStatus] = "已完成";   //过磅单状态 否
                            break;
                        case var s when s == WeighingStatusName.ToBeSettled:
                            nameValue[DataKeyName.dataStatus] = "待结算";   //过磅单状态 否
                            sign = 1;
                            break;
                        case var s when s == WeighingStatusName.ToBeSettledSecond:
                            nameValue[DataKeyName.dataStatus] = "待二次称重";   //过磅单状态 否
                            sign = 2;
                            break;
                        case "第1次称重":
                            nameValue[DataKeyName.dataStatus] = "正在称重";   //过磅单状态 否
                            break;
                        case var s when s == WeighingStatusName.Settlement:
                            nameValue[DataKeyName.dataStatus] = "暂停结算";   //过磅单状态 否
                            sign = 0;
                            break;
                        case "进厂":
                            nameValue[DataKeyName.dataStatus] = "车已进厂";   //过磅单状态 否
                            break;
                        default:
                            break;
                    }
                    nameValue[DataKeyName.quantityOfTimes] = sign;

                    // The weighbridge difference gets the same capital-T removal as the weigh
                    // times.
                    nameValue[DataKeyName.chkWeight] = dt.Rows[0][DataKeyName.chkWeight].ToString().Replace("T", string.Empty); //磅差  是 
                    nameValue[DataKeyName.carrier] = dt.Rows[0][DatabaseKeyName.Carrier].ToString(); //承运商  否

                    // bool.TryParse accepts only "true" or "false" text in any case. A cell
                    // holding 1, Y or nothing yields false and sends FirstValue; only a true cell
                    // sends LastValue.
                    bool.TryParse(dt.Rows[0][DatabaseKeyName.DoublePicture]?.ToString(), out var doublePicture);
                    nameValue[DataKeyName.doublePicture]= doublePicture ? DataKeyName.LastValue : DataKeyName.FirstValue;
                    // doubleVideo is always sent as LastValue, whatever the row holds.
                    nameValue[DataKeyName.doubleVideo] = DataKeyName.LastValue;

                    nameValue[DataKeyName.memo11] = dt.Rows[0][DataKeyName.memo11].ToString();
                    nameValue[DataKeyName.memo12] = dt.Rows[0][DataKeyName.memo12].ToString();

                    nameValue[DataKeyName.memo15] = dt.Rows[0][DataKeyName.memo15].ToString();
                    nameValue[DataKeyName.eWay] = dt.Rows[0][DataKeyName.eWay].ToString();

                    nameValue[DataKeyName.chQtyinFact] = dt.Rows[0][DataKeyName.chQtyinFact].ToString();

                    // 增加配送方式 磅单联 20241125
                    nameValue[DataKeyName.sendType] = dt.Rows[0][DataKeyName.sendType].ToString();
                    //预包装标识N，Y，U
                    nameValue[DataKeyName.ppNumber] = dt.Rows[0][DataKeyName.ppNumber].ToString();

                    // 20241121 预包装补充字段
                    nameValue[DataKeyName.productionDate] = dt.Rows[0][DataKeyName.productionDate].ToString();
                    nameValue[DataKeyName.qrCode] = dt.Rows[0][DataKeyName.qrCode].ToString();
                    nameValue[DataKeyName.ufCode] = dt.Rows[0][DataKeyName.ufCode].ToString();
                    nameValue[DataKeyName.erpCode] = dt.Rows[0][DataKeyName.erpCode].ToString();

                    //消纳科目
                    nameValue[DataKeyName.absorption] = dt.Rows[0][DataKeyName.absorption].ToString();
                    nameValue[DataKeyName.absorptionBasis] = dt.Rows[0][DataKeyName.absorptionBasis].ToString();
                    nameValue[DataKeyName.absorptionAmount] = dt.Rows[0][DataKeyName.absorptionAmount].ToString();
                    nameValue[DataKeyName.absorptionNetWeight] = dt.Rows[0][DataKeyName.absorptionNetWeight].ToString();
                    nameValue[DataKeyName.absorptionAmountTime] = dt.Rows[0][DataKeyName.absorptionAmountTime].ToString();
                    nameValue[DataKeyName.absorptionInvoicePerson] = dt.Rows[0][DataKeyName.absorptionInvoicePerson].ToString();
                    nameValue[DataKeyName.absorptionUploadStatus] = dt.Rows[0][DataKeyName.absorptionUploadStatus].ToString();
                    nameValue[DataKeyName.absorptionUploadResult] = dt.Rows[0][DataKeyName.absorptionUploadResult].ToString();
                    nameValue[DataKeyName.absorptionUploadTime] = dt.Rows[0][DataKeyName.absorptionUploadTime].ToString();

                    // A non-numeric signState parses to 0 and is sent as "0". The value 3 is left
                    // out of the payload only when DonotUpdateLoading is set; every other value is
                    // always sent.
                    int.TryParse(dt.Rows[0][DataKeyName.signState].ToString(), out var val1);
                    if (val1 != 3 || !Options.DonotUpdateLoading)
                    {
                        nameValue[DataKeyName.signState] = val1.ToString();
                    }
                    // The credential goes into the body. The log line below filters it out by key,
                    // so it never reaches the upload log.
                    nameValue[DataKeyName.credential] = DownloadData.Instance.AuthorizeKey;
                    
                    //清除空字段
                    nameValue.RemoveNull();

                    #region 科达上传计量数据
                    
                    // A fresh client is created per call; nothing of it is kept between uploads.
                    var jalleLix = new global::JalleLix.JalleLix();
                    LogHelper.Download($"{SN}科达上传内容===" + nameValue.Where(p => p.Key != DataKeyName.credential).ToDictionary(p => p.Key, p => p.Value).SerializeObject());
                    // TrimEnd('/') makes a base URL that ends with a slash produce exactly one
                    // slash before the service path. The V1 token travels beside the payload.
                    var resultModel = jalleLix.UploadDataV2(Options.DordadorURL.TrimEnd('/') + "/DrggService/rest/JiliangService/addOrUpdateWdnUsnForCompany", Kedatoken, nameValue);
                    // A null result skips both branches and ends at the stamp after the try block,
                    // the same as an error.
                    if (resultModel != null)
                    {
                        LogHelper.Download($"科达上传返回结果{SN}===" + resultModel.ToJson());
                        if (resultModel.Type == ResultType.Error)
                        {
                            // On either invalid-token reply the shared code is cleared, so
                            // Kedatoken returns empty for the following requests. The row itself
                            // still falls through to the stamp below.
                            if (resultModel.Message == InvalidAccessToken || resultModel.Message?.Contains("参数校验未通过,访问令牌错误,token不合法") == true){
                                TokenV1.Code = string.Empty;
                            }
                            LogHelper.Download($"科达上传出错！{SN}===" + resultModel.Message);
                        }
                        else
                        {
                            //记录日志
                            LogHelper.Download($"科达上传开始==={SN}");
                            // TryGetValue is used because dataStatus is absent for unmapped
                            // statuses; the day log then shows an empty value instead of throwing.
                            nameValue.TryGetValue(DataKeyName.productName, out var productName);
                            nameValue.TryGetValue(DataKeyName.dataStatus, out var statusValue);
                            DayLogBLL.Instance.WriteLog($"科达上传记录{SN}==货物=={productName}--状态==={statusValue}");
                            // The stamp is DateTime.Now in its culture-dependent default text.
                            // From then on, the already-sent check at the top returns true for
                            // this serial number.
                            sql = $"update weight_information set {weightEndTimeName} = '{DateTime.Now}' where serial_number='{SN}'";
                            // A result below 1 is only logged; the upload still counts as done and
                            // returns true.
                            if (weight_informationBLL.Instance.Execute(sql) < 1)
                            {
                                LogHelper.Download($"科达上传-更新{weightEndTimeName}出错=-{sql}");
                            }
                            return true;
                        }
                    }
                    #endregion
                    #endregion
                }
                else
                {
                    LogHelper.Trace($"Altaviosql===" + sql);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error($"科达上传出错-{SN}！" + ex.Message);
            }

            // Reached after an error reply, a null reply, a null table or an exception. It writes
            // the same end-time stamp as success, so the duplicate check at the top makes later
            // calls for this serial return true without sending.
            sql = $"update weight_information set {weightEndTimeName} = '{DateTime.Now}' where serial_number='{SN}'";
            weight_informationBLL.Instance.Execute(sql);

            return false;
        }

        /// <summary>
        /// Cached OSS credentials shared by both V3 methods. It is refreshed only through
        /// GetOssToken.
        /// </summary>
        private OssTokenModel _ossToken;
        /// <summary>
        /// 从科达取得Oss Token
        /// </summary>
        /// <returns></returns>
        public OssTokenModel GetOssToken()
        {
            //1 首次
            if (_ossToken == null)
            {
                // Used on the first call, and on any call after a failed fetch left the cache
                // null. A null result is stored and the next call tries again.
                _ossToken = GetOssTokenFromDordador();
            }
            else //2 过期
            {
                // Compares the token's expiration with local time. A token still valid for one
                // more second is reused, so a slow upload can start with credentials that lapse
                // mid-transfer.
                if (_ossToken.expiration < DateTime.Now)
                {
                    _ossToken = GetOssTokenFromDordador();
                }
            }

            return _ossToken;
        }

        private OssTokenModel GetOssTokenFromDordador()
        {
            var jalleLix = new global::JalleLix.JalleLix();
            // The token request goes to DordadorImageURL with the AuthorizeKey. The V1 access
            // token is not used.
            var result = jalleLix.GetOssToken(Options.DordadorImageURL, DownloadData.Instance.AuthorizeKey);
            if (result.Type == ResultType.Success)
            {
                // The reply's Data is turned to text and parsed as OssTokenModel. Missing Data or
                // an unparsable reply gives null, which the caller treats as "no token".
                var model = result.Data?.ToString().ToObject<OssTokenModel>();
                if (model != null)
                {
                    return model;
                }
            }

            return null;
        }

        public bool DordadorUploadImage(string SN, string picPath, bool useZcState = false)
        {
            var image = false;
            LogHelper.Download("执行科达上传图片：" + SN);
            // EnableOssUpload wins over EnableReturnOssUrl. If both are set, only the OSS path
            // (V3) runs; with neither set, the file-content path (V1) runs.
            if (Options.EnableOssUpload)   //存储于KEDA的OSS文件服务器
            {
                image = DordadorUploadImageV3(SN, picPath, useZcState);
            }
            else if (Options.EnableReturnOssUrl)   //返回图片地址
            {
                image = DordadorUploadImageV2(SN, picPath, useZcState);
            }
            else                                    //返回base64格式图片
            {
                image = DordadorUploadImageV1(SN, picPath, useZcState);
            }
            string result = image ? "成功" : "失败";
            LogHelper.Download("执行科达上传图片：" + SN + "===" + result);
            return image;
        }

        /// <summary>
        /// Same precedence as DordadorUploadImage (OSS, then returned URLs, then file contents),
        /// without the start and result log lines.
        /// </summary>
        public bool DordadorUpLoadVideo(string SN, string videoPath, bool useZcState = false)
        {
            bool video = false;
            if (Options.EnableOssUpload)   //存储于KEDA的OSS文件服务器
            {
                video = DordadorUpLoadVideoV3(SN, videoPath, useZcState);
            }
            else if (Options.EnableReturnOssUrl)   //返回视频地址
            {
                video = DordadorUpLoadVideoV2(SN, videoPath, useZcState);
            }
            else                                    //返回base64格式视频
            {
                video = DordadorUpLoadVideoV1(SN, videoPath, useZcState);
            }
            return video;
        }

        /// <summary>
        /// 科达云上传图片功能
        /// </summary>
        /// <param name="SN">USN号</param>
        /// <param name="PictruePath">图片保存文件传</param>
        /// <param name="useZcState">是否直接模式上传</param>
        public bool DordadorUploadImageV3(string SN, string PictruePath, bool useZcState = false)
        {
            // Selects the flag column written below: picture_zc_result in direct mode,
            // picture_result otherwise.
            var pictures = useZcState ? "picture_zc_result" : "picture_result";
            try
            {
                var weightBLL = weight_informationBLL.Instance;

                // The entity is needed for car_serial when car-plan pictures are added. An unknown
                // serial returns false without touching any flag.
                weight_informationEntity weightInfo = weightBLL.Get(p => p.serial_number == SN);

                if (weightInfo == null)
                {
                    LogHelper.Error($"科达上传图片出错！未知 SN：{SN}");
                    return false;
                }

                // A missing token returns false with the flag left pending, so the row is retried
                // on the next pass.
                var tokenModel = GetOssToken();
                if (tokenModel == null)
                {
                    LogHelper.Error($"科达上传图片出错！未获取OSS Token：{SN}");
                    return false;
                }
                var ossHelper = new OssHelper(tokenModel.accessKeyId, tokenModel.accessKeySecret,tokenModel.securityToken);

                // Takes only files directly in the dated folder whose names start with the Picture
                // prefix followed by this serial number.
                var arrFiles = FileHelper.GetFiles(PictruePath, $"{DataKeyName.Picture}{SN}*", SearchOption.TopDirectoryOnly);
                var allFiles = new List<string>(arrFiles);

                NetPortBLL bLL = NetPortBLL.Instance;
                // Maps each enabled port name containing either camera marker to its id. The ids
                // are later prefixed to the category name, so records can be traced back to the
                // capturing port. Two ports with the same name would make ToDictionary throw,
                // which the outer catch handles.
                Dictionary<string, string> wlist =
                    bLL.GetList(u => u.Enble == true && (u.PortName.Contains(CameraWeight.FREQ_WEIGHT) || u.PortName.Contains(CameraWeight.FREQ_WEIGHT_SUB)))
                       .ToDictionary(u => u.PortName, u => u.id.ToString());

                var uploadPictureCount = 0;
                var failedCount = 0;

                #region 这里添加上传车辆计划的图片
                // Car-plan pictures come from a folder named after the weighing's car_serial, and
                // every Picture* file there is included. They are tagged below by the CarPlan
                // marker in their names.
                if (Options.EnableUploadCarPlanPic)
                {
                    var carPlanPictures = FileHelper.GetFiles($"{Options.PicturePath}{weightInfo.car_serial}\\", $"{DataKeyName.Picture}*", SearchOption.TopDirectoryOnly);
                    allFiles.AddRange(carPlanPictures);
                }
                #endregion

                // Names are split on underscores, and fewer than two parts skip the file without
                // counting it.
                foreach (var item in allFiles.ToArray())
                {
                    try
                    {
                        #region get tag and upload file
                        var fileInfo = new FileInfo(item);

                        var tag = fileInfo.Name;

                        var strings = Utils.SplitString(tag, "_");
                        if (strings.Length < 2) continue;

                        string fileName = string.Empty;
                        string portId = string.Empty;
                        string dateTime = string.Empty;
                        // The file is decoded before its category is known, so an unreadable file
                        // fails here and is counted in failedCount by the per-file catch.
                        var bytes = KDImage.DecodeToBytes(item);
                        // The object key swaps a .tmp extension for .jpg. Other names keep their
                        // extension.
                        var keyName = tag.Replace(".tmp", ".jpg");

                        // Categories are tested in order: CarPlan, then Origin, then Pounder, then
                        // camera. A name containing several markers takes the first match.
                        if (tag.IndexOf(DataKeyName.CarPlan) > -1)
                        {
                            fileName = DataKeyName.CarPlanName;
                        }
                        else if (tag.IndexOf(DataKeyName.Origin) > -1)
                        {
                            fileName = DataKeyName.OriginName;
                        }
                        else if (tag.IndexOf(DataKeyName.Pounder) > -1)
                        {
                            fileName = DataKeyName.PounderName;
                        }
                        else
                        {
                            // Camera pictures must have at least five underscore parts. Part 2 is
                            // the port, part 3 a time text and part 4 an index. A shorter name
                            // throws here, is caught per file and counted as failed.
                            portId = strings[2];
                            dateTime = strings[3];
                            int.TryParse(strings[4], out var index);

                            if (tag.IndexOf(CameraWeight.FREQ_WEIGHT) > -1)
                            {
                                fileName = DataKeyName.BeforeName;
                            }
                            else if (tag.IndexOf(CameraWeight.FREQ_WEIGHT_SUB) > -1)
                            {
                                fileName = DataKeyName.AfterName;
                            }

                            // The placeholder port "N/A" maps to 未知 (unknown), and "weight" to 主屏幕
                            // (main screen), before the port lookup.
                            if (portId == "N/A")
                            {
                                portId = "未知";
                            }
                            else if (portId == "weight")
                            {
                                portId = "主屏幕";
                            }

                            // When the port is registered, its id is prefixed to the category.
                            // Port id 7 with the before category gives "7" + BeforeName.
                            if (wlist.ContainsKey("vehicle_identification_card" + portId)){
                                fileName = wlist["vehicle_identification_card" + portId] + fileName ;
                            }
                        }
                        // Objects are laid out as station/serial/category/file. Station S1 and
                        // serial X give S1/X/<category>/<name>.jpg.
                        var objectName = $"{Options.DordadorStationId}/{SN}/{fileName}/{keyName}";
                        ossHelper.Upload(objectName, item, bytes);

                        var downloadUrl = ossHelper.BuildUrl(objectName);
                        if (!Extensions.IsEmpty(downloadUrl))
                        {
                            // Records are matched on the file name alone. A file already recorded
                            // is uploaded again and counted, but gets no second Sys_Upload row.
                            var model = Sys_UploadBLL.Instance.Get(p => p.F_FilePath == keyName);
                            if (model == null) //没有的时候 入库数据
                            {
                                model = new Sys_UploadEntity();
                                model.Create();
                                model.F_SerialNumber = SN;  //称重流水号
                                model.F_Type = DataKeyName.Image;   //图片
                                if (wlist.ContainsKey("vehicle_identification_card" + portId))
                                {
                                    model.F_PicType = wlist["vehicle_identification_card" + portId] + fileName;
                                }
                                model.F_FilePath = keyName;            //图片文件名称
                                model.F_DownloadUrl = downloadUrl;        //图片访问地址
                                Sys_UploadBLL.Instance.Save(model);
                            }
                            // Counts every file with a usable URL, whether newly recorded or
                            // already known.
                            ++uploadPictureCount;
                        }
                        #endregion
                    }
                    catch (Exception exp)
                    {
                        ++failedCount;
                        LogHelper.Error($"科达上传图片出错！{item} {exp}");
                    }
                }
                // The flag is set to 1 only when at least one file went through. With no files
                // found, the method still returns true, but the flag stays 0 and the row is
                // retried.
                if (uploadPictureCount > 0)
                {
                    weightBLL.Execute($"update weight_information set {pictures} = 1 where serial_number = '{SN}'"); // 获取图片信息 流水号

                }
                return true;
            }
            catch (Exception exp)
            {
                // Only failures outside the per-file loop reach here, such as the port query. They
                // mark the row 2, which removes it from the pending query.
                weight_informationBLL.Instance.Execute($"update weight_information set {pictures} = 2 where serial_number = '{SN}'"); // 获取图片信息 流水号
                LogHelper.Error($"科达上传图片出错！{SN} {exp}");
            }

            return false;
        }

        /// <summary>
        /// 科达云上传视频功能
        /// </summary>
        /// <param name="SN"></param>
        /// <param name="videoPath"></param>
        /// <param name="useZcState"></param>
        public bool DordadorUpLoadVideoV3(string SN, string videoPath, bool useZcState = false)
        {
            try
            {
                // Selects video_zc_result in direct mode and video_result otherwise.
                var video = useZcState ? "video_zc_result" : "video_result";

                var weightBLL = weight_informationBLL.Instance;

                weight_informationEntity weightInfo = weightBLL.Get(p => p.serial_number == SN);

                if (weightInfo == null)
                {
                    LogHelper.Error($"科达上传视频出错！未知 SN：{SN}");
                    return false;
                }

                LogHelper.Trace($"{SN}科达上传视频取得的视频文件路径：{videoPath}");

                //开启视频上传延时功能
                if (Options.IsUploadVideoDelay)
                {
                    // A failed parse of update_time gives DateTime.MinValue, so the delay never
                    // holds. With update_time 10:00 and a 5-minute delay, calls before 10:05
                    // return false and leave the flag at 0.
                    DateTime.TryParse(weightInfo.update_time, out var datetime);
                    if (datetime.AddMinutes(Options.UploadVideoDelayMinutes) > DateTime.Now)
                    {
                        LogHelper.Trace($"科达上传视频出错！{SN}视频生成时间为{Options.UploadVideoDelayMinutes}内，暂时不上传，更新时间==>{datetime.ToString(Utils.DefaultDataTimeFormat)}；当前时间为==>{DateTime.Now.ToString(Utils.DefaultDataTimeFormat)}");
                        return false;
                    }
                }

                var tokenModel = GetOssToken();
                if (tokenModel == null)
                {
                    LogHelper.Error($"科达上传视频出错！未获取OSS Token：{SN}");
                    return false;
                }
                var ossHelper = new OssHelper(tokenModel.accessKeyId, tokenModel.accessKeySecret, tokenModel.securityToken);

                var uploadPictureCount = 0;
                var failedCount = 0;

                // Video files are matched by serial-number prefix and VideoSN.VideoFileSuffix,
                // directly inside the dated folder.
                var allFiles = FileHelper.GetFiles(videoPath, $"{SN}*{VideoSN.VideoFileSuffix}", SearchOption.TopDirectoryOnly);

                if (allFiles == null || allFiles.Length == 0) //根据年月日 找 不到视频
                {
                    LogHelper.Trace($"{SN}科达上传获取视频文件为空从{videoPath}里查找视频文件为空！");
                    //开启视频上传延时功能
                    if (Options.IsUploadVideoDelay)
                    {
                        // When the delay is on, the early return above already covered rows inside
                        // the window. This branch therefore normally writes nothing and leaves the
                        // flag at 0 for a later pass. Without the delay, a missing video is marked
                        // 2 at once.
                        DateTime.TryParse(weightInfo.update_time, out var datetime);
                        if (datetime.AddMinutes(Options.UploadVideoDelayMinutes) > DateTime.Now)
                        {
                            LogHelper.Trace(
                                $"{SN}科达上传出视频失败！视频生成时间为{Options.UploadVideoDelayMinutes}内，暂时不上传，更新时间==>" +
                                $"{datetime.ToString(Utils.DefaultDataTimeFormat)}；当前时间为==>{DateTime.Now.ToString(Utils.DefaultDataTimeFormat)}");
                        }
                    }
                    else
                    {
                        LogHelper.Trace($"{SN}不合条件将通知：科达上传视频失败！丢失视频分支更新视频结果为2");
                        weightBLL.Execute($"update weight_information set {video} = 2 where serial_number = '{SN}'"); // 获取图片信息 流水号

                    }
                    return false;
                }
                LogHelper.Trace($"{SN}找到视频文件数量：{allFiles.Length}");
                foreach (var item in allFiles)
                {
                    #region 筛选视频在产生中的问题

                    // Only front and rear camera files (FREQ1 and its sub form, matched on the
                    // lower-cased path) are uploaded. Other matching files are skipped and do not
                    // count as failures.
                    if (item.ToLower().IndexOf(VideoSN.FREQ1) > -1
                        || item.ToLower().IndexOf(VideoSN.FREQ1_Sub) > -1)
                    {
                        //前摄像头  后摄像头
                        #region 视频FREQ
                        var videourl = item;
                        var fileName =  Path.GetFileNameWithoutExtension(videourl);
                        var keyName = fileName + VideoSN.VideoFileSuffix;
                        var objectName = $"{Options.DordadorStationId}/{SN}/{HuoZhenVideo.VideoObject}/{keyName}";
                        // The third underscore part of the name identifies the camera. A name with
                        // fewer parts throws, and the outer catch marks the row 2.
                        var id = fileName.Split('_')[2];
                        var downloadUrl = string.Empty;
                        // Unlike V3 pictures, the file is uploaded straight from its path without
                        // decoding.
                        ossHelper.Upload(objectName, item);

                        downloadUrl = ossHelper.BuildUrl(objectName);
                        if (!Extensions.IsEmpty(downloadUrl))
                        {
                            // Matched by file name as for pictures. A repeat upload adds no second
                            // record but still counts as a success.
                            var model1 = Sys_UploadBLL.Instance.Get(p => p.F_FilePath == keyName);
                            if (model1 == null) //没有的时候 入库数据
                            {
                                model1 = new Sys_UploadEntity();
                                model1.Create();
                                model1.F_SerialNumber = SN;  //称重流水号
                                model1.F_Type = HuoZhenVideo.VideoObject;   //视频
                                // Only the Camera1_Front id is tagged as head video; every other
                                // id, including unknown ones, is tagged as tail video.
                                if (id == VideoSN.Camera1_Front)
                                {
                                    model1.F_PicType = HuoZhenVideo.Headvideo;
                                }
                                else
                                {
                                    model1.F_PicType = HuoZhenVideo.Tailvideo;
                                }
                                model1.F_FilePath = keyName;            //视频文件名称
                                model1.F_DownloadUrl = downloadUrl;        //视频访问地址
                                Sys_UploadBLL.Instance.Save(model1);

                            }

                            ++uploadPictureCount;
                        }
                        else
                        {
                            // Only an empty URL counts as a failure here. An upload that throws
                            // leaves this loop and is handled by the outer catch instead.
                            ++failedCount;
                            LogHelper.Trace($"{SN}科达上传取得视频key为空=====");
                        }
                        #endregion
                    }
                    #endregion
                }
                LogHelper.Trace($"{SN}科达上传视频成功数量=={uploadPictureCount}，失败数量=={failedCount}");
                // The flag is set to 1 only when no file lacked a URL. With zero qualifying files,
                // it is still set to 1 while the method returns false.
                if (failedCount == 0)
                {
                    weightBLL.Execute($"update weight_information set {video} = 1 where serial_number = '{SN}'"); // 获取图片信息 流水号
                }
                return uploadPictureCount > 0;
            }
            catch (Exception exp)
            {
                LogHelper.Error("科达上传视频出错！", exp);
                // Marks the row failed in the same column that the success path would have
                // written.
                weight_informationBLL.Instance.Execute($"update weight_information set {(useZcState ? "video_zc_result" : "video_result")} = 2 where serial_number = '{SN}'"); // 获取图片信息 流水号
            }
            return false;
        }

        /// <summary>
        /// 科达上传图片功能V2
        /// </summary>
        /// <param name="SN">USN号</param>
        /// <param name="PictruePath">图片保存文件传</param>
        /// <param name="useZcState">是否直接模式上传</param>
        public bool DordadorUploadImageV2(string SN, string PictruePath, bool useZcState = false)
        {
            var pictures = useZcState ? "picture_zc_result" : "picture_result";
            // The V1 token is checked before the try block. On failure the method returns false
            // and the flag stays pending.
            if (!CheckTokenV1())
            {
                LogHelper.Trace($"科达access_token==1==={InvalidAccessToken}"); return false;
            }
            try
            {
                var weightBLL = weight_informationBLL.Instance;

                weight_informationEntity weightInfo = weightBLL.Get(p => p.serial_number == SN);

                if (weightInfo == null)
                {
                    LogHelper.Error($"科达上传图片出错！未知 SN：{SN}");
                    return false;
                }
                Dictionary<string, object> parm = new Dictionary<string, object>();
                // stationIdUsn is built as station\serial\, such as "S1\X\", with backslash
                // separators.
                parm.Add(DataKeyName.stationIdUsn, Options.DordadorStationId + '\\' + SN + '\\');

                var arrFiles = FileHelper.GetFiles(PictruePath, $"{DataKeyName.Picture}{SN}*", SearchOption.TopDirectoryOnly);
                var allFiles = new List<string>(arrFiles);

                NetPortBLL bLL = NetPortBLL.Instance;
                Dictionary<string, string> wlist =
                    bLL.GetList(u => u.Enble == true && (u.PortName.Contains(CameraWeight.FREQ_WEIGHT) || u.PortName.Contains(CameraWeight.FREQ_WEIGHT_SUB)))
                       .ToDictionary(u => u.PortName, u => u.id.ToString());

                #region 这里添加上传车辆计划的图片
                if (Options.EnableUploadCarPlanPic)
                {
                    var carPlanPictures = FileHelper.GetFiles($"{Options.PicturePath}{weightInfo.car_serial}\\", $"{DataKeyName.Picture}*", SearchOption.TopDirectoryOnly);
                    allFiles.AddRange(carPlanPictures);
                }
                #endregion

                // The three arrays line up index by index with allFiles. A file skipped below
                // leaves null in all three at its index, and those nulls are still sent.
                var arrLen = allFiles.Count;
                var arrFile = new string[arrLen];
                var arrCode = new string[arrLen];
                var arrName = new string[arrLen];

                for (var i = 0; i < arrLen; i++)
                {
                    var path = allFiles[i];
                    var fileName = new FileInfo(path).Name;

                    var strings = Utils.SplitString(fileName, "_");
                    if (strings.Length >= 2)
                    {
                        #region
                        // Car-plan names get .tmp turned into .jpg, while Origin and Pounder names
                        // keep their original name. The file content goes as base64.
                        if (fileName.IndexOf(DataKeyName.CarPlan) > -1)
                        {
                            arrFile[i] = fileName.Replace(".tmp", ".jpg");
                            arrCode[i] = DataKeyName.CarPlanName;
                            arrName[i] = KDImage.DecodeToBase64(path);
                        }
                        else if (fileName.IndexOf(DataKeyName.Origin) > -1)
                        {
                            arrFile[i] = fileName;
                            arrCode[i] = DataKeyName.OriginName;
                            arrName[i] = KDImage.DecodeToBase64(path);
                        }
                        else if (fileName.IndexOf(DataKeyName.Pounder) > -1)
                        {
                            arrFile[i] = fileName;
                            arrCode[i] = DataKeyName.PounderName;
                            arrName[i] = KDImage.DecodeToBase64(path);
                        }
                        else
                        {
                            // Only part 2 is read here, so three underscore parts suffice. A
                            // two-part camera name throws, and the outer catch returns false
                            // without setting a flag.
                            var portId = strings[2];
                            var last = string.Empty;
                            if (fileName.IndexOf(CameraWeight.FREQ_WEIGHT) > -1)
                            {
                                last = DataKeyName.BeforeName;
                            }
                            else if (fileName.IndexOf(CameraWeight.FREQ_WEIGHT_SUB) > -1)
                            {
                                last = DataKeyName.AfterName;
                            }

                            if (portId == "N/A")
                            {
                                portId = "未知";
                            }
                            else if (portId == "weight")
                            {
                                portId = "主屏幕";
                            }

                            // A camera picture whose port is not registered stays null in all
                            // three arrays.
                            if (wlist.ContainsKey("vehicle_identification_card" + portId))
                            {
                                arrFile[i] = fileName.Replace(".tmp", ".jpg");
                                arrCode[i] = wlist["vehicle_identification_card" + portId] + last;
                                arrName[i] = KDImage.DecodeToBase64(path);
                            }
                        }
                        #endregion
                    }
                }

                parm.Add(DataKeyName.imageTypeCodes, arrCode);
                parm.Add(DataKeyName.base64Strings, arrName);
                parm.Add(DataKeyName.names, arrFile);
                parm[DataKeyName.credential] = DownloadData.Instance.AuthorizeKey;

                var jalleLix = new global::JalleLix.JalleLix();
                LogHelper.Trace($"科达上传图片数量==={arrFile.Length}");
                // All pictures for the serial go in one request, authorized by the V1 token.
                var resultModel = jalleLix.UploadImage(Options.DordadorImageURL, parm, Kedatoken);
                if (resultModel.Type == ResultType.Success)
                {
                    var strResult = resultModel.Data?.ToString().ToObject<string[]>();

                    // Success needs one URL per sent slot, null slots included. Any other count
                    // falls through to the failure path and marks the row 2.
                    if (strResult != null && strResult.Length == arrFile.Length)
                    {
                        var list = new List<Sys_UploadEntity>();
                        for (int i = 0; i < strResult.Length; i++)
                        {
                            var model = new Sys_UploadEntity();
                            model.Create();
                            model.F_SerialNumber = SN;  //称重流水号
                            model.F_Type = DataKeyName.Image; //图片
                            model.F_PicType = arrCode[i];
                            // Turning .jpg back into .tmp gives the local name recorded. A file
                            // that was originally .jpg also ends up recorded as .tmp.
                            model.F_FilePath = arrFile[i].Replace(".jpg", ".tmp");    //图片文件名称
                            model.F_DownloadUrl = strResult[i]; //图片访问地址
                            list.Add(model);
                        }
                        // Records are saved in bulk with no lookup, so a repeated upload adds
                        // duplicate Sys_Upload rows.
                        Sys_UploadBLL.Instance.BulkSave(list);
                        LogHelper.Trace($"{SN}" + "科达上传图片成功~>>>" + Options.DordadorImageURL);

                        weightBLL.Execute($"update weight_information set {pictures} = 1 where serial_number = '{SN}'"); // 获取图片信息 流水号

                        return true;
                    }
                }

                // Reached on a non-success reply or a URL count mismatch. Both mark the row 2.
                LogHelper.Error($"{SN}" + "科达上传图片失败：", resultModel);
                weightBLL.Execute($"update weight_information set {pictures} = 2 where serial_number = '{SN}'"); // 获取图片信息 流水号
            }
            catch (Exception exp)
            {
                // An exception only logs; the flag keeps its value, normally 0, so the row is
                // retried.
                LogHelper.Error($"{SN}" + "科达上传图片出错！", exp);
            }

            return false;
        }

        /// <summary>
        /// 科达云上传视频功能V2
        /// </summary>
        /// <param name="SN"></param>
        /// <param name="videoPath"></param>
        /// <param name="useZcState"></param>
        public bool DordadorUpLoadVideoV2(string SN, string videoPath, bool useZcState = false)
        {
            // Chooses the flag column written after each file: video_zc_result in direct mode,
            // video_result otherwise.
            var video = useZcState ? "video_zc_result" : "video_result";

            if (!CheckTokenV1())
            {
                LogHelper.Trace($"科达access_token==2==={InvalidAccessToken}"); return false;
            }
            LogHelper.Trace(SN + "科达代码视频路径===" + videoPath);
            var jalleLix = new global::JalleLix.JalleLix();
            try
            {
                var weightBLL = weight_informationBLL.Instance;

                weight_informationEntity weightInfo = weightBLL.Get(p => p.serial_number == SN);

                if (weightInfo == null)
                {
                    LogHelper.Error($"科达上传视频出错！未知 SN：{SN}");
                    return false;
                }

                //开启视频上传延时功能
                if (Options.IsUploadVideoDelay)
                {
                    // Same delay rule as V3, measured from update_time. A row inside the window
                    // returns false with the flag untouched.
                    DateTime.TryParse(weightInfo.update_time, out var datetime);
                    if (datetime.AddMinutes(Options.UploadVideoDelayMinutes) > DateTime.Now)
                    {
                        LogHelper.Trace($"科达上传视频出错！{SN}视频生成时间为{Options.UploadVideoDelayMinutes}内，暂时不上传，更新时间==>{datetime.ToString(Utils.DefaultDataTimeFormat)}；当前时间为==>{DateTime.Now.ToString(Utils.DefaultDataTimeFormat)}");
                        return false;
                    }
                }

                var uploadPictureCount = 0;
                var failedCount = 0;

                var allFiles = FileHelper.GetFiles(videoPath, $"{SN}*{VideoSN.VideoFileSuffix}", SearchOption.TopDirectoryOnly);

                if (allFiles == null || allFiles.Length == 0) //根据年月日 找 不到视频
                {
                    LogHelper.Trace($"{SN}科达上传获取视频文件为空从{videoPath}里查找视频文件为空！");

                    //开启视频上传延时功能
                    if (Options.IsUploadVideoDelay)
                    {
                        // As in V3, this inner check normally fails when the delay is on, because
                        // the early return already handled the window. The row is marked 2 only
                        // when the delay option is off.
                        DateTime.TryParse(weightInfo.update_time, out var datetime);
                        if (datetime.AddMinutes(Options.UploadVideoDelayMinutes) > DateTime.Now)
                        {
                            LogHelper.Trace(
                            $"{SN}科达上传出视频失败！视频生成时间为{Options.UploadVideoDelayMinutes}内，暂时不上传，更新时间==>" +
                            $"{datetime.ToString(Utils.DefaultDataTimeFormat)}；当前时间为==>{DateTime.Now.ToString(Utils.DefaultDataTimeFormat)}");
                        }
                    }
                    else
                    {
                        LogHelper.Trace($"{SN}不合条件将通知：科达上传视频失败！丢失视频分支更新视频结果为2");
                        weightBLL.Execute($"update weight_information set {video} = 2 where serial_number = '{SN}'"); // 获取图片信息 流水号

                    }
                    return false;
                }
                LogHelper.Trace($"{SN}找到视频文件数量：{allFiles.Length}");


                NetPortBLL bLL = NetPortBLL.Instance;
                // Only enabled ports containing the FREQ_WEIGHT_SUB marker are listed, keyed by
                // that marker followed by the port name. The lookups below succeed only where such
                // a key equals "vehicle_identification_card" plus the file's third name part.
                Dictionary<string, string> wlist =
                    bLL.GetList(u => u.Enble == true && u.PortName.Contains(CameraWeight.FREQ_WEIGHT_SUB)).ToDictionary(u => CameraWeight.FREQ_WEIGHT_SUB + u.PortName, u => u.id.ToString());
                foreach (var videourl in allFiles)
                {
                    try
                    {
                        var parm = new Dictionary<string, string>();
                        var fileName = Path.GetFileNameWithoutExtension(videourl);
                        var keyName = fileName+VideoSN.VideoFileSuffix;

                        var tag = Path.GetFileNameWithoutExtension(videourl);
                        // The third underscore part must exist. A shorter name throws and is
                        // caught per file, which marks the row 2.
                        var str = Utils.SplitString(tag, "_");

                        if (wlist.ContainsKey("vehicle_identification_card" + str[2]))
                        {
                            // When the port is known, its id is prefixed to the uploaded name. A
                            // file from port id 3 is sent as "3" followed by its own name and
                            // suffix.
                            keyName = wlist["vehicle_identification_card" + str[2]] + keyName;
                        }

                        parm.Add(DataKeyName.stationId, Options.DordadorStationId);
                        parm.Add(DataKeyName.usn, SN);
                        parm.Add(DataKeyName.name, keyName);

                        #region 筛选视频在产生中的问题

                        // Only front and rear camera files are sent. Other files still get their
                        // name parsed, but nothing is uploaded and nothing is counted.
                        if (videourl.ToLower().IndexOf(VideoSN.FREQ1) > -1
                            || videourl.ToLower().IndexOf(VideoSN.FREQ1_Sub) > -1)
                        {
                            // BuildBase64 returns null when the file has vanished since the
                            // directory scan. That file is skipped without touching the flag.
                            var arrBase64 = BuildBase64(videourl);
                            if (arrBase64 == null)
                            {
                                LogHelper.Trace($"{SN}准备上传视频文件{fileName}，突然丢失！");
                                continue;
                            }
                            parm[DataKeyName.credential] = DownloadData.Instance.AuthorizeKey;

                            var resultModel = jalleLix.UploadVideo(Options.DordadorURL, arrBase64, parm, Kedatoken);

                            LogHelper.Trace($"{SN}视频文件{fileName}已经上传=科达返回结果===" + resultModel.Type + "--->" + resultModel.Message);
                            // The flag is set to 1 after every attempt and then reset to 2 on
                            // error. With several files, the final flag reflects only the last
                            // file processed, so an earlier failure can end up as 1.
                            weightBLL.Execute($"update weight_information set {video} = 1 where serial_number = '{SN}'"); // 获取图片信息 流水号

                            if (resultModel.Type == ResultType.Success)
                            {
                                var downloadkeys = resultModel.Data?.ToString().ToObject<string[]>();


                                // An empty key list records nothing but still counts the upload as
                                // a success.
                                if (downloadkeys != null && downloadkeys.Length > 0)
                                {
                                    var model = new Sys_UploadEntity();
                                    model.Create();
                                    model.F_SerialNumber = SN;  //称重流水号
                                    model.F_Type = DataKeyName.Video;   //视频
                                    model.F_PicType = wlist["vehicle_identification_card" + str[2]]; ;       //视频来源
                                    model.F_FilePath = keyName;            //视频文件名称
                                    model.F_DownloadUrl = downloadkeys[0];        //视频访问地址
                                    Sys_UploadBLL.Instance.Save(model);
                                }
                                ++uploadPictureCount;
                            }
                            else
                            {
                                LogHelper.Trace($"{SN}视频返回保存失败结果！丢失视频分支" + video + " = 2");
                                LogHelper.Error(resultModel.Message);
                                weightBLL.Execute($"update weight_information set {video} = 2 where serial_number = '{SN}'"); // 获取图片信息 流水号
                                failedCount++;
                            }
                        }
                        #endregion
                    }
                    catch (Exception exp)
                    {
                        // A per-file exception marks the row 2, though a later successful file
                        // sets it back to 1.
                        LogHelper.Trace($"{SN}视频返回保存失败结果！发起處理不成功没有视频文件分支" + video + " = 2");
                        LogHelper.Error(exp.Message);
                        weightBLL.Execute($"update weight_information set {video} = 2 where serial_number = '{SN}'"); // 获取图片信息 流水号
                    }
                }
                LogHelper.Trace($"{SN}科达上传视频成功数量=={uploadPictureCount}，失败数量=={failedCount}");
                // True means at least one front or rear file was accepted, regardless of failures
                // on the others.
                return uploadPictureCount > 0;
            }
            catch (Exception exp)
            {
                LogHelper.Error(exp.Message);
            }
            return false;
        }

        /// <summary>
        /// 生成币大称图片 DordadorUploadImageV1
        /// 返回base64格式图片
        /// </summary>
        /// <param name="SN"></param>
        /// <param name="PictruePath"></param>
        /// <param name="useZcState"></param>
        /// <returns></returns>
        public bool DordadorUploadImageV1(string SN, string PictruePath, bool useZcState = false)
        {
            // Token failure returns false before anything is read, and the flag stays pending.
            if (!CheckTokenV1())
            {
                LogHelper.Trace($"科达access_token==1==={InvalidAccessToken}"); return false;
            }
            var pictures = useZcState ? "picture_zc_result" : "picture_result";
            var sql = string.Empty;
            try
            {
                sql = $"select * from {WeightInfoViewName} where serial_number = '{SN}'";
                var dt = weight_informationBLL.Instance.GetDataTable(sql);
                // Reads the view again so the completed-only rule of DordadorUploadData applies to
                // pictures too. A non-completed row returns false and stays pending.
                if (dt.Rows.Count < 1)
                {
                    LogHelper.Error("科达上传开始查询业务数据为空！" + SN);
                    return false;
                }

                #region 完结称重
                var dataStatus = dt.Rows[0][DatabaseKeyName.DataStatus]?.ToString();

                if (Options.DordadorUploadCompletedWeightOnly && dataStatus != WeighingStatusName.Completed)
                {
                    return false;
                }
                #endregion

                Dictionary<string, object> parm = new Dictionary<string, object>();

                // The first key is the station\serial\ path. The later "no pictures" test depends
                // on it being the only entry before the photos are added.
                parm.Add(DataKeyName.stationIdUsn, Options.DordadorStationId + '\\' + SN + '\\');
                // Before pictures are matched by the serial number plus a _Before fragment; After
                // pictures are matched the same way further down.
                string[] arrFiles = FileHelper.GetFiles(PictruePath, DataKeyName.Picture + SN + "*_Before*", SearchOption.TopDirectoryOnly);
                int len;

                // At most 12 per side are sent. With 15 Before files, only the first 12 in the
                // order GetFiles returns are sent, as BackPhoto1 to BackPhoto12.
                if (arrFiles.Length > 12)
                {
                    len = 12;
                }
                else
                {
                    len = arrFiles.Length;
                }

                for (int i = 0; i < len; i++)
                {
                    // Before pictures are numbered under BackPhoto keys, and After pictures under
                    // FrontPhoto keys below.
                    parm.Add(DataKeyName.BackPhoto + (i + 1).ToString(), KDImage.DecodeToBase64(arrFiles[i]));
                }

                arrFiles = FileHelper.GetFiles(PictruePath, DataKeyName.Picture + SN + "*_After*", SearchOption.TopDirectoryOnly);
                if (arrFiles.Length > 12)
                {
                    len = 12;
                }
                else
                {

                    len = arrFiles.Length;
                }
                for (int i = 0; i < len; i++)
                {
                    parm.Add(DataKeyName.FrontPhoto + (i + 1).ToString(), KDImage.DecodeToBase64(arrFiles[i]));
                }
                // A count of 1 means only the path entry exists, so no photo was found. The row is
                // marked 2 and leaves the pending list.
                if (parm.Count <= 1)    //就过磅单上传了没图片
                {
                    sql = $"update weight_information set {pictures} = 2 where serial_number = '{SN}'";
                    weight_informationBLL.Instance.Execute(sql);
                    return false;
                }
                // Computed before the credential is added, so it counts photos only. Three Before
                // and two After files give 5.
                var imageCount = parm.Count - 1;
                parm[DataKeyName.credential] = DownloadData.Instance.AuthorizeKey;

                var jalleLix = new global::JalleLix.JalleLix();
                // This path authenticates with the configured user name and password plus the V1
                // token.
                var tokens = new string[] { Options.DordadorUserName, Options.DordadorPassword, this.Kedatoken };
                LogHelper.Download($"{SN}科达上传图片数量===" + imageCount);
                var utestds = jalleLix.UploadImageV1(Options.DordadorImageURL, parm, tokens);

                // An ex_msg table in the reply signals an error. Its first row's three cells are
                // logged and the row is marked 2.
                if (utestds.Tables.Contains("ex_msg"))
                {
                    LogHelper.Error(utestds.Tables["ex_msg"].Rows[0][0].ToString() + utestds.Tables["ex_msg"].Rows[0][1].ToString() + utestds.Tables["ex_msg"].Rows[0][2].ToString());
                    sql = $"update weight_information set {pictures} = 2 where serial_number = '{SN}'";
                    weight_informationBLL.Instance.Execute(sql);
                    return false;
                }

                var str = utestds.Tables[0].Rows[0][DataKeyName.ResponseCode].ToString();

                // Only response code "0" marks the row 1. Any other code returns false with the
                // flag untouched, so the row is tried again.
                if (str == "0")
                {
                    LogHelper.Download($"{SN}科达上传图片成功~>>>" + Options.DordadorImageURL);
                    sql = $"update weight_information set {pictures} = 1 where serial_number = '{SN}'";
                    weight_informationBLL.Instance.Execute(sql);

                    return true;
                }
            }
            catch (Exception exp)
            {
                LogHelper.Error($"{SN}科达上传图片出错！", exp);
            }
            return false;
        }

        /// <summary>
        /// 科达云上传视频功能
        /// 返回base64格式视频
        /// </summary>
        /// <param name="SN"></param>
        /// <param name="videoPath"></param>
        /// <param name="useZcState"></param>
        public bool DordadorUpLoadVideoV1(string SN, string videoPath, bool useZcState = false)
        {
            if (!CheckTokenV1())
            {
                LogHelper.Trace($"科达access_token==2==={InvalidAccessToken}"); return false;
            }
            LogHelper.Trace(SN + "科达代码视频路径===" + videoPath);
            string sql;
            // Chooses video_zc_result in direct mode, video_result otherwise.
            var video = useZcState ? "video_zc_result" : "video_result";
            var jalleLix = new global::JalleLix.JalleLix();
            try
            {
                sql = $"select * from {WeightInfoViewName} where serial_number = '{SN}'";
                var dt = weight_informationBLL.Instance.GetDataTable(sql);
                if (dt.Rows.Count < 1)
                {
                    LogHelper.Error("科达上传开始查询业务数据为空！" + SN);
                    return false;
                }

                // Unlike V2 and V3, the delay here is measured from the view's WeightTime. An
                // unparsable value gives DateTime.MinValue, so the delay never holds.
                DateTime.TryParse(dt.Rows[0][DatabaseKeyName.WeightTime].ToString(), out DateTime zcMinDate);
                if (Options.IsUploadVideoDelay)
                {
                    if (zcMinDate.AddMinutes(Options.UploadVideoDelayMinutes) > DateTime.Now)
                    {
                        LogHelper.Trace($"科达上传视频出错！{SN}视频生成时间为{Options.UploadVideoDelayMinutes}内，暂时不上传，更新时间==>{zcMinDate.ToString(Utils.DefaultDataTimeFormat)}；当前时间为==>{DateTime.Now.ToString(Utils.DefaultDataTimeFormat)}");
                        return false;
                    }
                }


                var uploadPictureCount = 0;
                var failedCount = 0;

                // Same serial-prefix and suffix pattern as the other video paths. Every match
                // counts toward the total checked at the end, even files that neither branch
                // sends.
                var allFiles = FileHelper.GetFiles(videoPath, $"{SN}*{VideoSN.VideoFileSuffix}", SearchOption.TopDirectoryOnly);

                if (allFiles == null || allFiles.Length == 0) //根据年月日 找 不到视频
                {
                    LogHelper.Trace($"{SN}科达上传获取视频文件为空" + videoPath);
                    #region  11.5 增加延时功能
                    // Inside the delay window the row stays pending. Past the window, or with the
                    // delay off, a missing video is marked 2.
                    if (Options.IsUploadVideoDelay)
                    {
                        if (zcMinDate.AddMinutes(Options.UploadVideoDelayMinutes) > DateTime.Now)
                        {
                            LogHelper.Trace(
                            $"{SN}科达上传出视频失败！视频生成时间为{Options.UploadVideoDelayMinutes}内，暂时不上传，更新时间==>" +
                            $"{zcMinDate.ToString(Utils.DefaultDataTimeFormat)}；当前时间为==>{DateTime.Now.ToString(Utils.DefaultDataTimeFormat)}");
                        }
                        else
                        {
                            LogHelper.Trace($"{SN}不合条件将通知：科达上传视频失败！丢失视频分支更新视频结果为2");

                            var sql1 = $"update weight_information set {video} = 2 where serial_number = '{SN}'";
                            weight_informationBLL.Instance.Execute(sql1);
                        }

                    }
                    else
                    {
                        LogHelper.Trace($"{SN}不合条件将通知：科达上传视频失败！丢失视频分支更新视频结果为2");

                        var sql2 = $"update weight_information set {video} = 2 where serial_number = '{SN}'";
                        weight_informationBLL.Instance.Execute(sql2);

                    }
                    #endregion
                    return false;
                }

                LogHelper.Trace($"{SN}" + $"科达上传视频文件总数（两个）=={allFiles.Length}");
                // 筛选视频在产生中的问题
                foreach (var item in allFiles)
                {
                    // Front and rear camera files, matched on the lower-cased path, are sent here.
                    // Background files (FREQ3 and its sub form) are handled in the next branch.
                    if (item.ToLower().IndexOf(VideoSN.FREQ1_Sub) > -1 || item.ToLower().IndexOf(VideoSN.FREQ1) > -1)
                    {//前摄像头  后摄像头
                        var arrBase64 = BuildBase64(item);
                        if (arrBase64 == null)
                        {
                            LogHelper.Trace("科达上传视频获取文件原始数据为空");
                            continue;
                        }
                        var fileName = System.IO.Path.GetFileNameWithoutExtension(item);
                        var videoName = fileName + VideoSN.VideoFileSuffix;
                        var parm = new Dictionary<string, string>();
                        parm[DataKeyName.stationId] = Options.DordadorStationId; //场站id
                        parm[DataKeyName.usn] = SN;  //USN编码，需要扩展的
                        parm[DataKeyName.name] = videoName; //视频名称
                        var tokens = new string[] { Options.DordadorUserName, Options.DordadorPassword, this.Kedatoken };

                        // Same user name, password and token triple as picture V1. The reply is a
                        // DataSet read the same way.
                        var resultModel = jalleLix.UploadVideoV1(Options.DordadorURL, arrBase64, parm, tokens);

                        // An ex_msg table means an error. The row is marked 2 right away and the
                        // loop moves on; the end-of-loop total check then decides the final flag.
                        if (resultModel.Tables.Contains("ex_msg"))
                        {
                            LogHelper.Trace("科达上传视频返回错误1：");
                            LogHelper.Error(resultModel.Tables["ex_msg"].Rows[0][0].ToString() + resultModel.Tables["ex_msg"].Rows[0][1].ToString() + resultModel.Tables["ex_msg"].Rows[0][2].ToString());

                            sql = $"update weight_information set {video} = 2 where serial_number = '{SN}'";
                            weight_informationBLL.Instance.Execute(sql);
                            failedCount++;
                            continue;
                        }
                        var uploadVideoUrl = resultModel.Tables[0].Rows[0][DataKeyName.ResponseCode].ToString();

                        // Success is response code equal to FirstValue. Any other code is logged
                        // and counts as neither success nor failure.
                        if (uploadVideoUrl == DataKeyName.FirstValue)
                        {
                            LogHelper.Trace("科达上传视频成功~~~~~~~~~~~" + SN);
                            ++uploadPictureCount;
                            continue;
                        }
                        LogHelper.Trace("科达上传视频返回错误1：" + SN + "===" + fileName + "失败原因是============>>" + uploadVideoUrl);
                    }
                    else if (item.ToLower().IndexOf(VideoSN.FREQ3) > -1 || item.ToLower().IndexOf(VideoSN.FREQ3_Sub) > -1)
                    {//上 背景
                        // Background videos follow the same request and response handling as the
                        // camera videos. On a non-success code, the reply's message column is read
                        // as well.
                        LogHelper.Trace("科达上传背景视频");
                        var arrBase64 = BuildBase64(item);
                        if (arrBase64 == null)
                        {
                            LogHelper.Trace("科达上传背景视频获取文件原始数据为空");
                            continue;
                        }

                        var videoName = System.IO.Path.GetFileNameWithoutExtension(item) + VideoSN.VideoFileSuffix;
                        var parm = new Dictionary<string, string>();
                        parm[DataKeyName.stationId] = Options.DordadorStationId; //场站id
                        parm[DataKeyName.usn] = SN;  //USN编码，需要扩展的
                        parm[DataKeyName.name] = videoName; //视频名称
                        parm[DataKeyName.credential] = DownloadData.Instance.AuthorizeKey;
                        var tokens = new string[] { Options.DordadorUserName, Options.DordadorPassword, this.Kedatoken };

                        var resultModel = jalleLix.UploadVideoV1(Options.DordadorURL, arrBase64, parm, tokens);

                        if (resultModel.Tables.Contains("ex_msg"))
                        {
                            LogHelper.Trace("科达上传视频返回错误2：");
                            LogHelper.Error(resultModel.Tables["ex_msg"].Rows[0][0].ToString() + resultModel.Tables["ex_msg"].Rows[0][1].ToString() + resultModel.Tables["ex_msg"].Rows[0][2].ToString());
                            sql = $"update weight_information set {video} = 2 where serial_number = '{SN}'";
                            weight_informationBLL.Instance.Execute(sql);
                            failedCount++;
                            continue;
                        }

                        var uploadVideopreUrl = resultModel.Tables[0].Rows[0][DataKeyName.ResponseCode].ToString();

                        if (uploadVideopreUrl == DataKeyName.FirstValue)
                        {
                            LogHelper.Trace("科达上传背景视频成功~~~~~~~~~~~" + SN);
                            ++uploadPictureCount;
                            continue;
                        }
                        // Read only on a non-success code, as extra text for the log.
                        var videoResultMsg = resultModel.Tables[0].Rows[0][DataKeyName.VideoResultMsg].ToString();
                        LogHelper.Trace(string.Format(string.Format("上传视频返回结果：{2}=={0}=={1}", 0, 1, SN), uploadVideopreUrl, videoResultMsg));
                    }
                }
                // All files must succeed to mark 1. Three files found and two accepted give 2, and
                // so does a file that matched neither branch.
                if (uploadPictureCount == allFiles.Length)
                {
                    LogHelper.Trace($"{SN}科达上传视频全部成功==={uploadPictureCount}=总数={allFiles.Length}={video}");
                    sql = $"update weight_information set {video} = 1 where serial_number = '{SN}'";
                }
                else
                {
                    LogHelper.Trace($"{SN}科达上视频出错！视频未全部上传==={uploadPictureCount}=总数={allFiles.Length}={video}");
                    sql = $"update weight_information set {video} = 2 where serial_number = '{SN}'";
                }
                // This final write replaces any 2 set inside the loop, so the total count decides
                // the stored flag.
                weight_informationBLL.Instance.Execute(sql);

                LogHelper.Trace($"{SN}科达上传视频成功数量=={uploadPictureCount}，失败数量=={failedCount}");
                return uploadPictureCount > 0;
            }
            catch (Exception exp)
            {
                LogHelper.Trace($"{SN}科达上视频出错！其他问题？");
                LogHelper.Error(exp.Message);
            }
            return false;
        }

        /// <summary>
        /// 读取图片视频文件的字节
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>文件字节数组</returns>
        private byte[] BuildBase64(string fileName)
        {
            // A missing file returns null; both V1 and V2 callers skip that file. The name aside,
            // this returns raw bytes, and the upload client receives them as they are.
            if (!System.IO.File.Exists(fileName)) return null;

            System.IO.FileStream inFile = new System.IO.FileInfo(fileName).OpenRead();
            // The buffer is sized from the file length and filled with a single Read of that many
            // bytes.
            byte[] buffByteBase64 = new byte[inFile.Length];
            inFile.Read(buffByteBase64, 0, Convert.ToInt32(inFile.Length));

            return buffByteBase64;
        }
        #endregion

        #region 计量上传
        public void Queue_Add()
        {
            try
            {
                // Refreshes the V2 token used in the CMPJ-TOKEN header. That token is separate
                // from the V1 access token used by the weighing uploads.
                CheckTokenV2();

                var url = $"{Options.DordadorURL.TrimEnd('/')}/fdjcApi/rest/queue/add";
                var headers = new Dictionary<string, object>();
                headers.Add("CMPJ-TOKEN", TOKENV2);

                var planBLL= car_planBLL.Instance;
                // Takes completed car plans whose memo11 is not OK. A plan marked NG still differs
                // from OK, so it is posted again on every call.
                foreach (var model in planBLL.GetList(p=>p.complete_status==1 && p.memo11!=Utils.OK))
                {
                    // Each plan sends its station id as the device code, plus the car number and
                    // goods name.
                    var param = new
                    {
                        code = model.stationid, //设备编码
                        number = model.car_number,
                        goodsName = model.variety
                    };
                    var paramEntity = param.ToJson();
                    var result = HttpHelper.Post(url, paramEntity, headers);
                    LogHelper.Debug("四川计量提单参数===" );
                    // An empty reply leaves memo11 untouched. Code 200 marks the plan OK; any
                    // other code marks it NG.
                    if (!result.IsEmpty())
                    {
                        if (result.ToObject<DyResult>().code == 200)
                        {
                            model.memo11 = Utils.OK;
                            planBLL.Save(model, model.KeyId);
                        }
                        else
                        {
                            model.memo11 = Utils.NG;
                            planBLL.Save(model, model.KeyId);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // One exception ends the whole loop; plans after the failing one wait for the next
                // call.
                LogHelper.Error("四川计量提单！", ex);
            }
        }

        /// <summary>
        /// 消纳计划作废
        /// </summary>
        public void Queue_Cancel()
        {
            try
            {
                // Uses the same V2 token and header as Queue_Add, but posts to the cancel
                // endpoint.
                CheckTokenV2();
                var url = $"{Options.DordadorURL.TrimEnd('/')}/fdjcApi/rest/queue/cancel";
                var headers = new Dictionary<string, object>();
                headers.Add("CMPJ-TOKEN", TOKENV2);
                
                var planBLL = car_planBLL.Instance;
                // Selects used plans whose memo12 is not OK. The same OK/NG marking applies,
                // tracked in memo12 so that it does not overlap with Queue_Add's memo11.
                foreach (var model in planBLL.GetList(p => p.is_used == 1 && p.memo12 != Utils.OK))
                {
                    var param = new
                    {
                        id = model.id
                    };
                    var paramEntity = param.ToJson();
                    var result = HttpHelper.Post(url, paramEntity, headers);
                    LogHelper.Debug("四川计量提单！", new { result });
                    if (!result.IsEmpty())
                    {
                        if (result.ToObject<DyResult>().code == 200)
                        {
                            model.memo12 = Utils.OK;
                            planBLL.Save(model, model.KeyId);
                        }
                        else
                        {
                            model.memo12 = Utils.NG;
                            planBLL.Save(model, model.KeyId);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("计量提单删除！", ex);
            }
        }
        #endregion

        #region 计量结算信息上报

        /// <summary>
        /// The V2 token code sent in the CMPJ-TOKEN header by the queue calls.
        /// </summary>
        public string TOKENV2 => TokenV2.Code;

        /// <summary>
        /// 结算信息上报
        /// </summary>
        public void consignee_settle()
        {
            try
            {
                // Without a V1 token nothing is reported, and every balance row keeps upload_flag
                // 0.
                if (!CheckTokenV1())
                {
                    LogHelper.Trace($"科达access_token==4==={InvalidAccessToken}"); return;
                }
                var SN = Options.DordadorStationId;
                var Value1 = DownloadData.Instance.AuthorizeKey;

                var api = BalanceBLL.Instance;
                // Pending balance rows go oldest first, so an exception midway leaves only the
                // newer rows pending.
                foreach (var model in api.GetList(p => p.upload_flag == 0).OrderBy(p=>p.balance_time))
                {
                    var dt = model.balance_time.ToString(Utils.DefaultDataTimeFormat);
                    // Begin and end are the same instant, the row's balance_time, so each request
                    // covers exactly one settlement.
                    var url1 = Options.DordadorURL.TrimEnd('/') + _consigneeSettlePath + $"?stationId={SN}&beginTime={dt}&endTime={dt}";
                    
                    LogHelper.Customize("计量结算信息查询结算数据URL" + url1);
                    // The credential is appended after the URL is logged, so the log line does not
                    // contain it.
                    url1 += $"&credential={Value1}";
                    
                    var arg = new Dictionary<string, object>();
                    arg.Add("access_token", Kedatoken);
                    var result1 = HttpHelper.HttpGet(url1, arg);
                    
                    LogHelper.Customize($"计量结算信息查询结算数据记录返回结果={result1}");
                    
                    if (!result1.IsEmpty())
                    {
                        var resultmodel = result1.ToObject<ReturnMsg>();
                        // Only code 0 marks the row. The update is keyed on the row's timestamp
                        // with bound parameters, so every row sharing that timestamp is marked
                        // together.
                        if (resultmodel != null && resultmodel.code == 0)
                        {
                            api.Execute("update TALRERIA_BALANCE set upload_flag=1,dordador_upload_time=@dordador_upload_time where timestamp=@timestamp", new { dordador_upload_time = DateTime.Now.ToString(Utils.DefaultDataTimeFormat), timestamp = model.timestamp });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("计量结算信息查询结算数据异常", ex);
            }

        }
        #endregion

        #region 消息推送

        /// <summary>消息推送的路径: a hidden string of the original code</summary>
        private string _sendToContactsPath = global::Weighing.Comm.Extensions.JoinStr();
        /// <summary>its query keys of the message type and the weighing's serial number (hidden strings)</summary>
        private string _sendToContactsTypeKey = global::Weighing.Comm.Extensions.JoinStr(), _sendToContactsSerialKey = global::Weighing.Comm.Extensions.JoinStr();

        /// <summary>
        /// 消息推送: asks the platform to send the station's contacts the message of a type (such as
        /// ACCEPT_GOODS) for a weighing, as the settlement query asks for its records; true when the
        /// platform answers code 0.
        /// </summary>
        public bool SendToContacts(string stationId, string type, string serialNumber)
        {
            try
            {
                // Token failure returns false before any request is sent.
                if (!CheckTokenV1())
                {
                    LogHelper.Trace($"科达access_token==5==={InvalidAccessToken}"); return false;
                }
                // The path and the two query key names come from the fields above. The type and
                // serial values are placed into the query string as given.
                var url = Options.DordadorURL.TrimEnd('/') + _sendToContactsPath + $"?stationId={stationId}&{_sendToContactsTypeKey}={type}&{_sendToContactsSerialKey}={serialNumber}&credential={DownloadData.Instance.AuthorizeKey}";
                var arg = new Dictionary<string, object>();
                arg.Add("access_token", Kedatoken);
                var result = HttpHelper.HttpGet(url, arg);
                LogHelper.Customize($"消息推送返回结果={result}");
                // True only for a non-empty reply that parses with code 0. An empty or unparsable
                // reply gives false.
                return !result.IsEmpty() && result.ToObject<ReturnMsg>()?.code == 0;
            }
            catch (Exception ex)
            {
                LogHelper.Error("消息推送异常", ex);
                return false;
            }
        }
        #endregion

        #region 计量查询称重信息

        /// <summary>
        /// Reconciles local weighings in a time range with the platform's records and uploads again
        /// any that differ or are missing remotely.
        /// </summary>
        public void FindWeighing(string startTime , string endTime)
        {
            try
            {
                // Without a V1 token the method returns before reading anything.
                if (!CheckTokenV1())
                {
                    LogHelper.Trace($"科达access_token==5==={InvalidAccessToken}"); return;
                }
                //1 取得后台所有时间段的称重记录
                var weights = weight_informationBLL.Instance.GetWeighingList(startTime, endTime); 
                //2 取得计量中当前场站所有时间段称重记录
                var url = Options.DordadorURL.TrimEnd('/') + _queryWeighInfoPath + $"?stationId={Options.DordadorStationId}&beginTime={startTime}&endTime={endTime}";

                LogHelper.Customize($"获取计量称重信息url={url}");

                var headers = new Dictionary<string, object>();
                headers.Add("access_token", Kedatoken);
                // The token travels as an access_token header here. consignee_settle passes it the
                // same way, with the credential added to the URL there.
                var result1 = HttpHelper.HttpGet(url, headers);
                if (!result1.IsEmpty())
                {
                    var resultmodel = JsonExt.DeserializeObject<KdResponse<PageInfo>>(result1);
                    // A non-zero code or missing data skips the comparison, so nothing is uploaded
                    // again.
                    if (resultmodel.code == 0 && resultmodel.data != null)
                    {
                        LogHelper.Debug($"查询结算系统{weights.Count}条待查询去重后有{resultmodel.data.list.Count}条查询结算系统数据！");
                        //3 比较
                        foreach (var weight in weights)
                        {
                            //3.1 结算系统过车记录
                            var wI = resultmodel.data.list.FirstOrDefault(w => w.serialNumber == weight.serial_number);

                            // The remote status is turned back into local wording before
                            // comparing. A remote 待结算 becomes ToBeSettled and is compared with the
                            // local data_status.
                            if (wI != null)
                            {
                                // The five tests are negated inequalities, so the row is skipped
                                // only when status, money, consignee, variety and price all match.
                                // Missing text counts as empty.
                                var dataStatus = ToLocalWeighingStatus(wI.dataStatus) ?? string.Empty;

                                //3.2  判断数据外部查询结果数据比较
                                if (!(dataStatus != (weight.data_status ?? string.Empty))
                                    && !(wI.money.ToDecimal() != weight.money.ToDecimal())
                                    && !((wI.consignee ?? string.Empty) != (weight.consignee ?? string.Empty))
                                    && !((wI.variety ?? string.Empty) != (weight.variety ?? string.Empty))
                                    && !(wI.price.ToDecimal() != weight.price.ToDecimal())
                                    ) continue;

                                // The local and remote snapshots are built only to be logged side
                                // by side before the upload runs again.
                                var mModel = new
                                {
                                    dataStatus = weight.data_status,
                                    money = weight.money,//费用
                                    consignee = weight.consignee, // 收货人
                                    variety = weight.variety, // 货物
                                    price = weight.price//单价
                                };

                                var Model = new
                                {
                                    dataStatus,
                                    money = wI.money,//费用
                                    consignee = wI.consignee, // 收货人
                                    variety = wI.variety, // 货物
                                    price = wI.price//单价
                                };

                                // mModel is never null at this point, so the local snapshot is
                                // always serialized into the log.
                                LogHelper.Debug($"存在：{weight.serial_number}===" + (mModel != null ? mModel.SerializeObject() : null) + " 媒体判断标准===" + Model.SerializeObject());

                                //3.3  上报新数据
                                DorsaNexUpload.Instance.DordadorUploadData(weight.serial_number, false);
                            }
                            //3.4 数据不存在 信息上报
                            else
                            {
                                LogHelper.Debug($"存在：{weight.serial_number}=======不存在add");

                                // Rows the platform lacks are also sent through DordadorUploadData
                                // in normal mode. If out_time is already stamped, that method
                                // returns true without sending.
                                DorsaNexUpload.Instance.DordadorUploadData(weight.serial_number, false);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error("查询结算系统数据！", ex);
            }
        }
        #endregion
        #region 计量查询扣款记录信息
        /// <summary>
        /// Finds customers whose local balance differs from the platform's and refreshes their
        /// deduction records through GetDeductionDetails.
        /// </summary>
        public void CheckDeduction(string startTime, string endTime)
        {
            try
            {
                if (!CheckTokenV1())
                {
                    LogHelper.Trace($"科达access_token==5==={InvalidAccessToken}"); return;
                }
                //1 取得当日所有绑定售卡客户
                var list = RechangeInfoHisBLL.Instance.GetList(p => p.CustName != "无客户");

                // The same consignee endpoint as GetDeductionDetails, but without a consignee id
                // or paging, so it returns the station's customer list.
                var url = Options.DordadorURL.TrimEnd('/') + _queryConsigneeInfoPath + $"?stationId={Options.DordadorStationId}&beginTime={startTime}&endTime={endTime}";

                LogHelper.Customize("获取计量客户余额URL" + url);

                var headers = new Dictionary<string, object>();
                headers.Add("access_token", Kedatoken);
                var result1 = HttpHelper.HttpGet(url, headers);

                LogHelper.Customize("获取计量客户记录返回结果" + result1);

                if (!result1.IsEmpty())
                {
                    var resultmodel = JsonExt.DeserializeObject<KdResponse<ConsigneePageInfo>>(result1);
                    if (resultmodel.code == 0 && resultmodel.data != null)
                    {
                        foreach (var model in resultmodel.data.list)
                        {
                            // A local customer matches only when both its number and its name
                            // equal the remote id and consignee. A local balance of 500 against a
                            // remote 480 leaves a difference of 20, which triggers a refresh; a
                            // difference of 0 only logs.
                            var his = list.FirstOrDefault(p => p.CustNumber == model.id.ToString() && p.CustName == model.consignee);
                            if (his != null)
                            {
                                //判断余额是否相同
                                //1 不相同 增加日志信息 并再次更新扣减明细
                                //2 相同 后退
                                if (his.CurrentAmount - model.balance != 0)
                                {
                                    LogHelper.Debug($"本地余额：{his.CurrentAmount}；查询余额：{model.balance}");
                                    LogHelper.Debug($"{his.CustName}余额不一致，更新余额！", new { });
                                    LogHelper.Debug($"{his.CustName}余额不一致，更新扣款详情！", new { });
                                    // Empty begin and end times are passed, so the detail query is
                                    // not limited by date.
                                    GetDeductionDetails(his.CustNumber,string.Empty,string.Empty);
                                    LogHelper.Debug($"{his.CustName}余额不一致，更新扣款详情！", new { });
                                }
                                else
                                {
                                    LogHelper.Debug($"{his.CustName}余额一致，不更新！");
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("查询结算系统数据！", ex);
            }
        }

        #endregion

        #region 计量查询扣款记录信息


        /// <summary>
        /// Brings local deduction amounts for one customer into line with the platform's deduction
        /// list, matching records by serial number.
        /// </summary>
        public void GetDeductionDetails(string consigneeId, string startTime, string endTime)
        {
            try
            {
                if (!CheckTokenV1())
                {
                    LogHelper.Trace($"科达access_token==6==={InvalidAccessToken}"); return;
                }

                //1 通过客户Id 当日消费记录
                var list = T_ConsigneeDeductionRecordBLL.Instance.GetList(p => p.CustNumber == consigneeId); ;

                // Only the first page of at most 100 deductions is read. Local records beyond
                // those are treated as missing remotely.
                var url = Options.DordadorURL.TrimEnd('/') + _queryConsigneeInfoPath + $"?consigneeId={consigneeId}&beginTime={startTime}&endTime={endTime}&stationId={Options.DordadorStationId}&pageNo=1&pageSize=100";

                LogHelper.Customize("获取客户扣款记录URL" + url);

                var headers = new Dictionary<string, object>();
                headers.Add("access_token", Kedatoken);
                var result1 = HttpHelper.HttpGet(url, headers);

                LogHelper.Customize("获取客户扣款记录返回结果" + result1);

                if (!result1.IsEmpty())
                {
                    var resultmodel = JsonExt.DeserializeObject<KdResponse<ConsigneePageInfo>>(result1);
                    if (resultmodel.code == 0)
                    {
                        // Only the first consignee entry in the reply is used. An empty list
                        // throws, and the catch logs it.
                        var cModel = resultmodel.data.list[0];

                        foreach (var model in list)
                        {
                            var his = cModel.deductionList.FirstOrDefault(p => p.serialNumber == model.F_HisId);
                            if (his != null)
                            {
                                // Only a mismatched amount triggers an update. Records whose
                                // amount already matches are left alone.
                                if (model.ChangeAmount != his.income)
                                {
                                    LogHelper.Debug($"本地金额：{model.ChangeAmount}；查询金额：{his.income}");
                                    LogHelper.Debug($"{model.CustName}金额不一致，更新金额！", new { model.CustName, model.SerialNumber, model.ChangeAmount, his.income });
                                    // With CurrentAmount 100, ChangeAmount 30 and income 25, the
                                    // deduction record's ChangeAmount becomes (100 - 30) - 25 =
                                    // 45. The history row's ChangeAmount becomes 25.
                                    T_ConsigneeDeductionRecordBLL.Instance.Execute($"update T_ConsigneeDeductionRecord set ChangeAmount=((CurrentAmount-ChangeAmount)-@income) where F_HisId=@Id;update RECHANGEINFOHIS set ChangeAmount=@income where HisID=@Id ", new { Id = model.F_HisId, income = his.income });
                                }
                            }
                            else
                            {
                                // A local record absent from the platform is changed only when its
                                // CurrentAmount is non-zero; records at zero stay as they are.
                                if (model.CurrentAmount != 0)
                                {
                                    LogHelper.Debug($"未查询到订单号===》用于过滤置0计费过车记录的订单号{model.ToJson()}");
                                    // Both tables get ChangeAmount set to their own CurrentAmount,
                                    // keyed by the same history id.
                                    T_ConsigneeDeductionRecordBLL.Instance.Execute($"update T_ConsigneeDeductionRecord set ChangeAmount=CurrentAmount where F_HisId=@Id;update RECHANGEINFOHIS set ChangeAmount=CurrentAmount where HisID=@Id ", new { Id = model.F_HisId });
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("查询结算系统数据！", ex);
            }
        }

        #endregion


        /// <summary>
        /// The inverse of the status switch in DordadorUploadData: each platform status text
        /// returns the local status that is sent as that text.
        /// </summary>
        private string ToLocalWeighingStatus(string word)
        {
            //结算系统状态转本地称重状态
            var lwzt = string.Empty;
            // An unknown status leaves the result empty, never null. In FindWeighing it then
            // matches only a local data_status that is empty or null.
            switch (word)
            {
                case "已完成": lwzt = WeighingStatusName.Completed; break;
                case "待结算": lwzt = WeighingStatusName.ToBeSettled; break;
                case "待二次称重": lwzt = WeighingStatusName.ToBeSettledSecond; break;
                case "正在称重": lwzt = "第1次称重"; break;
                case "暂停结算": lwzt = WeighingStatusName.Settlement; break;
                case "车已进厂": lwzt = "进厂"; break;
                default: break;
            }
            return lwzt;
        }
    }

}
