/*
 * Customizes a weighing program for solid-waste trucks: it checks weighings before they are saved,
 * uploads finished records to a remote HTTP service and retries records that were not uploaded. A
 * card read fills OrderInfo from a preset record, and BeforeSavingInProcess stores memo12 in the
 * static _productType, which the next card read uses for its messages. After a save,
 * ProcessAfterSaving calls UploadWeightInfo, which builds a BELDETOWeight, posts it through
 * UploadWeight and writes the outcome into the record's ThirdVersion field. ReUpload later
 * re-selects records whose ThirdVersion is still 0. The settings live on the instance returned by
 * Instance, which the options form edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;



namespace Customize.IxveLio
{
    /// <summary>
    /// 定制开发末端类：固废综合处置接口定制开发
    /// </summary>
    [CustomizeKey("0B133DC7-7CFD-423C-B800-6B7E2CE6D418", "示例处置接口")]
    public class IxveLio : CustomizerBase
    {

        #region 变量和属性
        private static IxveLio _instance;
        /// <summary>
        /// Static and shared by every instance: written from memo12 by BeforeSavingInProcess
        /// (cleared when memo12 is absent) and read by ProcessAfterNewCard, which therefore sees
        /// the value of the last weighing checked.
        /// </summary>
        private static string _productType;

        /// <summary>
        /// Record access used for lookups by serial number, ThirdVersion writes and the re-upload
        /// query.
        /// </summary>
        private readonly weight_informationBLL _bllWgh = weight_informationBLL.Instance;

        /// <summary>
        /// 称重站代码
        /// </summary>
        private string _weighbridgeId;
        /// <summary>
        /// 称重站代码
        /// </summary>
        [Weighing.Option("BELDETOBridgeId")]
        public string WeighbridgeId
        {
            get => _weighbridgeId;
            set => _weighbridgeId = value;
        }

        /// <summary>
        /// 安全通行码
        /// </summary>
        private string _authCode = "YOUR_AUTH_CODE";

        /// <summary>
        /// Api域名
        /// </summary>
        private string _apiDomain = "http://203.0.113.10:10081";
        /// <summary>
        /// Api域名
        /// </summary>
        [Weighing.Option("BELDETOApiDomain")]
        public string ApiDomain
        {
            // Holds only the part before ApiSolcCheckWeight; UploadWeight strips '/' from both
            // ends before appending the path, and a blank value stops any post.
            get => _apiDomain;
            set => _apiDomain = value;
        }
        /// <summary>
        /// 称重接口地址
        /// </summary>
        private string _apiSolcCheckWeight = "/solc/check/weight";
        /// <summary>
        /// 称重接口地址
        /// </summary>
        [Weighing.Option("BELDETOApiSolcCheckWeight")]
        public string ApiSolcCheckWeight
        {
            // Appended unchanged to the trimmed domain, so it needs its own leading '/'.
            get => _apiSolcCheckWeight;
            set => _apiSolcCheckWeight = value;
        }
        /// <summary>
        /// 安全通行码
        /// </summary>
        [Weighing.Option("BELDETOAuthCode")]
        public string AuthCode
        {
            // Sent as code in every upload body.
            get => _authCode;
            set => _authCode = value;
        }

        /// <summary>
        /// Preset table searched by card id in ProcessAfterNewCard; its Field2, Field16 and Field17
        /// feed the card-read messages and OrderInfo.
        /// </summary>
        private PresetInfo<PresetInfo10Entity> test = new PresetInfo<PresetInfo10Entity>();
        #endregion


        /// <summary>
        /// 构造方法
        /// </summary>
        public IxveLio()
        {
        }

        private static readonly object _lock = new object();

        /// <summary>
        /// 获取本类的单一实现
        /// </summary>
        public static IxveLio Instance
        {
            get
            {
                // Double-checked: the outer test skips the lock once the instance exists, and the
                // inner test stops two threads that both saw null from creating two instances.
                if (_instance == null)
                {
                    lock (_lock)
                    {
                        if (_instance == null)
                        {
                            _instance = new IxveLio();
                        }
                    }
                }
                return _instance;
            }
        }


        #region 重写父类实现
        /// <summary>
        /// 初始化自己的文本信息
        /// </summary>
        public override bool InitUI()
        {
            // Returns true whenever SetCustomizeUI returns.
            SetCustomizeUI();
            return true;
        }



        /// <summary>
        /// 重传未上传成功的数据
        /// </summary>
        /// <remarks>
        ///加载窗口时，执行自动上传未成功的数据
        /// </remarks>
        public override void ReUpload()
        {
            // Runs before the batch is chosen, so ResetErrorZcUploadState is applied, at most once
            // per 300 seconds, before records are selected.
            CheckResetUploadStates();
            var numbers = GetNeverUploadSerialNumber();
            // Records are uploaded one at a time, at most 100 per call. UploadWeightInfo catches
            // its own exceptions, so one failing record does not stop the rest.
            foreach (var number in numbers)
            {
                UploadWeightInfo(number);
            }
        }


        /// <summary>
        /// 【非常重要】保存称重数据之前处理的东西：约车、读取预置信息、写入前的下磅前的已有数据等
        /// 需要先根据称重时间、磅站号和车牌号做一次条件查询，有则继续处理，无则结束并提示
        /// </summary>
        /// <param name="args">称重阶段保存的参数--引用类型，里面有DataDic称重保存的字典数据</param>
        /// <returns>称重数据</returns>
        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            // DataDic is edited in place, so keys removed here are also gone from the dictionary
            // the caller saves.
            Dictionary<string, object> wDicEs = args.DataDic;
            CustomizeResponse response = new CustomizeResponse();
            if (wDicEs != null && wDicEs.Count() > 0)
            {
                // BillWeigherCode is dropped from every save, manual ones included, and each
                // removal is logged.
                foreach (var key in new[] { "BillWeigherCode" })
                {
                    if (wDicEs.ContainsKey(key))
                    {
                        wDicEs.Remove(key);
                        TraceLog(key + "字段不在" + CustomizerName + "中使用", false);
                    }
                }
            }

            // Manual weighings get no further checks and return a null response, after the key
            // removal above.
            if (args.IsManualWeigh) return null;

            bool isFirstWei = args.IsFirstWeigh;
            // A save without memo12 is cancelled and clears _productType; values of memo12 other
            // than S fall through to the final Cancel=false.
            if (wDicEs.ContainsKey("memo12"))
            {
                _productType = wDicEs["memo12"].ToString();
                if (wDicEs["memo12"].ToString() == "S")
                {
                    // On the first weighing an S job only needs memo46 and memo47 to be non-empty.
                    // ProcessAfterNewCard places these in OrderInfo from the preset, and no weight
                    // limit applies yet.
                    if (isFirstWei)
                    {
                        if ((wDicEs.ContainsKey("memo46") || wDicEs.ContainsKey("memo47")) &&
                        !Weighing.ObjectExtensions.IsEmpty(wDicEs["memo46"]) && !Weighing.ObjectExtensions.IsEmpty(wDicEs["memo47"]))
                        {
                            response.Cancel = false;
                            return response;
                        }
                        response.Cancel = true;
                        response.NotifyMessage = "固废进场必须先选择单位进行约车生成毛重才能称重";
                        response.VoiceMessage = "固废进场必须先约车才能称重";
                        response.LEDMessage = "请先约车再称重";
                        return response;
                    }

                    // On later weighings the net weight is checked against a limit chosen from
                    // memo21 and unit1.
                    string packageType = string.Empty;

                    if (wDicEs.ContainsKey("unit1"))
                    {
                        packageType = wDicEs["unit1"].ToString();
                    }

                    decimal netWeight = wDicEs["fenbang_net_weight"].ToDecimal();
                    // Kept when memo21 names none of the five load types, so only a net weight
                    // above 1000000 is then refused.
                    decimal weightWaring = 1000000;
                    // Contains is tested in order, and "40尺高柜" does not contain "40尺柜", so those
                    // two types do not collide. Only the exact string "TON" selects the tonne
                    // figures. Example: memo21 "40尺柜", unit1 "KGS" and net 18500 give a limit of
                    // 18000; because 18500 > 18000, the save is cancelled.
                    if (wDicEs.ContainsKey("memo21"))
                    {
                        if (wDicEs["memo21"].ToString().Contains("40尺柜"))
                        {
                            weightWaring = packageType == "TON" ? 18 : 18000;  //40尺柜  默认为18吨   KGS是千克
                        }
                        else if (wDicEs["memo21"].ToString().Contains("40尺高柜"))
                        {
                            weightWaring = packageType == "TON" ? 25 : 25000;  //40尺高柜 默认为25吨   KGS是千克
                        }
                        else if (wDicEs["memo21"].ToString().Contains("50尺柜"))
                        {
                            weightWaring = packageType == "TON" ? 31 : 31000;  //50尺柜 默认为31吨   KGS是千克
                        }
                        else if (wDicEs["memo21"].ToString().Contains("20吨厢拉整车"))
                        {
                            weightWaring = packageType == "TON" ? 43 : 43000;  //20吨厢拉整车 默认为43吨   KGS是千克
                        }
                        else if (wDicEs["memo21"].ToString().Contains("26吨厢拉整车"))
                        {
                            weightWaring = packageType == "TON" ? 49 : 49000;  //26吨厢拉整车 默认为49吨   KGS是千克
                        }
                    }
                    else
                    {

                        // A missing memo21 cancels the second weighing.
                        response.Cancel = true;
                        response.NotifyMessage = string.Format("无此矿卸货方式:{0} ", wDicEs["memo39"]);
                        response.VoiceMessage = string.Format("无此矿卸货方式:{0} ", wDicEs["memo39"]);
                        response.LEDMessage = string.Format("无此矿卸货方式:{0} ", wDicEs["memo39"]);
                        return response;
                    }
                    // A net weight equal to the limit still passes.
                    if (netWeight > weightWaring)
                    {
                        response.Cancel = true;
                        response.NotifyMessage = string.Format("装卸方式为{0}净重超出限值 ", wDicEs["memo39"]);
                        response.VoiceMessage = string.Format("装卸方式为{0}净重超出限值 ", wDicEs["memo39"]);
                        response.LEDMessage = string.Format("装卸方式为:{0}        超重", wDicEs["memo39"]);
                        // Unlike the other refusals, this one also asks for the gate to open.
                        response.OpenGate = true;
                        return response;
                    }
                }
            }
            else
            {
                _productType = string.Empty;
                response.Cancel = true;
                response.NotifyMessage = "请先约车，并选择单位";
                response.VoiceMessage = "请先约车，并选择单位";
                response.LEDMessage = "请先约车，并选择单位";
                return response;
            }

            response.Cancel = false;
            return response;
        }

        /// <summary>
        /// 【非常重要】保存称重数据之后处理的东西（如保存数据到预录系统、U8C等）
        /// </summary>
        /// <param name="serialNumber">流水号</param>
        /// <remarks>
        /// 1、重写本方法一定要return CustomizeSavedResponse类型的对象，
        /// 因为该方法的回调中有，作用是 通过该方法返回提示信息给主窗口； 
        /// 当然如果定制方法中想调用主窗口的控件什么的可在引用主窗口之后，这样IMain接口中定义的东西 就会自动显示在界面上（如UpdateMessageBox）
        /// 2、函数返回NULL时，表示在定制程序中处理提示信息的使用方法；如果有Message返回值时，表示在界面上先显示Notify信息，然后停留一段时间，去执行删除，之后会弹出提示对话框（只有一个确定按钮的那种）；
        /// </remarks>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            // Blank serial numbers skip the upload; null is returned in both cases.
            if (!string.IsNullOrWhiteSpace(serialNumber))
            {
                UploadWeightInfo(serialNumber);
            }
            return null;
        }

        /// <summary>
        /// 称重数据上传
        /// </summary>
        public bool UploadWeightInfo(string sn)
        {
            // Stays false unless the service answers code 200, so skipped records and records
            // already marked through memo20 also return false.
            bool state = false;
            try
            {
                if (!string.IsNullOrWhiteSpace(sn))
                {
                    // Reloads the saved record by serial number, so the upload uses stored values
                    // rather than the save dictionary.
                    var entity = _bllWgh.GetModelByNo(sn);
                    // Only records whose memo21 is "固废" and whose net weight is positive are
                    // uploaded. Other records get ThirdVersion 6 (不需要上传), so ReUpload stops
                    // selecting them; a later save that uploads sets it again.
                    if (entity?.memo21 == "固废" && entity != null && entity.net_weight > 0)
                    {
                        // A non-zero memo20 marks the record as uploaded (ThirdVersion 1) without
                        // calling the service.
                        if (entity.memo20.ToInt32() == 0)
                        {

                            #region 数据替换成接口所需数据
                            // Built only for the trace log below; the request itself is built from
                            // the entity.
                            var wghDic = new Dictionary<string, object>
                            {
                                { "serial_number", entity.serial_number},
                                { "car_number", entity.car_number},
                                { "weighing_type", entity.memo21},
                                { "gross_weight", entity.gross_weight },
                                { "tare_weight", entity.tare_weight },
                                { "net_weight", entity.net_weight },
                                { "weighing_time", entity.weighing_time }
                            };
                            TraceLog("完全替换数据前：" + wghDic.SerializeObject(), false);
                            #endregion

                            // The request carries the configured station id and pass code, and
                            // grossWeight takes the record's net weight.
                            var checkData = new BELDETOCheckData
                            {
                                id = _weighbridgeId,
                                carNo = entity.car_number,
                                grossWeight = entity.net_weight,
                                checkTime = entity.weighing_time,
                                code = _authCode
                            };
                            // Example: net_weight 12500 with unit1 "KGS" becomes 12.5, while "TON"
                            // or "ton" keeps 12500; a null unit1 also converts.
                            if (entity.unit1?.ToLower() != "ton")
                            {
                                checkData.grossWeight = entity.net_weight * 0.001m;
                            }
                            var weight = new BELDETOWeight
                            {
                                checkData = checkData
                            };
                            // UploadWeight returns null when the domain is blank or the post
                            // throws, which leads to the no-answer branch.
                            var resS = UploadWeight(weight);
                            if (!string.IsNullOrWhiteSpace(resS))
                            {
                                // If deserializing yields null, null?.code is not 200, so the
                                // record counts as rejected.
                                state = resS.DeserializeObject<BELDETOResponse>()?.code == 200;


                                if (state)
                                {
                                    // ThirdVersion 1 for uploaded and 3 for rejected both keep the
                                    // record out of the ThirdVersion=0 re-upload query.
                                    UpdateVersion(sn, 1);
                                    SetZcUploadState(sn, ThirdUploadState.Success);
                                }
                                else
                                {
                                    UpdateVersion(sn, 3);
                                    SetZcUploadState(sn, ThirdUploadState.Rejected);
                                }
                            }
                            else
                            {
                                // An empty reply sets ThirdVersion back to 0 (an earlier save may
                                // have set 6), so the record is selected again on the next ReUpload.
                                UpdateVersion(sn, 0);
                                SetZcUploadState(sn, ThirdUploadState.NoAnswer);
                            }
                            string str = state ? "上传成功" : "上传失败";
                            TraceLog($"{sn}固废提交结果{str}", false);
                        }
                        else
                        {
                            UpdateVersion(sn, 1);
                            SetZcUploadState(sn, ThirdUploadState.Success);
                        }
                    }
                    else
                    {
                        UpdateVersion(sn, (int)ThirdUploadState.不需要上传);
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions are logged with the serial number, and the method returns the state
                // reached before the throw.
                ErrorLog($"{"上传底层接口异常"}{exception.Message}流水号{sn}");
            }
            return state;
        }

        ///<summary>
        /// 固废上传接口
        ///</summary>
        /// <param name="weight">称重对象</param>
        /// <returns></returns>
        public string UploadWeight(BELDETOWeight weight)
        {
            string response = null;

            string str = null;
            try
            {
                // A blank domain or a null body returns null without posting.
                if (!string.IsNullOrWhiteSpace(ApiDomain) && weight != null)
                {
                    // Trim removes '/' at both ends, so a domain with a trailing '/' plus
                    // "/solc/check/weight" gives a single slash before solc.
                    var actionUrl = ApiDomain.Trim('/') + ApiSolcCheckWeight;
                    str = weight.SerializeObject();
                    // The raw reply text is returned; UploadWeightInfo does the parsing.
                    response = HttpHelper.PostText(actionUrl, str, HttpContentType.app_json);

                    TraceLog("固废回单接口：" + str + "\r\n返回值：" + response, false);
                }
            }
            catch (Exception e)
            {

                // str is still null if serializing threw, so the log then holds only the message.
                ErrorLog("上传底层接口异常：" + e.Message + "\r\n" + str);
            }

            return response;
        }
        #endregion



        /// <summary>
        /// 设置称重值称重窗口的界面
        /// </summary>
        private void SetCustomizeUI()
        {
            // memo12 becomes a required, displayed dropdown at order 30, linked to
            // memo12PropertyName. The same list goes to all four setters below.
            var list = new List<FieldDefinitionEntity>
            {
                new FieldDefinitionEntity()
                                     {FieldName = "memo12",
                                         is_dispaly = true,
                                         forderid = 30,
                                         IsDropdown=true,
                                         AssociatedField="memo12PropertyName",
                                         is_UsingFormula = false,
                                         Formula = string.Empty,
                                         is_required = true ,
                                         IsHidden=false}

            };
            var fieldDefinitionBll = FieldDefinitionBLL.Instance;
            fieldDefinitionBll.SetDisplayFields(list);
            fieldDefinitionBll.SetDropDownList(list);
            fieldDefinitionBll.SetFormulas(list);
            fieldDefinitionBll.SetRequiredFields(list);

            // Captions and display order for the bill-number and job-type columns.
            List<ShowFieldsViewEntity> entities = new List<ShowFieldsViewEntity>();


            entities.Add(new ShowFieldsViewEntity()
            {
                FieldsName = "serial_number",
                LangName = "磅单号",
                ShowFlag = true,
                DisplayOrder = 100
            });
            entities.Add(new ShowFieldsViewEntity()
            {
                FieldsName = "memo12",
                LangName = "作业类型",
                ShowFlag = true,
                DisplayOrder = 101
            });

            // Builds field-name-to-caption pairs for the custom language table. Replace drops any
            // "Text" inside a caption; these two captions contain none.
            var langDic = entities.ToKeyValuePairs(k => k.FieldsName,
                   v => v.LangName.Replace("Text", ""));
            MultiLanguage.Instance.UpdateCustLang(langDic, null);
            ShowFieldsViewBLL.Instance.SetShowFlag(entities);
            // Null-conditional: without a main window the settings are stored but nothing is
            // refreshed.
            IMain?.RefreshFieldBox();
        }


        /// <summary>
        /// Writes the upload state into ThirdVersion as text and returns UpdateField's result,
        /// which every caller here ignores.
        /// </summary>
        int UpdateVersion(string sn, int state)
        {
            return _bllWgh.UpdateField(sn, "ThirdVersion", state.ToString());
        }

        /// <summary>
        /// 每五分钟重置错误上传状态
        /// </summary>
        private void CheckResetUploadStates()
        {
            // LastReUploadTime is updated before the reset runs, so the reset happens at most once
            // per 300 seconds however often ReUpload is called, and a throwing reset waits for the
            // next window.
            if ((DateTime.Now - LastReUploadTime).TotalSeconds > 300)
            {
                LastReUploadTime = DateTime.Now;
                _bllWgh.ResetErrorZcUploadState();
            }
        }

        /// <summary>
        /// 读取冲磅，但是没有上传的数据
        /// </summary>
        private IEnumerable<string> GetNeverUploadSerialNumber()
        {
            var s = _bllWgh;
            // Caps each ReUpload batch at 100 serial numbers.
            var limitCount = 100;
            // Selects records whose ThirdVersion is null or 0 and whose createTime (null read as
            // 0) is earlier than timestamp. The TOP and LIMIT fragments carry the row cap.
            var sql = $"SELECT {s.TOP(limitCount)} [serial_number] FROM {s.TableName} " +
                      $"WHERE {s.IsNull}(ThirdVersion,0)=0 AND {s.IsNull}(createTime,0)<[timestamp] " +
                      $"{s.LIMIT(limitCount)};";
            return s.Dapper.Query<string>(sql);
        }

        /// <summary>
        /// 检查固废
        /// </summary>
        /// <returns></returns>
        public override CustomizePlateResponse ProcessAfterNewCard(string cardId)
        {
            CustomizePlateResponse response = new CustomizePlateResponse();
            // Looks up the preset whose Field1 equals the card id.
            var model = test.Get(p => p.Field1 == cardId);

            if (model != null)
            {
                // The card id and OrderInfo entries are only set when a preset is found.
                CurrentCarInfo.CardId = cardId;

                var carText = model.Field2;
                var unitLabel = "运输单位："; 

                // _productType comes from the last BeforeSavingInProcess call, not from this
                // card's preset; an empty or unknown value gives 无作业类型.
                switch (_productType)
                {
                    case "S":
                        OrderInfo["computedNakedWeight"] = "运货回";
                        break;
                    case "L":
                        OrderInfo["computedNakedWeight"] = "拉货回";
                        break;
                    case "T":
                        OrderInfo["computedNakedWeight"] = "拖货回";
                        break;
                    default:
                        OrderInfo["computedNakedWeight"] = "无作业类型";
                        break;
                }

          

                OrderInfo["memo46"] = model.Field16;
                OrderInfo["memo47"] = model.Field17;

              



                // Found or not, the card read is never cancelled; only the messages differ.
                response.Cancel = false;
                response.LEDMessage = carText + "," + unitLabel;
                response.VoiceMessage = carText + "," + "欢迎光临" + unitLabel;
                response.NotifyMessage = carText + "," + "欢迎光临" + unitLabel;
                return response;
            }
            response.Cancel = false;
            response.LEDMessage = cardId + "上磅业务不存在";
            response.VoiceMessage = cardId + "预设信息不存在";
            response.NotifyMessage = cardId + "预设信息不存在";
            return response;
        }





        #region 固废数据类

        /// <summary>
        /// 固废数据类
        /// </summary>
        public class BELDETOCheckData
        {
            /// <summary>
            /// 称重站代码
            /// </summary>
            private string _id;
            /// <summary>
            /// 车牌号码
            /// </summary>
            private string _carNo;
            /// <summary>
            /// 出厂时间
            /// </summary>
            private string _checkTime;
            /// <summary>
            /// 毛重(kg)
            /// </summary>
            private decimal? _grossWeight;
            /// <summary>
            /// 安全通行码
            /// </summary>
            private string _code;


            /// <summary>
            /// 称重站代码
            /// </summary>
            public string id { get => _id; set => _id = value; }
            /// <summary>
            /// 车牌号码
            /// </summary>
            public string carNo { get => _carNo; set => _carNo = value; }
            /// <summary>
            /// 出厂时间
            /// </summary>
            public string checkTime { get => _checkTime; set => _checkTime = value; }
            /// <summary>
            /// 毛重(kg)
            /// </summary>
            public decimal? grossWeight { get => _grossWeight; set => _grossWeight = value; }
            /// <summary>
            /// 安全通行码
            /// </summary>
            public string code { get => _code; set => _code = value; }
        }

        #endregion


        /// <summary>
        /// 固废响应数据类
        /// </summary>
        public class BELDETOResponse : BELDETOResponse<object>
        {

        }
        /// <summary>
        /// 固废响应数据类
        /// </summary>
        public class BELDETOResponse<T>
        {
            /// <summary>
            /// 响应码：200表示成功，其他任意整数表示失败。
            /// </summary>
            private int _code;
            /// <summary>
            /// 消息内容，失败时用于说明失败原因
            /// </summary>
            private string _msg;
            /// <summary>
            /// 数据
            /// </summary>
            private T _data;


            /// <summary>
            /// 响应码：200表示成功，其他任意整数表示失败。
            /// </summary>
            public int code { get => _code; set => _code = value; }
            /// <summary>
            /// 消息内容，失败时用于说明失败原因
            /// </summary>
            public string msg { get => _msg; set => _msg = value; }
            /// <summary>
            /// 数据
            /// </summary>
            public T data { get => _data; set => _data = value; }
        }


        /// <summary>
        /// 固废称重
        /// </summary>
        public class BELDETOWeight
        {
            /// <summary>
            /// The whole request body: UploadWeight serializes this wrapper, whose only member is
            /// checkData.
            /// </summary>
            private BELDETOCheckData _checkData;


            public BELDETOCheckData checkData { get => _checkData; set => _checkData = value; }
        }

    }
}
