/*
 * Sends locally stored weighing records, and the pictures and videos taken for them, to a remote
 * weighing service, one record per call keyed by serial number. UploadWeight scans for pending
 * records and hands each one to DordadorUploadData. That method reads a row from the configured
 * view, builds a flat form of fields and posts it, then writes the outcome into the DataState
 * column of weight_information. DordadorUploadImage and DordadorUpLoadVideo pick one of three
 * transfer modes from option flags: direct object-storage upload with temporary credentials (V3),
 * a server upload that returns URLs (V2), or a legacy form upload (V1). The single shared instance
 * caches a login token for 60 minutes through CheckToken, which the data, V1 and V2 paths call
 * first, and it caches storage credentials through GetOssToken for V3. Results land in the ZcState
 * or DordadorState column and, for V2 and V3, in Sys_Upload rows holding each file's URL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Weighing.Comm;
using Weighing.Entity;
using Json = Weighing.Json;
using Weighing.Entity.ThirdParty;
using Weighing.BLL.ThirdParty;
using Newtonsoft.Json;
using JalleLix;
using System.IO;
namespace Weighing.BLL.UpDownLoad
{
    /// <summary>
    /// Callers reach the class only through Instance, so every caller shares the cached login token
    /// and storage credentials held in its fields.
    /// </summary>
    public class KaYunUploadByCenterWeight
    {
        /// <summary>
        /// The constructor is private, so no code outside the class can create a second instance
        /// with its own token cache.
        /// </summary>
        KaYunUploadByCenterWeight() { }
        static KaYunUploadByCenterWeight _instn = null;
        private  static readonly Object obj = new object();
        public static KaYunUploadByCenterWeight Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each building an
                // instance.
                if (_instn == null)
                {
                    lock (obj)
                    {
                        if (_instn == null)
                        {
                            _instn = new KaYunUploadByCenterWeight();
                        }
                    }
                }
                return _instn;
            }
        }
        /// <summary>
        /// OSS临时凭证
        /// </summary>
        OssTokenModel ossToken;
        /// <summary>
        /// 系统参数
        /// </summary>
        private SysOptions Option = SysOptions.Instance;
        /// <summary>
        /// Token : key - value
        /// </summary>
        readonly Token _Token = new Token();
        /// <summary>
        /// Token
        /// </summary>
        public string TOKEN = string.Empty;
        /// <summary>
        /// Token
        /// </summary>
        public DateTime TOKENEXPIRESTIME = DateTime.Now;
        /// <summary>
        ///  当前Token对应的数据
        /// </summary>
        private string GetTokenCode()
        {
            // Returns whatever code is cached, which may be empty or past its 60-minute lifetime,
            // so callers run CheckToken first to refresh it.
            return _Token.Code;
        }



        /// <summary>
        /// 开云的查询数据字典 用于补传服务补传数据
        /// </summary>
        string _WeightInfoViewName = "View_RetransmissionWeight";

        /// <summary>
        /// The value is pasted into the query text of DordadorUploadData, DordadorUploadImageV1 and
        /// DordadorUpLoadVideoV1 rather than bound as a parameter, so it must name a table or view
        /// that exposes every column those methods read.
        /// </summary>
        public string WeightInfoViewName
        {
            get { return _WeightInfoViewName; }
            set { _WeightInfoViewName = value; }
        }

        /// <summary>
        /// 上传轿厢图片最大张数
        /// </summary>
        int _MaxUploadCnt = 20;
        /// <summary>
        /// 上传轿厢图片最大张数
        /// </summary>
        public int MaxUploadCnt { get => _MaxUploadCnt; set { if (value > 0 && value < 1000) _MaxUploadCnt = value; } }

        /// <summary>
        /// 自动上传称重数据(补传服务补传数据)
        /// </summary>
        public void UploadWeight()
        {
            var wb = TWeightInfoBLL.Instance;
            // The whole scan is skipped unless the DordadorUpLoadData option is on.
            if (Option.DordadorUpLoadData)
            {
                // Only rows whose DataState is 0 are selected. DordadorUploadData writes 2 into
                // that column on success and 1 on failure.
                var list = wb.GetList("DataState = 0");
                LogHelper.Trace($"待补传数据量：{list.Count()}");
                // Records are sent one after another, each inside its own try, so an exception on
                // one serial number is logged and the rest are still attempted.
                foreach (var item in list)
                {
                    try
                    {
                        // The second argument is passed as false, and DordadorUploadData never
                        // reads it.
                        this.DordadorUploadData(item.FSerialNumber, false);
                    }
                    catch (Exception erw)
                    {
                        LogHelper.Error("2开云补传称重数据异常" + erw.Message);
                    }
                }
            }
        }


        /// <summary>
        /// 开云：上传轿厢称重数据
        /// </summary>
        /// <param name="SN"></param>
        /// <param name="useZcState">ReadOnly</param>
        /// <returns></returns>
        public bool DordadorUploadData(string SN, bool useZcState = false)
        {
            // Nothing is queried or written when no valid token can be obtained, so the record's
            // DataState is left as it was and false is returned.
            if (!CheckToken())
            {
                LogHelper.Trace("上传轿厢称重数据：开云接口参数设置不正确，或杭州开云云连接出错!#KaYunUploadByCenterWeight.cs");
                return false;
            }
            // The column name is kept in a variable because it is used both to read the view row
            // and to build each update statement below.
            var dataState = "DataState";

            string szSql = string.Empty;
            try
            {
                // @0 is bound to SN by GetDataTable, so the serial number is sent as a parameter
                // while the view name is part of the text.
                szSql = "select * from " + WeightInfoViewName + " where serial_number = @0";
                DataTable dtUpWeight = TWeightInfoBLL.Instance.GetDataTable(szSql, SN);
                if (dtUpWeight != null)
                {
                    // A missing row returns false before the shared failure tail at the end, so
                    // DataState is not touched in this case.
                    if (dtUpWeight.Rows.Count < 1) { LogHelper.Error("上传轿厢称重数据失败：HIK称重记录无流水号" + SN); return false; }
                    //已经上传磅房进出记录后，补传轿厢附加数据

                    var drWeight = dtUpWeight.Rows[0];
                    // The skip test only runs when the view exposes a DataState column. Without
                    // that column, every record is posted.
                    if (dtUpWeight.Columns.Contains(dataState))
                    {
                        var v = drWeight[dataState]?.ToString() ?? string.Empty;
                        // Posting continues only when DataState reads "2" or empty, and a DBNull
                        // cell also gives an empty string through ToString. Any other value,
                        // including "0" and "1", is logged and reported as true without contacting
                        // the server.
                        if (!(v == "2" || v == string.Empty))
                        {
                            LogHelper.UploadCenterWeight($"已补传称重数据{SN},DataState:{v}");
                            return true;
                        }
                    }

                    // Keys are the field names the remote endpoint reads. Values are mostly raw
                    // cell text taken from the first row.
                    Dictionary<string, object> post_paras = new Dictionary<string, object>();
                    LogHelper.Download(SN + " 号车称重记录开始上传>" + Option.DordadorURL);
                    post_paras["id"] = Option.DordadorStationId;
                    post_paras["site_name"] = Option.StationName;
                    post_paras["time"] = drWeight["scTime"].ToString();
                    post_paras["checkTime"] = drWeight["check_time"].ToString();
                    post_paras["plateNo"] = drWeight["plate_no"].ToString();
                    post_paras["weightMode"] = MultiLanguage.Instance.Trans(dtUpWeight.Rows[0]["WeighType"].ToString());
                    // The text -32767.999 is removed wherever it occurs in the dimension values,
                    // so a cell holding exactly that value is sent as an empty string.
                    post_paras["height"] = drWeight["height"].ToString().Replace("-32767.999", string.Empty);
                    post_paras["width"] = drWeight["width"].ToString().Replace("-32767.999", string.Empty);
                    post_paras["length"] = drWeight["length"].ToString().Replace("-32767.999", string.Empty);
                    post_paras["volume"] = drWeight["volume"].ToString().Replace("-32767.999", string.Empty);
                    var carType = dtUpWeight.Rows[0]["truck_type"].ToString();
                    post_paras["truckType"] = carType;
                    // Both values default to 0 when their column is absent or unparsable, with 0
                    // passed as the fallback. They are only used to choose PlateForm.
                    float Weight = 0, SubWeight = 0;
                    if (drWeight.Table.Columns.Contains("currentweight")) Weight = Utils.StrToFloat(drWeight["currentweight"].ToString(), 0);
                    if (drWeight.Table.Columns.Contains("previousweight")) SubWeight = Utils.StrToFloat(drWeight["previousweight"].ToString(), 0);
                    // The truck type is compared in lower case, so "OversizeCar" and "oversizecar"
                    // both take the scaled branch.
                    if (carType.ToLower() == "oversizecar")
                    {

                        // In this branch each numeric cell is parsed and multiplied by 1000, for
                        // example "12.5" becomes 12500 and is sent as "12500". A cell that fails
                        // to parse leaves Temp at 0, so "0" is sent.
                        float.TryParse(dtUpWeight.Rows[0]["plate_number1"].ToString(), out var Temp);
                        post_paras["porlicensenohead"] = (Temp * 1000).ToString();
                        float.TryParse(dtUpWeight.Rows[0]["plate_number2"].ToString(), out Temp);
                        post_paras["porlicensenotail"] = (Temp * 1000).ToString();
                        float.TryParse(dtUpWeight.Rows[0]["head_weight"].ToString(), out Temp);
                        post_paras["porheadweight"] = (Temp * 1000).ToString();
                        float.TryParse(dtUpWeight.Rows[0]["tail_weight"].ToString(), out Temp);
                        post_paras["portailweight"] = (Temp * 1000).ToString();
                        string Plate = string.Empty;
                        // porvalue prefers gross_weight and falls back to head_weight when
                        // gross_weight is empty. If both are empty, this branch sends "0" because
                        // the parse of an empty string fails.
                        if (dtUpWeight.Rows[0]["gross_weight"].ToString() != string.Empty) Plate = dtUpWeight.Rows[0]["gross_weight"].ToString();
                        else if (dtUpWeight.Rows[0]["head_weight"].ToString() != string.Empty) Plate = dtUpWeight.Rows[0]["head_weight"].ToString();
                        float.TryParse(Plate, out Temp);
                        post_paras["porvalue"] = (Temp * 1000).ToString();
                    }
                    else
                    {
                        // In the non-oversize branch the same cells are sent unscaled as raw text,
                        // and an empty gross and head weight gives an empty porvalue.
                        post_paras["porlicensenohead"] = dtUpWeight.Rows[0]["plate_number1"].ToString();
                        post_paras["porlicensenotail"] = dtUpWeight.Rows[0]["plate_number2"].ToString();
                        post_paras["porheadweight"] = dtUpWeight.Rows[0]["head_weight"].ToString();
                        post_paras["portailweight"] = dtUpWeight.Rows[0]["tail_weight"].ToString();
                        string Plate = string.Empty;
                        if (dtUpWeight.Rows[0]["gross_weight"].ToString() != string.Empty) Plate = dtUpWeight.Rows[0]["gross_weight"].ToString();
                        else if (dtUpWeight.Rows[0]["head_weight"].ToString() != string.Empty) Plate = dtUpWeight.Rows[0]["head_weight"].ToString();
                        post_paras["porvalue"] = Plate;
                    }
                    // The first label is chosen when the current weight is at least the previous
                    // one, which includes both being 0 when the columns are missing. For example,
                    // 30 against 45 gives the second label.
                    post_paras["PlateForm"] = (Weight >= SubWeight) ? "HIK" : "HIK-GYT";
                    post_paras["EmptyWeighTime"] = dtUpWeight.Rows[0]["plate_time"].ToString();
                    post_paras["FullWeighTime"] = dtUpWeight.Rows[0]["plate_time2"].ToString();
                    post_paras["EmptyPorLicenseNo"] = dtUpWeight.Rows[0]["plate_number"].ToString();
                    post_paras["FullPorLicenseNo"] = dtUpWeight.Rows[0]["last_plate_number"].ToString();
                    post_paras["EmptyPorValue"] = dtUpWeight.Rows[0]["totalweight"].ToString();
                    post_paras["FullPorValue"] = dtUpWeight.Rows[0]["netweight"].ToString();
                    post_paras["EmptyPorHeadWeight"] = dtUpWeight.Rows[0]["empty_headweight"].ToString();
                    post_paras["EmptyPorTailWeight"] = dtUpWeight.Rows[0]["empty_tailweight"].ToString();
                    post_paras["FullPorHeadWeight"] = dtUpWeight.Rows[0]["headweight"].ToString();
                    // A failed parse leaves recordTime at DateTime.MinValue, so EmptyInTime is
                    // still sent as "0001-01-01 00:00:00". EmptyOutTime is only added when
                    // out_time parses. The same pattern applies to FullInTime, FullOutTime and
                    // RecordTime.
                    DateTime.TryParse(dtUpWeight.Rows[0]["in_time"].ToString(), out var recordTime);
                    post_paras["EmptyInTime"] = recordTime.ToString("yyyy-MM-dd HH:mm:ss");
                    if (DateTime.TryParse(dtUpWeight.Rows[0]["out_time"].ToString(), out recordTime))
                    {
                        post_paras["EmptyOutTime"] = recordTime.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    DateTime.TryParse(dtUpWeight.Rows[0]["last_in_time"].ToString(), out recordTime);
                    post_paras["FullInTime"] = recordTime.ToString("yyyy-MM-dd HH:mm:ss");
                    if (DateTime.TryParse(dtUpWeight.Rows[0]["last_out_time"].ToString(), out recordTime))
                    {
                        post_paras["FullOutTime"] = recordTime.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    DateTime.TryParse(dtUpWeight.Rows[0]["record_time"].ToString(), out recordTime);
                    post_paras["RecordTime"] = recordTime.ToString("yyyy-MM-dd HH:mm:ss");
                    post_paras["Operator"] = dtUpWeight.Rows[0]["operator"].ToString();
                    // Both branches format recordTime, so an unparsable update_time is sent as the
                    // MinValue text rather than being left out.
                    if (DateTime.TryParse(dtUpWeight.Rows[0]["update_time"].ToString(), out recordTime))
                    {
                        post_paras["UpdateTime"] = recordTime.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        DateTime.TryParse(dtUpWeight.Rows[0]["update_time"].ToString(), out recordTime);
                        post_paras["UpdateTime"] = recordTime.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    // Codes "0" to "5" map to status words. Any other value, or a null cell,
                    // leaves the Status key out of the form entirely.
                    var weighStatus = dtUpWeight.Rows[0]["weigh_status"]?.ToString();
                    switch (weighStatus)
                    {
                        case "0":
                            post_paras["Status"] = "Pending";
                            break;
                        case "1":
                            post_paras["Status"] = "EmptyWeighed";
                            break;
                        case "2":
                            post_paras["Status"] = "FullWeighed";
                            break;
                        case "3":
                            post_paras["Status"] = "Completed";
                            break;
                        case "4":
                            post_paras["Status"] = "Cancelled";
                            break;
                        case "5":
                            post_paras["Status"] = "Abnormal";
                            break;
                    }
                    // The same sentinel text is stripped from the weight as from the dimensions
                    // above.
                    post_paras["Weight"] = dtUpWeight.Rows[0]["weight"].ToString().Replace("-32767.999", string.Empty);
                    post_paras["Remark"] = dtUpWeight.Rows[0]["remark"].ToString();
                    // Source is always the second label, whatever PlateForm was set to above.
                    post_paras["Source"] = "HIK-GYT";
                    post_paras["FullPorTailWeight"] = dtUpWeight.Rows[0]["tailweight"].ToString();
                    post_paras["EmptyPorHeadLicenseNo"] = dtUpWeight.Rows[0]["empty_headleaseno"].ToString();
                    post_paras["EmptyPorTailLicenseNo"] = dtUpWeight.Rows[0]["empty_tailleaseno"].ToString();
                    post_paras["FullPorHeadLicenseNo"] = dtUpWeight.Rows[0]["headleaseno"].ToString();
                    post_paras["FullPorTailLicenseNo"] = dtUpWeight.Rows[0]["tailleaseno"].ToString();
                    post_paras["EmptyScaleCode"] = dtUpWeight.Rows[0]["channel_no"].ToString();
                    post_paras["FullScaleCode"] = dtUpWeight.Rows[0]["last_channel"].ToString();
                    post_paras["EmptyPorWeighNo"] = dtUpWeight.Rows[0]["weigh_number"].ToString();
                    post_paras["FullPorWeighNo"] = dtUpWeight.Rows[0]["last_weighno"].ToString();
                    post_paras["AxleCount"] = dtUpWeight.Rows[0]["axle_count"].ToString();
                    post_paras["Driver"] = dtUpWeight.Rows[0]["driver"].ToString();
                    post_paras["Goods"] = dtUpWeight.Rows[0]["goods"].ToString();
                    post_paras["Consignor"] = dtUpWeight.Rows[0]["consignor"].ToString();
                    post_paras["Consignee"] = dtUpWeight.Rows[0]["consignee"].ToString();
                    post_paras["OverRate"] = dtUpWeight.Rows[0]["over_rate"].ToString();
                    // The SN field carries the installation's AuthorizeKey, not the record's
                    // serial number.
                    post_paras["SN"] = DownloadData.Instance.AuthorizeKey;
                    var re = new JalleLix.JalleLix();
                    // The credential triple is username, password, then the current token code, in
                    // that order.
                    string[] tokens = new string[3] { Option.DordadorUserName, Option.DordadorPassword, GetTokenCode() };
                    // The full form is logged with the same date format before sending, so a
                    // failed post can be compared with what was actually sent.
                    LogHelper.UploadCenterWeight($"上传轿厢称重数据{SN}:" + JsonExt.SerializeObject(post_paras, false, "yyyy-MM-dd HH:mm:ss"));
                    // Trailing slashes are trimmed from the base address before the fixed path is
                    // appended, so a base ending in "/" still yields a single separator.
                    var res = re.UploadData(Option.DordadorURL.TrimEnd('/') + @"/api/outra/anhui/truckdata", post_paras, tokens);
                    if (res != null)
                    {
                        // A "msg" table in the reply marks a failure. Its first three cells of the
                        // first row are joined into both logs, DataState is set to 1 and false is
                        // returned.
                        if (res.Tables.Contains("msg"))
                        {
                            LogHelper.UploadCenterWeight(res.Tables["msg"].Rows[0][0].ToString() + res.Tables["msg"].Rows[0][1].ToString() + res.Tables["msg"].Rows[0][2].ToString());
                            LogHelper.Error(res.Tables["msg"].Rows[0][0].ToString() + res.Tables["msg"].Rows[0][1].ToString() + res.Tables["msg"].Rows[0][2].ToString());
                            szSql = "update weight_information set " + dataState + " = 1 where serial_number = @0";
                            TWeightInfoBLL.Instance.Execute(szSql, SN);
                            return false;
                        }
                        if (res == null || res.Tables.Count < 1 || res.Tables[0].Rows.Count < 1) LogHelper.UploadCenterWeight("上传轿厢称重记录开云服务端返回数据异常" + SN);

                        // Success requires the first table's first row to carry result "success".
                        // A reply without that table, row or column throws, and the catch below
                        // passes control to the shared tail, which sets DataState to 1.
                        if (res.Tables[0].Rows[0]["result"].ToString() == "success")
                        {
                            LogHelper.UploadCenterWeight($"上传轿厢称重记录成功-{SN}");
                            // On success, DataState is set to 2, the check flag is raised, the
                            // error text is cleared, and the upload time is written using
                            // DateTime.Now in the current culture's default format.
                            szSql = string.Format("update weight_information set {0} = 2,isCheck=1,err_mesg='',lastUploadTime='{1}',CheckIsUploadRemark = '已上传' where serial_number = @0", dataState, DateTime.Now);
                            // Fewer than one affected row means no weight_information row had this
                            // serial number. This is only logged, and the upload still counts as
                            // successful.
                            if (TWeightInfoBLL.Instance.Execute(szSql, SN) < 1)
                            {
                                LogHelper.UploadCenterWeight($"无法更新表{dataState},执行sql：{szSql}");
                            }
                            return true;
                        }
                        else
                        {
                            // Any other result text sets DataState to 1. Control then reaches the
                            // shared tail below, which issues the same update again before
                            // returning false.
                            LogHelper.UploadCenterWeight("上传轿厢称重记录开云服务端返回数据异常" + SN + ";HIK称重记录:请补传满足规则后的数据");
                            szSql = "update weight_information set " + dataState + " = 1 where serial_number = @0";
                            if (weight_informationBLL.Instance.Execute(szSql, SN) < 1)
                            {
                                LogHelper.UploadCenterWeight($"无法更新表{dataState},执行sql：{szSql}");
                            }
                        }
                    }
                }
                else
                {
                    // A null table is logged and also ends in the shared failure tail.
                    LogHelper.UploadCenterWeight($"DataTable is null,sql:{szSql}");
                }
            }
            catch (Exception er)
            {
                // Exceptions are logged by message only and then handled like a failed upload.
                LogHelper.Error("开云补传称重数据异常" + er.Message);
            }
            // Every path that did not return earlier ends here, marking the record 1 and returning
            // false.
            szSql = "update weight_information set " + dataState + " = 1 where serial_number = @0";
            weight_informationBLL.Instance.Execute(szSql, SN);
            return false;
        }
        /// <summary>
        /// Credentials are fetched lazily and reused until their expiration passes. A failed fetch
        /// leaves the cache null, so the next call tries again. There is no lock, so concurrent
        /// first calls may each request credentials.
        /// </summary>
        public OssTokenModel GetOssToken()
        {
            if (ossToken == null)
            {
                ossToken = RequestOssToken();
            }
            else
            {
                if (ossToken.expiration < DateTime.Now) ossToken = RequestOssToken();
            }
            return ossToken;
        }
        /// <summary>
        /// The response is taken as successful only when its Type is Success and its Data
        /// deserializes into an OssTokenModel. Any other outcome gives null, which V3 callers treat
        /// as a reason to stop.
        /// </summary>
        OssTokenModel RequestOssToken()
        {
            var dordadorHelper = new JalleLix.JalleLix();
            var res = dordadorHelper.GetOssToken(Option.DordadorImageURL, DownloadData.Instance.AuthorizeKey);
            if (res.Type == ResultType.Success)
            {
                var data = res.Data;
                var token = data == null ? null : Json.ToObject<OssTokenModel>(data.ToString());
                if (token != null) return token;
            }
            return null;
        }
        /// <summary>
        /// 开云：上传称重通知图片
        /// </summary>
        /// <param name="SN"></param>
        /// <param name="PictruePath"></param>
        /// <param name="useZcState">ReadOnly</param>
        /// <returns></returns>
        public bool DordadorUploadImage(string SN, string picPath, bool useZcState = false)
        {
            // EnableOssUpload takes priority over EnableReturnOssUrl. With both flags set, V3
            // runs, and with neither set, V1 runs.
            bool r = false;
            //优先使用OSS获取图片路径
            if (Option.EnableOssUpload)
            {
                r = DordadorUploadImageV3(SN, picPath, useZcState);
            }
            else if (Option.EnableReturnOssUrl)
            {
                r = DordadorUploadImageV2(SN, picPath, useZcState);
            }
            else
            {
                r = DordadorUploadImageV1(SN, picPath, useZcState);
            }
            return r;
        }
        /// <summary>
        /// 开云：上传称重视频
        /// </summary>
        /// <param name="SN"></param>
        /// <param name="videoPath"></param>
        /// <param name="useZcState">ReadOnly</param>
        /// <returns></returns>
        public bool DordadorUpLoadVideo(string SN, string videoPath, bool useZcState = false)
        {
            // Mode selection mirrors DordadorUploadImage, so images and videos for one record
            // always use the same transfer mode.
            bool r = false;
            if (Option.EnableOssUpload)
            {
                r = DordadorUpLoadVideoV3(SN, videoPath, useZcState);
            }
            else if (Option.EnableReturnOssUrl)
            {
                r = DordadorUpLoadVideoV2(SN, videoPath, useZcState);
            }
            else
            {
                r = DordadorUpLoadVideoV1(SN, videoPath, useZcState);
            }
            return r;
        }
        /// <summary>
        /// Every matching picture for SN is uploaded directly to object storage, each URL is
        /// recorded in Sys_Upload, and bit 1 of the state column is set when at least one file went
        /// up. The method returns true whenever the loop finishes, even if every file failed.
        /// </summary>
        public bool DordadorUploadImageV3(string SN, string PictruePath, bool useZcState = false)
        {
            // V2 and V3 combine flags with bitwise OR over ISNULL(column, 0): 1 for uploaded, 2
            // for no video found, 4 for failure. For example, a state of 4 from an earlier failure
            // becomes 5 after a later success.
            var vwState = useZcState ? "ZcState" : "DordadorState";
            try
            {
                // A record that was never saved locally is not processed, and its state is not
                // changed.
                if (weight_informationBLL.Instance.Get(t => t.serial_number == SN) == null)
                {
                    LogHelper.Error($"本地未保存过榜单{SN},不上传图片");
                    return false;
                }
                var ossToken = GetOssToken();
                if (ossToken == null)
                {
                    LogHelper.Error($"上传图片失败,OssToken未获取,SN={SN}");
                    return false;
                }
                // The helper is built from the cached key id, secret and security token, so
                // expired credentials are only replaced on the next GetOssToken call.
                OssHelper oss = new OssHelper(ossToken.accessKeyId, ossToken.accessKeySecret, ossToken.securityToken);

                // Files are matched as "Pic", anything, the serial number, anything, ".jpg", and
                // only in the folder itself, not in subfolders.
                var files = FileHelper.GetFiles(PictruePath, "Pic*" + SN + "*.jpg", SearchOption.TopDirectoryOnly);
                // vd maps camera IP to SiphonSystemCode for enabled ports whose names contain
                // either spelling of the lane-one camera text. ToDictionary throws on a repeated
                // IP, which the outer catch turns into state bit 4.
                var vd = NetPortBLL.Instance.GetList(t => t.Enble == true && (t.PortName.Contains("车道Ⅰ摄像头") || t.PortName.Contains("车道1摄像头"))).ToDictionary(t => t.IP, t => t.SiphonSystemCode);
                var count = files.Length;
                var uplRet = 0;
                var faultRet = 0;
                for (int j = 0; j < count; j++)
                {
                    try
                    {
                        var sn = files[j];
                        // lowerv is the rest of the full path from the first occurrence of SN. For
                        // a file ending "...\Pic_A1_x.jpg" with SN "A1", it is "A1_x.jpg". It is
                        // not lower-cased.
                        var lowerv = sn.Substring(sn.IndexOf(SN));
                        // The whole path is split on underscores. Fewer than two parts skips the
                        // file. Non-notice files read parts 2 to 4, so a name with fewer than five
                        // parts throws and is counted as a per-file fault.
                        var r = Utils.SplitString(sn, "_");
                        if (r.Length < 2)
                        {
                            continue;
                        }
                        var rstr = string.Empty;
                        var port = string.Empty;
                        var mark = string.Empty;
                        byte[] InByte = KDImage.DecodeToBytes(sn);
                        // Replace changes every ".jpg" in the name, not only the extension.
                        var fileNm = lowerv.Replace(".jpg", ".jpeg");//开云要求使用jpeg后缀

                        // Notice pictures get category "5" and skip the camera lookup, so their
                        // object key never carries a system code.
                        if (lowerv.IndexOf("通知图") > -1)
                        {
                            rstr = "5";
                        }
                        else
                        {
                            port = r[2];
                            mark = r[3];
                            var timetrail = r[4];
                            // The size markers are matched case-sensitively here because lowerv
                            // keeps the file's own casing. A name with neither marker leaves the
                            // suffix empty.
                            if (lowerv.IndexOf("littlecar") > -1)
                            {
                                rstr = "8";
                            }
                            else if (lowerv.IndexOf("bigcar") > -1)
                            {
                                rstr = "8.5";
                            }
                            // Both "plate_number2" and "002" end up as "002", so either naming
                            // finds the same vd key.
                            if (port == "plate_number2") //尾部车道
                            {
                                port = "002";
                            }
                            else if (port == "002") //尾部车道
                            {
                                port = "002";
                            }
                            // The lookup key is port followed directly by mark. For example, port
                            // "002" and mark "9" give "0029". When that key is found, its system
                            // code is put in front of the size suffix, so code "S1" with "8"
                            // becomes "S18".
                            if (vd.ContainsKey(port + mark))
                            {
                                rstr = vd[port + mark] + rstr;
                            }
                        }

                        // The object key is station/serial/category/file name. An empty category
                        // gives two slashes in a row, as in "ST/A1//A1_x.jpeg".
                        var objectName = $"{Option.DordadorStationId}/{SN}/{rstr}/{fileNm}";
                        // A non-empty URL from BuildUrl is what counts as a successful upload.
                        oss.Upload(objectName, sn, InByte);
                        var url = oss.BuildUrl(objectName);
                        if (!string.IsNullOrEmpty(url))
                        {
                            // Existing Sys_Upload rows are matched on the relative path, so
                            // re-running does not add duplicates. An existing row keeps its
                            // earlier URL.
                            var uploadInfo = Sys_UploadBLL.Instance.Get(t => t.F_FilePath == lowerv);
                            if (uploadInfo == null)
                            {
                                uploadInfo = new Sys_UploadEntity();
                                uploadInfo.Create();
                                uploadInfo.F_SerialNumber = SN;
                                uploadInfo.F_Type = "img";
                                if (vd.ContainsKey(port + mark))
                                {
                                    uploadInfo.F_PicType = vd[port + mark] + rstr;
                                }
                                uploadInfo.F_FilePath = lowerv;
                                uploadInfo.F_DownloadUrl = url;
                                Sys_UploadBLL.Instance.Save(uploadInfo);
                            }
                            uplRet++;
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure on one file is logged and counted, and the loop continues with
                        // the next file.
                        faultRet++;
                        LogHelper.Error($"上传称重图片失败,{files[j]}", e);
                    }

                }
                // With no successful file, the state column is left unchanged even though true is
                // still returned.
                if (uplRet > 0)
                {
                    weight_informationBLL.Instance.Execute($"update weight_information set {vwState}=ISNULL({vwState},0)|1 where serial_number=@0", SN);
                }
                return true;
            }
            catch (Exception ex)
            {
                // A failure outside the per-file loop, such as the record lookup, the file listing
                // or building vd, sets bit 4.
                weight_informationBLL.Instance.Execute($"update weight_information set {vwState}=ISNULL({vwState},0)|4 where serial_number=@0", SN);
                LogHelper.Error($"上传称重图片异常,SN={SN}", ex);
            }
            return false;
        }
        /// <summary>
        /// Each mp4 for SN is uploaded to object storage once the optional delay has passed, and
        /// its URL is recorded. Bit 1 is set only when no file failed to produce a URL, and true is
        /// returned when at least one did.
        /// </summary>
        public bool DordadorUpLoadVideoV3(string SN, string videoPath, bool useZcState = false)
        {
            var vwState = useZcState ? "ZcState" : "DordadorState";
            try
            {

                var rec = weight_informationBLL.Instance.Get(t => t.serial_number == SN);
                if (rec == null)
                {
                    LogHelper.Error($"本地未保存过榜单{SN},不上传视频");
                    return false;
                }
                LogHelper.Trace($"{SN}准备上传视频文件<{videoPath}>");
                // An unparsable update_time leaves DateTime.MinValue, so the delay is already
                // over. With update_time at 10:00 and a 5-minute delay, calls before 10:05 return
                // false without touching state, and the caller has to try again later.
                DateTime.TryParse(rec.update_time, out var updateTime);
                if (Option.IsUploadVideoDelay && updateTime.AddMinutes(Option.UploadVideoDelayMinutes) > DateTime.Now)
                {
                    LogHelper.Trace(string.Format("上传视频：<{0}>方式V1,延迟上传:{1}分钟,最后称重记录更新时间{2},待上传时间{3}", SN, Option.UploadVideoDelayMinutes, updateTime.ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                    return false;
                }
                var ossToken = GetOssToken();
                if (ossToken == null)
                {
                    LogHelper.Error($"上传图片失败,OssToken未获取,SN={SN}");
                    return false;
                }
                OssHelper oss = new OssHelper(ossToken.accessKeyId, ossToken.accessKeySecret, ossToken.securityToken);
                var retNum = 0;
                var failNum = 0;
                // Files are matched as the serial number followed by anything and ".mp4", in the
                // top folder only.
                var fileList = FileHelper.GetFiles(videoPath, $"{SN}*.mp4", SearchOption.TopDirectoryOnly);
                // With no files, bit 2 is set once the delay window is over. This marks the record
                // as having no video rather than a failure.
                if (fileList == null || fileList.Length == 0)
                {
                    LogHelper.Trace($"{SN}没有找到视频文件,路径<{videoPath}>");
                    if (Option.IsUploadVideoDelay && updateTime.AddMinutes(Option.UploadVideoDelayMinutes) > DateTime.Now)
                    {
                        LogHelper.Trace(SN + "上传视频：" + updateTime.ToString("yyyy-MM-dd HH:mm:ss") + "记录地磅总数为0,无视频文件,下次调度查询视频文件 -- " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    else
                    {
                        LogHelper.Trace(SN + "上传视频：本次称重记录没有找到视频文件");
                        weight_informationBLL.Instance.Execute($"update weight_information set {vwState}=isnull({vwState},0)|2 where serial_number=@0", SN);
                    }
                    return false;
                }
                var vd = NetPortBLL.Instance.GetList(t => t.Enble == true && t.PortName.Contains("车道1摄像头")).ToDictionary(t => t.IP, t => t.SiphonSystemCode);
                LogHelper.Trace($"找到视频数量:{fileList.Length}");
                foreach (var item in fileList)
                {
                    // This object only carries the file path. The row actually saved is built
                    // separately below after checking for an existing one.
                    var uploadInfo = new Sys_UploadEntity();
                    uploadInfo.F_FilePath = item;
                    var fileNm = System.IO.Path.GetFileNameWithoutExtension(uploadInfo.F_FilePath);
                    var signNm = fileNm + ".jpeg";
                    // Indexing part 2 throws for a name with fewer than three underscore parts.
                    // That ends the whole loop through the outer catch, which sets bit 4.
                    var r = Utils.SplitString(fileNm, "_");
                    var port = r[2];
                    var rstr = string.Empty;
                    // The path is lower-cased before the size markers are matched, so this test is
                    // case-insensitive, unlike the image upload.
                    if (uploadInfo.F_FilePath.ToLower().IndexOf("littlecar") > -1)
                    {
                        rstr = "8";
                    }
                    else if (uploadInfo.F_FilePath.ToLower().IndexOf("bigcar") > -1)
                    {
                        rstr = "8.5";
                    }
                    // The key has no category folder. It is station/serial/ followed by the file
                    // name without its extension plus ".jpeg".
                    var objectName = $"{Option.DordadorStationId}/{SN}/{signNm}";
                    // The file is uploaded straight from its path, with no decoding step as in the
                    // image path.
                    oss.Upload(objectName, uploadInfo.F_FilePath);
                    var url = oss.BuildUrl(objectName);
                    if (!string.IsNullOrEmpty(url))
                    {
                        // Rows are keyed by the full file path, so a repeated run finds the
                        // earlier row and does not save another.
                        var uploadInfoDb = Sys_UploadBLL.Instance.Get(t => t.F_FilePath == uploadInfo.F_FilePath);
                        if (uploadInfoDb == null)
                        {
                            uploadInfoDb = new Sys_UploadEntity();
                            uploadInfoDb.Create();
                            uploadInfoDb.F_SerialNumber = SN;
                            uploadInfoDb.F_Type = "img";
                            uploadInfoDb.F_PicType = rstr;
                            uploadInfoDb.F_FilePath = uploadInfo.F_FilePath;
                            uploadInfoDb.F_DownloadUrl = url;
                            Sys_UploadBLL.Instance.Save(uploadInfoDb);
                        }
                        retNum++;
                    }
                    else
                    {

                        failNum++;
                    }
                }
                LogHelper.Trace($"上传视频结果>SN:<{SN}>{retNum}/{failNum}");
                // Only an empty URL counts as a failure here. One such file keeps bit 1 from being
                // set, while retNum can still make the method return true.
                if (failNum == 0)
                {
                    weight_informationBLL.Instance.Execute($"update weight_information set {vwState}=ISNULL({vwState},0)|1 where serial_number=@0", SN);
                }
                return retNum > 0;
            }
            catch (Exception ex)
            {
                LogHelper.Error("上传视频出错", ex);
                // An exception at any stage sets bit 4 and abandons any files not yet processed.
                weight_informationBLL.Instance.Execute($"update weight_information set {vwState}=isnull({vwState},0)|4 where serial_number=@0", SN);
                return false;
            }
        }
        /// <summary>
        /// 开云：上传称重通知图片V2
        /// </summary>
        /// <param name="SN"></param>
        /// <param name="PictruePath"></param>
        /// <param name="useZcState"></param>
        /// <returns></returns>
        public bool DordadorUploadImageV2(string SN, string PictruePath, bool useZcState = false)
        {
            // All pictures for SN go to the image endpoint in one request, and the server replies
            // with one URL per file. A valid login token is required before anything is read.
            if (!CheckToken())
            {
                LogHelper.Trace("上传照片：开云接口参数设置不正确，或杭州开云云连接出错!#KaYunUploadByCenterWeight.cs");
                return false;
            }
            var vwState = useZcState ? "ZcState" : "DordadorState";
            try
            {
                if (weight_informationBLL.Instance.Get(t => t.serial_number == SN) == null)
                {
                    LogHelper.Error($"本地未保存过榜单{SN},不上传图片");
                    return false;
                }
                var paras = new Dictionary<string, object>();
                // station_id carries the station and serial joined as a folder prefix ending in
                // "/".
                paras.Add("station_id", Option.DordadorStationId + @"/" + SN + @"/");



                var files = FileHelper.GetFiles(PictruePath, "Pic*" + SN + "*.jpg", SearchOption.TopDirectoryOnly);
                var vd = NetPortBLL.Instance.GetList(t => t.Enble == true && (t.PortName.Contains("车道Ⅰ摄像头") || t.PortName.Contains("车道1摄像头"))).ToDictionary(t => t.IP, t => t.SiphonSystemCode);
                var count = files.Length;
                // b holds upload names, c categories and d encoded contents, all indexed by file
                // position. Skipped or unmapped files leave null entries that still take a slot
                // and are sent.
                var b = new string[count];
                var d = new string[count];
                var c = new string[count];
                for (int j = 0; j < count; j++)
                {
                    var sn = files[j];
                    var lowerv = sn.Substring(sn.IndexOf(SN));
                    var r = Utils.SplitString(sn, "_");
                    // Notice pictures are always included. Other pictures are included only when
                    // their port and mark key is found in vd.
                    if (r.Length >= 2)
                    {
                        if (lowerv.IndexOf("通知图") > -1)
                        {
                            b[j] = lowerv.Replace(".jpg", ".jpeg");//开云要求使用jpeg后缀;
                            c[j] = "5";
                            d[j] = StaticClass.KDToString(sn);
                        }
                        else
                        {
                            var port = r[2];
                            var mark = r[3];
                            // Part 4 must exist, so a name with fewer than five parts throws. The
                            // catch below then only logs and returns false, and no state bit is
                            // written.
                            var timetrail = r[4];
                            var rstr = string.Empty;
                            if (lowerv.IndexOf("littlecar") > -1)
                            {
                                rstr = "8";
                            }
                            else if (lowerv.IndexOf("bigcar") > -1)
                            {
                                rstr = "8.5";
                            }
                            if (port == "plate_number2") //尾部车道
                            {
                                port = "002";
                            }
                            else if (port == "002") //尾部车道
                            {
                                port = "002";
                            }
                            if (vd.ContainsKey(port + mark))
                            {
                                b[j] = lowerv.Replace(".jpg", ".jpeg");//开云要求使用jpeg后缀;
                                c[j] = vd[port + mark] + rstr;
                                d[j] = StaticClass.KDToString(sn);
                            }
                        }
                    }
                }
                paras.Add("image_Type", c);
                paras.Add("file_base64", d);
                paras.Add("file_name", b);
                var re = new JalleLix.JalleLix();
                string[] tokens = new string[3] { Option.DordadorUserName, Option.DordadorPassword, GetTokenCode() };
                // The logged count is the array length, which includes any empty slots.
                LogHelper.Trace($"开始上传称重图片{b.Length}张");
                // Only the token code is passed here, unlike V1, which sends the full credential
                // triple.
                var v2Ret = re.UploadImage(Option.DordadorImageURL, paras, GetTokenCode());
                if (v2Ret.Type == ResultType.Success)
                {
                    var data = v2Ret.Data;
                    var result = data == null ? null : Json.ToObject<string[]>(data.ToString());
                    // The reply is accepted only when it holds exactly as many URLs as slots were
                    // sent. For example, 4 slots and 3 URLs take the failure path. A null result
                    // has no length, so it fails the comparison too.
                    if (result?.Length == b.Length)
                    {
                        var uploadlist = new List<Sys_UploadEntity>();
                        // URLs are paired with categories and names purely by position, so the
                        // server's reply order must match the request order.
                        for (int i = 0; i < result.Length; i++)
                        {
                            var uploadInfo = new global::Weighing.Entity.Sys_UploadEntity();
                            uploadInfo.Create();
                            uploadInfo.F_SerialNumber = SN;
                            uploadInfo.F_Type = "img";
                            uploadInfo.F_PicType = c[i];
                            // Converting ".jpeg" back to ".jpg" stores the same relative path that
                            // V3 stores, so both modes key Sys_Upload rows the same way.
                            uploadInfo.F_FilePath = b[i].Replace(".jpeg", ".jpg");//替换成jpg
                            uploadInfo.F_DownloadUrl = result[i];
                            uploadlist.Add(uploadInfo);
                        }
                        // No lookup of existing rows by path is made before saving, unlike V3.
                        Sys_UploadBLL.Instance.BulkSave(uploadlist);
                        LogHelper.Trace($"上传称重图片{SN}成功,地址:{Option.DordadorImageURL}");
                        // Success sets bit 1 on top of whatever bits the state column already
                        // holds.
                        weight_informationBLL.Instance.Execute($"update weight_information set {vwState}=ISNULL({vwState},0)|1 where serial_number=@0", SN);
                        return true;
                    }
                }
                LogHelper.Error($"上传称重图片失败,榜单:{SN},返回值：{v2Ret}");
                // A non-success reply or a URL count mismatch sets bit 4 and falls through to
                // return false.
                weight_informationBLL.Instance.Execute($"update weight_information set {vwState}=ISNULL({vwState},0)|4 where serial_number=@0", SN);
            }
            catch (Exception ex)
            {
                LogHelper.Error($"上传称重图片失败,榜单:{SN},异常：{ex}");
            }
            return false;
        }
        /// <summary>
        /// Each mp4 for SN is posted to the main service address one at a time with the token, and
        /// the state column is updated after every file.
        /// </summary>
        public bool DordadorUpLoadVideoV2(string SN, string videoPath, bool useZcState = false)
        {
            if (!CheckToken())
            {
                LogHelper.Trace("上传视频：开云接口参数设置不正确，或杭州开云云连接出错!#KaYunUploadByCenterWeight.cs");
                return false;
            }
            LogHelper.Trace($"{SN}准备上传视频文件<{videoPath}>");
            var vwState = useZcState ? "ZcState" : "DordadorState";
            var ret = new JalleLix.JalleLix();
            try
            {
                var rec = weight_informationBLL.Instance.Get(t => t.serial_number == SN);
                if (rec == null)
                {
                    LogHelper.Error($"本地未保存过榜单{SN},不上传视频");
                    return false;
                }
                // The delay check matches V3: an unparsable update_time counts as long past, and
                // calls inside the window return false with no state change.
                DateTime.TryParse(rec.update_time, out var updateTime);
                if (Option.IsUploadVideoDelay && updateTime.AddMinutes(Option.UploadVideoDelayMinutes) > DateTime.Now)
                {
                    LogHelper.Trace(string.Format("上传视频：<{0}>方式V1,延迟上传:{1}分钟,最后称重记录更新时间{2},待上传时间{3}", SN, Option.UploadVideoDelayMinutes, updateTime.ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                    return false;
                }


                var retNum = 0;
                var failNum = 0;
                var fileList = FileHelper.GetFiles(videoPath, $"{SN}*.mp4", SearchOption.TopDirectoryOnly);
                if (fileList == null || fileList.Length == 0)
                {
                    LogHelper.Trace($"{SN}没有找到视频文件,路径<{videoPath}>");
                    if (Option.IsUploadVideoDelay && updateTime.AddMinutes(Option.UploadVideoDelayMinutes) > DateTime.Now)
                    {
                        LogHelper.Trace(SN + "上传视频：" + updateTime.ToString("yyyy-MM-dd HH:mm:ss") + "记录地磅总数为0,无视频文件,下次调度查询视频文件 -- " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    else
                    {
                        LogHelper.Trace(SN + "上传视频：本次称重记录没有找到视频文件");
                        weight_informationBLL.Instance.Execute($"update weight_information set {vwState}=isnull({vwState},0)|2 where serial_number=@0", SN);
                    }
                    return false;
                }
                // Only enabled ports whose names contain the one lane-camera spelling are mapped
                // here, unlike the image paths, which accept two spellings.
                var vd = NetPortBLL.Instance.GetList(t => t.Enble == true && t.PortName.Contains("车道1摄像头")).ToDictionary(t => t.IP, t => t.SiphonSystemCode);

                foreach (var item in fileList)
                {
                    var paras = new Dictionary<string, string>();
                    var fileNm = System.IO.Path.GetFileNameWithoutExtension(item);
                    var signNm = fileNm + ".jpeg";
                    var r = Utils.SplitString(fileNm, "_");
                    // The camera address is built from a fixed prefix plus the third underscore
                    // part of the file name, so a part "64" looks up that prefix followed by "64".
                    var ipAddr = "203.0.113." + r[2];
                    if (vd.ContainsKey(ipAddr))
                    {
                        // The station field is only sent when the address is mapped.
                        paras["station"] = vd[ipAddr];
                    }
                    var rstr = string.Empty;
                    if (item.ToLower().IndexOf("littlecar") > -1)
                    {
                        rstr = "8";
                    }
                    else if (item.ToLower().IndexOf("bigcar") > -1)
                    {
                        rstr = "8.5";
                    }

                    // A missing file yields null and is skipped without counting as a failure or
                    // changing state.
                    var bytes = ReadFileBytes(item);
                    if (bytes == null)
                    {
                        LogHelper.Trace("视频文件" + rstr + ",读取错误");
                        continue;
                    }

                    paras["id"] = Option.DordadorStationId;
                    // In this request site_name carries the serial number, not the station name.
                    paras["site_name"] = SN;
                    paras["file_name"] = signNm;

                    var result = ret.UploadVideo(Option.DordadorURL, bytes, paras, GetTokenCode());
                    if (result.Type == ResultType.Success)
                    {
                        var resultData = result.Data;
                        var data = resultData == null ? null : Json.ToObject<string[]>(resultData.ToString());
                        LogHelper.Trace(rstr + "上传称重视频文件成功,榜单" + SN);
                        // Bit 1 is written after each successful file and bit 4 after each failed
                        // one. Mixed outcomes therefore leave both bits set, for example 0|1|4 =
                        // 5.
                        weight_informationBLL.Instance.Execute($"update weight_information set {vwState}=ISNULL({vwState},0)|1 where serial_number=@0", SN);
                        if (data != null && data.Length > 0)
                        {
                            var uploadInfo = new Sys_UploadEntity();
                            uploadInfo.Create();
                            uploadInfo.F_SerialNumber = SN;
                            uploadInfo.F_Type = "img";
                            // This indexer needs ipAddr to be in vd. An unmapped address throws
                            // KeyNotFoundException, and the catch below ends the loop and returns
                            // false.
                            uploadInfo.F_PicType = vd[ipAddr];
                            uploadInfo.F_FilePath = signNm;
                            uploadInfo.F_DownloadUrl = data[0];
                            Sys_UploadBLL.Instance.Save(uploadInfo);
                        }
                        retNum++;
                    }
                    else
                    {
                        LogHelper.Trace(rstr + "上传称重视频文件失败,榜单" + SN);
                        LogHelper.Error(result.Message);
                        weight_informationBLL.Instance.Execute($"update weight_information set {vwState}=isnull({vwState},0)|4 where serial_number=@0", SN);
                        failNum++;
                    }
                }
                LogHelper.Trace($"上传视频结果>SN:<{SN}>{retNum}/{failNum}");
                // True means at least one file was accepted, even if others failed.
                return retNum > 0;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 开云：上传称重图片
        /// </summary>
        /// <param name="SN"></param>
        /// <param name="PictruePath"></param>
        /// <param name="useZcState"></param>
        /// <returns></returns>
        public bool DordadorUploadImageV1(string SN, string PictruePath, bool useZcState = false)
        {
            // The legacy mode sends pictures as numbered Base64 form fields. Unlike V2 and V3, it
            // overwrites the state column with the plain values 2 or 4 instead of combining bits.
            if (!CheckToken())
            {
                LogHelper.Trace("上传照片：开云接口参数设置不正确，或杭州开云云连接出错!#KaYunUploadByCenterWeight.cs");
                return false;
            }
            var vwState = useZcState ? "ZcState" : "DordadorState";
            try
            {

                var szSql = "select * from " + WeightInfoViewName + " where serial_number = @0";
                // The record must exist in the configured view. A null table from GetDataTable
                // throws and is caught below.
                if (weight_informationBLL.Instance.GetDataTable(szSql, SN).Rows.Count < 1) { LogHelper.Error("上传称重图片失败：HIK称重记录无流水号" + SN); return false; }

                var paras = new Dictionary<string, object>();
                paras.Add("station_id", Option.DordadorStationId + @"/" + SN + @"/");
                // Head pictures match "Pic", anything, the serial number, "_24", anything, ".jpg".
                // At most 12 are sent, as headimage1 to headimage12, so with 15 matches only the
                // first 12 in listing order go out.
                var files = FileHelper.GetFiles(PictruePath, "Pic*" + SN + "_24*.jpg", SearchOption.TopDirectoryOnly);
                for (int i = 0, end = files.Length > 12 ? 12 : files.Length; i < end; i++)
                {
                    paras.Add("headimage" + (i + 1).ToString(), KDImage.DecodeToBase64(files[i]));
                }

                // Tail pictures match "_H_" after the serial number and are capped at 12 in the
                // same way.
                files = FileHelper.GetFiles(PictruePath, "Pic*" + SN + "_H_*.jpg", SearchOption.TopDirectoryOnly);
                for (int i = 0, end = files.Length > 12 ? 12 : files.Length; i < end; i++)
                {
                    paras.Add("tailimage" + (i + 1).ToString(), KDImage.DecodeToBase64(files[i]));
                }

                // station_id is always present, so a count of 1 or less means no picture was
                // found. That case is recorded as state 4.
                if (paras.Count <= 1)
                {
                    szSql = "update weight_information set " + vwState + " = 4 where serial_number = @0";
                    weight_informationBLL.Instance.Execute(szSql, SN);
                    return false;
                }
                var re = new JalleLix.JalleLix();
                string[] tokens = new string[3] { Option.DordadorUserName, Option.DordadorPassword, GetTokenCode() };
                // One is subtracted from the count to leave out the station_id entry.
                LogHelper.Trace($"{SN}开始上传称重图片{paras.Count - 1}张");
                DataSet res = re.UploadImageV1(Option.DordadorImageURL, paras, tokens);
                // A "msg" table in the reply is a rejection. It is logged and recorded as state 4.
                if (res.Tables.Contains("msg"))
                {
                    LogHelper.Error(res.Tables["msg"].Rows[0][0].ToString() + res.Tables["msg"].Rows[0][1].ToString() + res.Tables["msg"].Rows[0][2].ToString());
                    szSql = "update weight_information set " + vwState + " = 4 where serial_number = @0";
                    weight_informationBLL.Instance.Execute(szSql, SN);
                    return false;
                }

                // Any result other than "success" falls through to return false without changing
                // state.
                if (res.Tables[0].Rows[0]["result"].ToString() == "success")
                {
                    LogHelper.Trace($"上传称重图片{SN}成功,地址:{Option.DordadorImageURL}");
                    szSql = "update weight_information set " + vwState + " = 2 where serial_number = @0";
                    weight_informationBLL.Instance.Execute(szSql, SN);
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the serial number and leave the state column
                // unchanged.
                LogHelper.Error("上传称重图片失败", SN, ex);
            }
            return false;
        }
        /// <summary>
        /// 开云：上传称重视频
        /// </summary>
        /// <param name="SN"></param>
        /// <param name="videoPath"></param>
        /// <param name="useZcState"></param>
        /// <returns></returns>
        public bool DordadorUpLoadVideoV1(string SN, string videoPath, bool useZcState = false)
        {
            // Legacy video upload. Each head or tail mp4 is posted separately with the credential
            // triple once the delay has passed. The state is set to 2 only when every listed file
            // succeeded, and to 4 otherwise.
            if (!CheckToken())
            {
                LogHelper.Trace("上传视频：开云接口参数设置不正确，或杭州开云云连接出错!#KaYunUploadByCenterWeight.cs");
                return false;
            }
            LogHelper.Trace(SN + "准备上传视频文件" + videoPath);
            var vwState = useZcState ? "ZcState" : "DordadorState";
            var re = new JalleLix.JalleLix();
            try
            {
                var szSql = "select * from " + WeightInfoViewName + " where serial_number = @0";
                DataTable dtUp = weight_informationBLL.Instance.GetDataTable(szSql, SN);
                if (dtUp.Rows.Count < 1)
                {
                    LogHelper.Error($"上传视频失败：{SN} 无流水号");
                    return false;
                }

                // The delay here is measured from end_time in the view, not update_time. An
                // unparsable value becomes MinValue, so no delay applies.
                DateTime.TryParse(dtUp.Rows[0]["end_time"].ToString(), out var endTime);
                if (Option.IsUploadVideoDelay && endTime.AddMinutes(Option.UploadVideoDelayMinutes) > DateTime.Now)
                {
                    LogHelper.Trace(string.Format("上传视频：<{0}>方式V1,延迟上传:{1}分钟,最后称重记录更新时间{2},待上传时间{3}", SN, Option.UploadVideoDelayMinutes, endTime.ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                    return false;
                }
                int uploadTypeNum = 0;
                int successCount = 0;
                var tailoutPicPath = string.Empty;
                var headoutPicPath = string.Empty;
                var fileList = FileHelper.GetFiles(videoPath, SN + "*.mp4", SearchOption.TopDirectoryOnly);
                if (fileList == null || fileList.Length == 0)
                {
                    LogHelper.Trace($"{SN} 没有找到视频文件,路径<{videoPath}>");
                    if (Option.IsUploadVideoDelay && endTime.AddMinutes(Option.UploadVideoDelayMinutes) > DateTime.Now)
                    {
                        LogHelper.Trace(SN + "上传视频：" + endTime.ToString("yyyy-MM-dd HH:mm:ss") + "记录地磅总数为0,无视频文件,下次调度查询视频文件 -- " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    else
                    {
                        LogHelper.Trace(SN + "上传视频：本次称重记录没有找到视频文件");
                        // When no video exists, state 2 is written, which is the same value as a
                        // full success in this mode.
                        szSql = "update weight_information set " + vwState + " = 2 where serial_number = @0";
                        weight_informationBLL.Instance.Execute(szSql, SN);
                    }
                    return false;
                }
                LogHelper.Trace($"{SN} 找到视频数量:{fileList.Length}");
                foreach (var item in fileList)
                {
                    // A file counts as tail when its lower-cased path contains "_002_" or "tail".
                    // The tail test runs first, so a name matching both is treated as tail.
                    var isTail = item.ToLower().IndexOf("_002_") > -1 || item.ToLower().IndexOf("tail") > -1;

                    if (isTail)
                    {
                        if (string.IsNullOrEmpty(tailoutPicPath))
                        {
                            var content = ReadFileBytes(item);
                            if (content == null)
                            {
                                LogHelper.Trace("尾部视频，本地文件读取异常");
                                continue;
                            }
                            var fileNm = System.IO.Path.GetFileNameWithoutExtension(item);
                            var p = new Dictionary<string, string>();
                            p["id"] = Option.DordadorStationId;
                            // The serial number is sent under the cbh key, and the notice name is
                            // the file name with ".jpeg" appended.
                            p["cbh"] = SN;
                            p["noticename"] = fileNm + ".jpeg"; //文件名
                            var tokens = new string[3] { Option.DordadorUserName, Option.DordadorPassword, GetTokenCode() };
                            DataSet response = re.UploadVideoV1(Option.DordadorURL, content, p, tokens);//尾部视频上传
                            // A rejection sets state 4 and is counted in uploadTypeNum, and the
                            // loop moves on to the next file.
                            if (response.Tables.Contains("msg"))
                            {
                                LogHelper.Trace("没有上传尾部车道视频");
                                LogHelper.Error(response.Tables["msg"].Rows[0][0].ToString() + response.Tables["msg"].Rows[0][1].ToString() + response.Tables["msg"].Rows[0][2].ToString());
                                szSql = "update weight_information set " + vwState + " = 4 where serial_number = @0";
                                weight_informationBLL.Instance.Execute(szSql, SN);
                                uploadTypeNum++;
                                continue;
                            }

                            var result = response.Tables[0].Rows[0]["result"].ToString();
                            // Only a "success" result counts toward the total that decides the
                            // final state.
                            if (result == "success")
                            {
                                LogHelper.Trace("尾部车道视频" + SN);
                                successCount++;
                                continue;
                            }
                            LogHelper.Trace("没有上传尾部车道视频" + SN + ",文件:" + fileNm + "/响应结果:" + result);
                            continue;
                        }

                    }
                    // A file counts as head when its lower-cased path contains "_001_" or "head".
                    // Files matching neither test are never sent, so they keep successCount below
                    // the file count.
                    var isHead = item.ToLower().IndexOf("_001_") > -1 || item.ToLower().IndexOf("head") > -1;
                    if (isHead)
                    {
                        if (string.IsNullOrEmpty(headoutPicPath))
                        {
                            LogHelper.Trace("头部视频");
                            var content = ReadFileBytes(item);
                            if (content == null)
                            {
                                LogHelper.Trace("尾部视频，本地文件读取异常");
                                continue;
                            }
                            var fileNm = Path.GetFileNameWithoutExtension(item) + ".jpeg";

                            var p = new Dictionary<string, string>();
                            p["id"] = Option.DordadorStationId;
                            p["cbh"] = SN;
                            p["noticename"] = fileNm; //文件名
                            var tokens = new string[3] { Option.DordadorUserName, Option.DordadorPassword, GetTokenCode() };
                            DataSet response = re.UploadVideoV1(Option.DordadorURL, content, p, tokens);//头部视频上传
                            if (response.Tables.Contains("msg"))
                            {
                                LogHelper.Trace("没有上传头部车道视频");
                                LogHelper.Error(response.Tables["msg"].Rows[0][0].ToString() + response.Tables["msg"].Rows[0][1].ToString() + response.Tables["msg"].Rows[0][2].ToString());
                                szSql = "update weight_information set " + vwState + " = 4 where serial_number = @0";
                                weight_informationBLL.Instance.Execute(szSql, SN);
                                uploadTypeNum++;
                                continue;
                            }

                            var result = response.Tables[0].Rows[0]["result"].ToString();
                            if (result == "success")
                            {
                                LogHelper.Trace("头部车道视频" + SN);
                                successCount++;
                                continue;
                            }
                            // The reply's "time" column is read only for logging. If the reply
                            // lacks that column, an exception is thrown and the catch below
                            // returns false without writing state.
                            var resultMsg = response.Tables[0].Rows[0]["time"].ToString();
                            // The inner Format turns the doubled braces into "{0}" and "{1}",
                            // giving "A1..." followed by ":{0}/{1}" for SN "A1". The outer Format
                            // then fills in the result and the time text.
                            LogHelper.Trace(string.Format(string.Format("{0}没有上传头部车道视频/结果:{{{1}}}/{{{2}}}", SN, 0, 1), result, resultMsg));
                        }
                    }
                }
                // For example, with 3 files and 2 successes the state becomes 4, and it is 2 only
                // when every listed file was sent successfully.
                if (successCount == fileList.Length)
                {
                    LogHelper.Trace(string.Format("上传视频：本次共上传 {0} {1}/{2}次成功,更新{3}", SN, successCount, fileList.Length, vwState));
                    szSql = "update weight_information set " + vwState + " = 2 where serial_number = @0";
                }
                else
                {
                    LogHelper.Trace(string.Format("上传视频：{0} 部分视频上传失败 {1}/{2}次成功,更新{3}", SN, successCount, fileList.Length, vwState));
                    szSql = "update weight_information set " + vwState + " = 4 where serial_number = @0";
                }
                weight_informationBLL.Instance.Execute(szSql, SN);
                // Successes are logged against the number of rejections that carried a "msg"
                // table.
                LogHelper.Trace($"上传视频结果>SN:<{SN}>{successCount}/{uploadTypeNum}");
                // True is returned when any file succeeded, even if state 4 was written just
                // above.
                return successCount > 0;
            }
            catch (Exception ex)
            {
                // Exceptions are logged, and the state column keeps whatever an earlier rejection
                // wrote.
                LogHelper.Trace(SN + "没有上传视频");
                LogHelper.Error(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns null when the file does not exist. Otherwise the whole file is read into a
        /// buffer of its exact length. Convert.ToInt32 throws OverflowException for files over
        /// int.MaxValue bytes.
        /// </summary>
        private byte[] ReadFileBytes(string path)
        {
            if (!System.IO.File.Exists(path)) return null;
            // The using block closes the stream even when reading throws.
            using (FileStream fileStream = new FileInfo(path).OpenRead())
            {
                byte[] bufferBytes = new byte[fileStream.Length];
                fileStream.Read(bufferBytes, 0, Convert.ToInt32(fileStream.Length));
                return bufferBytes;
            }
        }
        /// <summary>
        /// Logs in only when the cached code is blank or more than 60 minutes old, and returns
        /// whether a usable code exists afterwards. Login errors are logged and produce false
        /// rather than an exception.
        /// </summary>
        public bool CheckToken()
        {
            try
            {
                if (!_Token.IsValid)
                {
                    LogHelper.Trace($"CheckToken:检查开云授权码开始");
                    // The cached code is cleared before logging in, so a failed login cannot leave
                    // a stale code looking valid. An empty code fails IsValid even though this
                    // assignment also resets the expiry.
                    _Token.Code = string.Empty;
                    Dictionary<string, object> paras = new Dictionary<string, object>();
                    paras.Add("username", Option.DordadorUserName);
                    paras.Add("password", Option.DordadorPassword);
                    // The login reply is read as a DataSet, and only its first table is examined.
                    var tokenTable = new JalleLix.JalleLix().Login(Option.DordadorURL, paras).Tables[0];
                    // Comparing with true treats a null table the same as a table without a token
                    // column.
                    if (tokenTable?.Columns.Contains("token") == true)
                    {
                        _Token.Code = tokenTable.Rows[0]["token"].ToString();
                    }
                    else
                    {
                        // The reply table is serialized into the log to show what the server sent
                        // instead of a token.
                        LogHelper.Download($"CheckToken:检查开云授权码失败,返回：{(tokenTable != null ? JsonExt.SerializeObject(tokenTable, false, "yyyy-MM-dd HH:mm:ss") : null)}");
                    }
                }
            }
            catch (Exception er)
            {
                LogHelper.Error($"CheckToken:检查开云授权码出错" + er.Message);
            }

            if (!_Token.IsValid)
            {
                // Token.ToString returns the code itself, so an invalid but non-empty code appears
                // in this log line.
                LogHelper.Trace($"CheckToken:检查开云授权码无效:<{_Token}>");
            }
            return _Token.IsValid;
        }
        /// <summary>
        /// Holds the login code and its expiry. Assigning a different code sets the expiry to 60
        /// minutes from that moment, so a code set at 10:00 stays valid until 11:00.
        /// </summary>
        public class Token
        {
            private string token;
            private DateTime expireTime;
            public Token()
            {
            }
            public string Code
            {
                get { return token; }
                set
                {
                    // Assigning the same code again keeps the old expiry, so a login that returns
                    // an identical token does not extend its lifetime.
                    if (value != token)
                    {
                        token = value;
                        ExpireTime = DateTime.Now.AddMinutes(60);
                    }
                }
            }
            public DateTime ExpireTime { get => expireTime; private set => expireTime = value; }
            /// <summary>
            /// A code is usable only when it is not blank and its expiry is still in the future.
            /// </summary>
            public bool IsValid => !string.IsNullOrWhiteSpace(Code) && this.ExpireTime > DateTime.Now;

            /// <inheritdoc />
            public override string ToString()
            {
                // Returns null before any code has been assigned.
                return Code?.ToString();
            }
        }
    }
}
