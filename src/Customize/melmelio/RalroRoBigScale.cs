/*
 * Runs a two-swipe weighing sequence at a truck scale against a remote HTTP service.
 * BeforeTheProcess checks the scale reading and asks the service about the recognized plate, then
 * stores the reply in the shared scRes. ProcessAfterNewCard records each card read. On each call,
 * BeforeWeighing sends that card to the security-card or driver-card endpoint, chosen by the
 * checkSecurityCard flag in scRes, and keeps weighing cancelled until the needed swipes succeed.
 * The stableWeight text APIs let an outside caller fetch a weight and trigger a manual save.
 * ProcessAfterSaving and Reset clear the card state for the next vehicle, so BeforeTheProcess must
 * run before any swipe is handled.
 */
using System;
using System.Collections.Generic; 
using System.Linq; 
using Weighing;
using Weighing.Comm;
using Weighing.BLL;
using Weighing.Entity;
using ALVIMEX.Devices;
using System.Windows.Forms;
using LogHelper = Weighing.LogHelper;

namespace Customize.melmelio
{
    /// <summary>
    /// 广州大地磅二次过磅自定义
    /// </summary>
    [WebApi("api/sys")]
    [CustomizeKey("0A654B73-AA0F-4F7E-B639-13F0DAA64C10", "美的大地磅")]
    public class RalroRoBigScale : CustomizerBase
    {
        #region 字段

        /// <summary>
        /// Reply from the plate lookup made in BeforeTheProcess. Because it is static, every
        /// instance reads the same value. Its data.data.checkSecurityCard decides whether
        /// BeforeWeighing demands a security card before the driver card.
        /// </summary>
        public static Response scRes = null;
        /// <summary>
        /// Holds the plate number taken from the recognized PlateInfo. It is sent as plateNumber to
        /// both swipe endpoints and is put in front of log and LED text.
        /// </summary>
        private string photoPath = string.Empty;
        /// <summary>
        /// Security card number once the service has accepted it; empty means the security swipe is
        /// still due. BeforeWeighing compares it with the static MyCardNo to tell a new card read
        /// from the one already handled.
        /// </summary>
        private string myCardNo = string.Empty;
        /// <summary>
        /// Card number of the accepted driver swipe. While it is set, BeforeWeighing treats the
        /// driver as swiped without calling the service again.
        /// </summary>
        private string myDriverNo = string.Empty;
        private bool isDriverSwipeFailed = false;
        /// <summary>
        /// True after the service accepts a security swipe. Together with isTheDriverSwiped, it
        /// gates weighing when a security card is required.
        /// </summary>
        private bool isTheCardNumberBrushFinished = false;
        /// <summary>
        /// Raised by GetStableWeight around ManualSaving so that BeforeWeighing, when that save
        /// reaches it again, lets the save through without touching the swipe state.
        /// </summary>
        private bool isCardChanged = false;
        private readonly weight_informationBLL Weight_InformationBLL = weight_informationBLL.Instance;
        private DateTime createDateTime = DateTime.Now;
        /// <summary>
        /// Time the last card read was processed. BeforeWeighing skips card processing for 5
        /// seconds after it.
        /// </summary>
        private DateTime lastSwipeDateTime = DateTime.Now;
        /// <summary>
        /// Time of the last spoken prompt. BeforeWeighing repeats a prompt only after ApiTipTime
        /// seconds have passed since then.
        /// </summary>
        private DateTime checkPhotoChangeDateTime = DateTime.Now;
        /// <summary>
        /// True once the driver card swipe is accepted, or is let through by the service with
        /// openFlag Y.
        /// </summary>
        private bool isTheDriverSwiped = false;
        /// <summary>
        /// Set when GetStableWeight finds no usable weight, and cleared when a plate passes the
        /// lookup. ExcludeRedSignal reports it as Cancel, and it enables the sampled-weight
        /// fallback on the next GetStableWeight call.
        /// </summary>
        private bool isRedsignal = false;
        /// <summary>
        /// Counts GetStableWeight calls since the last successful read. Above 10, it lets the
        /// sampled fallback run even when a plate is already on the form.
        /// </summary>
        private int getWeighingTimes;

        #endregion

        /// <summary>
        /// 构造仅注册api
        /// </summary>
        public RalroRoBigScale()
        {
            // Runs for every instance, the static instance below included, so each object created
            // is passed to RegisterApi.
            ApiHelper.Instance.RegisterApi(this);
            IMain.ILedShowColorType = ALVIMEX.Devices.LedShowColorType.红绿模式;
        }

        #region 属性

        /// <summary>
        /// Built by the static field initializer, so this constructor and its API registration run
        /// as soon as the type is first used.
        /// </summary>
        private static RalroRoBigScale instance = new RalroRoBigScale();

        public static RalroRoBigScale Instanse
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Base address. Each endpoint path, such as /sin/scan/getInfo, is appended by plain string
        /// concatenation, so a trailing slash here would give a doubled slash in the URL.
        /// </summary>
        private string _apidomain;
        /// <summary>
        /// 接口前域
        /// </summary>
        [Option("MDDDBApiDomain")]
        public string ApiDomain
        {
            get { return _apidomain; }
            set { _apidomain = value; }
        }

        /// <summary>
        /// Static last-read card number, separate from the instance field myCardNo.
        /// ProcessAfterNewCard writes every read here, and the swipe handlers clear it when a swipe
        /// is rejected.
        /// </summary>
        private static string _mycardno;
        public static string MyCardNo
        {
            get { return _mycardno; }
            set { _mycardno = value; }
        }

        /// <summary>
        /// Station number sent as weighbridgeNumber in every request to the service.
        /// </summary>
        private string _apiweighbridgenumber;
        /// <summary>
        /// 磅站编号
        /// </summary>
        [Option("MDDDBApiWeighbridgeNumber")]
        public string ApiWeighbridgeNumber
        {
            get { return _apiweighbridgenumber; }
            set { _apiweighbridgenumber = value; }
        }

        /// <summary>
        /// Seconds between repeated prompts in BeforeWeighing, parsed with double.TryParse.
        /// TryParse writes 0 when it fails, so a value that does not parse gives an interval of
        /// zero rather than the local starting values of 40 or 20.
        /// </summary>
        private string _ApitipTime = "10";
        /// <summary>
        /// 安检口播提示间隔时间
        /// </summary>
        [Option("MDDDBTipTime")]
        public string ApiTipTime
        {
            get { return _ApitipTime; }
            set { _ApitipTime = value; }
        }

        private string _ledTipMessage = string.Empty;
        /// <summary>
        /// LED提示信息
        /// </summary>
        private string LEDTipMessage
        {
            get { return _ledTipMessage; }
            set { _ledTipMessage = value; }
        }
        #endregion

        #region 接口
        /// <summary>
        /// 扫描LED屏幕二维码
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public Response ScanCardNo(PlateInfo info)
        {
            // Returns the deserialized reply, or null when the post or the parse throws. A reply
            // with missing data or status is still returned, so callers check data.status
            // themselves.
            Response res = null;
            try
            {
                LogHelper.Customize(info.Plate + "开始扫描LED屏幕二维码");

                ScanCardNo_Request sc_request = new ScanCardNo_Request();
                sc_request.plateNumber = info.Plate;
                sc_request.weighbridgeNumber = ApiWeighbridgeNumber;
                // Milliseconds since the Unix epoch in UTC, the same form the swipe requests use.
                sc_request.weighTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); //当前时间戳

                string url = ApiDomain + "/sin/scan/getInfo";

                LogHelper.Customize("扫描LED屏幕二维码接口URL---" + url);

                string sc_reqJson = sc_request.SerializeObject();

                LogHelper.Customize($"车牌:{info.Plate}扫描LED屏幕二维码请求入参---" + sc_reqJson);

                string response = HttpHelper.PostText(url, sc_reqJson);

                LogHelper.Customize($"车牌:{info.Plate}扫描LED屏幕二维码响应出参---" + response);

                res = response.DeserializeObject<Response>();
                if (res != null)
                {
                    // A null data compares as not equal to 0, so only an explicit status of 0 is
                    // logged as success.
                    if (res.data?.status == 0)
                    {
                        LogHelper.Customize("扫描LED屏幕二维码成功,车牌号---" + info.Plate);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("扫描LED屏幕二维码失败,车牌号---" + info.Plate + "--ERROR--" + ex.Message);
            }
            return res;
        }



        /// <summary>
        /// 安检口刷卡
        /// </summary>
        /// <returns></returns>
        public Response SecuritySwipe()
        {
            // Sends the card in MyCardNo as the security card for the plate in photoPath, so
            // BeforeTheProcess must have run first. On status 0, a USB camera snapshot is taken,
            // keyed by the card number. The reply is returned whether or not it succeeded; null
            // comes back only when nothing could be parsed or an exception was thrown.
            try
            {
                LogHelper.Customize(photoPath + "进入安检口刷卡接口");

                SecuritySwipe_Request sc_request = new SecuritySwipe_Request();
                sc_request.plateNumber = photoPath;
                sc_request.securityCard = MyCardNo;
                sc_request.weighbridgeNumber = ApiWeighbridgeNumber;

                sc_request.swipeTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); //当前时间戳

                string url = ApiDomain + "/sin/scan/securitySwipe";

                LogHelper.Customize("安检口刷卡接口URL---" + url);

                string sc_reqJson = sc_request.SerializeObject();


                LogHelper.Customize($"车牌:{photoPath}进入安检口刷卡入参---" + sc_reqJson);

                string response = HttpHelper.PostText(url, sc_reqJson);

                LogHelper.Customize($"车牌:{photoPath}进入安检口刷卡出参---" + response);

                Response res = response.DeserializeObject<Response>();

                LogHelper.Customize(string.Format("车牌:{0}返回结果{1}", photoPath, res));

                if (res != null)
                {
                    if (res.data?.status == 0)
                    {
                        IMain.SnapByUsbCamera(MyCardNo);

                        LogHelper.Customize("拍照成功,车牌号---" + photoPath);
                    }
                    return res;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("安检口刷卡失败,车牌号---" + photoPath + "--ERROR--" + ex.Message);
            }
            return null;

        }

        /// <summary>
        /// 司机刷身份证
        /// </summary>
        /// <returns></returns>
        public Response DriverSwipe()
        {
            // Works like SecuritySwipe, but posts the card as idCardNumber together with the
            // current stable weight. openFlag Y is checked before status, so such a reply skips
            // the snapshot even when status is 0.
            try
            {
                LogHelper.Customize(photoPath + "进入司机刷身份证接口");

                DriverSwipe_Request sc_request = new DriverSwipe_Request
                {
                    plateNumber = photoPath,
                    idCardNumber = MyCardNo,
                    weighbridgeNumber = ApiWeighbridgeNumber
                };

                // Reading from IMain.GetStableWeight(0), widened from float? to the request's
                // double?. Invoke_DriverSwipe has already refused a null or non-positive weight
                // before calling this method.
                var weight = IMain.GetStableWeight(0);

                sc_request.weight = weight;

                sc_request.swipeTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); //当前时间戳

                string url = ApiDomain + "/sin/scan/driverSwipe";

                LogHelper.Customize("司机刷身份证接口URL---" + url);

                string sc_reqJson = sc_request.SerializeObject();

                LogHelper.Customize($"车牌:{photoPath}进入司机刷身份证接口入参---" + sc_reqJson);

                string response = HttpHelper.PostText(url, sc_reqJson);

                LogHelper.Customize($"车牌:{photoPath}进入司机刷身份证接口出参---" + response);

                Response res = response.DeserializeObject<Response>();
                if (res != null)
                {
                    if (res?.data?.openFlag == "Y")
                    {
                        LogHelper.Customize("跳过司机身份证修改表单数据");
                    }
                    else if (res?.data?.status == 0)
                    {
                        IMain.SnapByUsbCamera(MyCardNo);

                        LogHelper.Customize("司机刷身份证拍照成功,车牌号---" + photoPath);
                    }
                    return res;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("司机刷身份证失败,车牌号---" + photoPath + "--ERROR--" + ex.Message);
            }
            return null;
        }

        #endregion

        #region 抽象方法实现

        /// <summary>
        /// 车牌中的数字转换为汉字
        /// </summary>
        /// <param name="carnum"></param>
        /// <returns></returns>
        public static string DigitalConversion(string carnum)
        {
            // Rewrites each digit as a Chinese numeral so a voice prompt reads the plate digit by
            // digit. For example, 粤A10236 becomes 粤A幺零二三六; the digit 1 maps to 幺. Callers convert
            // only the plate part of a message, through Replace(photoPath, converted).
            if (carnum.IsEmpty())
            {
                return string.Empty;
            }
            return carnum.Replace('1', '幺').Replace('2', '二').Replace('3', '三').Replace('4', '四').Replace('5', '五').Replace('6', '六').Replace('7', '七').Replace('8', '八').Replace('9', '九').Replace('0', '零');
        }

        /// <summary>
        /// 读卡后记录卡号
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public override CustomizePlateResponse ProcessAfterNewCard(string cardId)
        {
            // Only stores the card in the static MyCardNo and cancels the default handling. The
            // swipe itself is sent later by BeforeWeighing, which watches MyCardNo.
            var response = new CustomizePlateResponse();
            MyCardNo = cardId;
            response.Cancel = true;
            return response;
        }

        /// <summary>
        /// 重置
        /// </summary>
        public override void Reset()
        {
            // Clears the card numbers and the failure and save flags, and sets Itrafficlightopen1
            // to false, before the base reset. isTheDriverSwiped and isTheCardNumberBrushFinished
            // are left as they are. They are cleared by ProcessAfterSaving, and the driver flag
            // also by ClearSwipeState.
            Weighing.LogHelper.Trace(photoPath + "执行重置");
            myCardNo = string.Empty;
            myDriverNo = string.Empty;
            MyCardNo = string.Empty;
            isCardChanged = false;
            isDriverSwipeFailed = false;
            IMain.Itrafficlightopen1 = false;//默认红灯

            base.Reset();
        }

        /// <summary>
        /// 称重完成后 主动点击保存 触发事件 需要针对此按钮操作
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            // Always returns Cancel true. It resets every card number and both swipe flags, so the
            // next vehicle starts the swipe sequence from the beginning.
            Weighing.LogHelper.Trace(photoPath + "称重完成-----------");
            CustomizeSavedResponse response = new CustomizeSavedResponse();
            response.Cancel = true;//否决所有
            Weighing.LogHelper.Trace(photoPath + "称重完成后设置标识----置空");
            myCardNo = string.Empty;
            myDriverNo = string.Empty;
            MyCardNo = string.Empty;
            isTheCardNumberBrushFinished = false;
            isTheDriverSwiped = false;
            return response;
        }

        /// <summary>
        /// 安检口刷卡处理
        /// </summary>
        /// <returns></returns>
        public CustomizeResponse Invoke_SecuritySwipe()
        {
            // Turns the SecuritySwipe reply into LED, voice and notification text. A null reply,
            // null data or any status other than 0 counts as failure: the service message, or a
            // fixed fallback, is shown, the plate inside it is spoken digit by digit, and MyCardNo
            // is cleared so the card must be read again.
            CustomizeResponse response = new CustomizeResponse();
            Response sc_res = SecuritySwipe();
            if (sc_res == null || sc_res.data?.status != 0)
            {
                string resultMsg = sc_res?.data?.msg;
                if (string.IsNullOrEmpty(resultMsg))
                {
                    resultMsg = "安检口刷卡失败";
                }
                string voiceContent = DigitalConversion(photoPath);
                string voiceMessage = resultMsg.Replace(photoPath, voiceContent);

                response.LEDMessage = resultMsg ?? string.Empty;
                response.VoiceMessage = voiceMessage ?? string.Empty;
                response.NotifyMessage = resultMsg ?? string.Empty;
                isTheCardNumberBrushFinished = false;
                MyCardNo = string.Empty;
            }
            else
            {
                response.LEDMessage = photoPath + "抓拍成功";
                response.VoiceMessage = "请刷司机ID卡";
                response.NotifyMessage = photoPath + "抓拍成功";
                isTheCardNumberBrushFinished = true;
                // Copying the card into myCardNo is what makes later calls see the security step
                // as done. BeforeWeighing then waits for a card that differs from this one before
                // it sends a driver swipe.
                myCardNo = MyCardNo;
                IMain.SetFieldText("安检卡号", MyCardNo);
            }
            return response;
        }

        /// <summary>
        /// 司机刷卡处理
        /// </summary>
        /// <returns></returns>
        public CustomizeResponse Invoke_DriverSwipe()
        {
            // Refuses the swipe without calling the service when there is no stable weight, or the
            // weight is zero or below, so a driver card only counts once the truck is on the
            // scale. After the call, status 0, or a failing status with openFlag Y, marks the
            // driver as swiped and keeps the card in myDriverNo. Any other failure clears MyCardNo
            // and myDriverNo.
            CustomizeResponse response = new CustomizeResponse();
            float? weight = IMain.GetStableWeight(0);
            if (!weight.HasValue || weight <= 0f)
            {
                LogHelper.Customize(string.Format("司机刷卡时重量异常,当前重量:{0}", weight));
                response.LEDMessage = photoPath + "当前重量异常";
                response.VoiceMessage = "当前重量异常,请确认车辆上磅";
                response.NotifyMessage = photoPath + "当前重量异常,司机刷卡无效";
                isTheDriverSwiped = false;
                myDriverNo = string.Empty;
                return response;
            }

            Response res = DriverSwipe();
            if (res == null || res.data?.status != 0)
            {
                string resultMsg = res?.data?.msg;
                Weighing.LogHelper.Trace("司机刷卡失败原因----" + resultMsg);
                if (string.IsNullOrEmpty(resultMsg))
                {
                    Weighing.LogHelper.Trace("请重新刷司机ID卡");
                    resultMsg = "请重新刷司机ID卡";
                }
                string voiceContent = DigitalConversion(photoPath);
                string voiceMessage = resultMsg.Replace(photoPath, voiceContent);

                response.LEDMessage = resultMsg ?? string.Empty;
                response.VoiceMessage = voiceMessage ?? string.Empty;
                response.NotifyMessage = resultMsg ?? string.Empty;
                // Failure text stays on the LED for 2 seconds. The openFlag Y case below shortens
                // this to 1.
                response.LedDelaySeconds = 2;
                // openFlag Y is treated as a pass even though status was not 0. The driver is
                // recorded as swiped and the card is written to the form, so weighing can go on.
                if (res?.data?.openFlag == "Y")
                {
                    response.LedDelaySeconds = 1;
                    isTheDriverSwiped = true;
                    myDriverNo = MyCardNo;
                    IMain.SetFieldText("司机卡号", MyCardNo);
                    LogHelper.Customize(string.Format("司机刷卡跳过,返回状态:{0}", res?.data?.status));
                }
                else
                {
                    isTheDriverSwiped = false;
                    MyCardNo = string.Empty;
                    myDriverNo = string.Empty;
                }
            }
            else
            {
                string resultMsg = res?.data?.msg;
                // A successful reply may still carry a 请重新刷IC卡 message. That message is shown with
                // no LED delay, while other successes clear all three messages.
                if (resultMsg != null && resultMsg.Contains("请重新刷IC卡"))
                {
                    Weighing.LogHelper.Trace("司机刷卡成功,返回重新刷IC卡提示");
                    string voiceContent = DigitalConversion(photoPath);
                    string voiceMessage = resultMsg.Replace(photoPath, voiceContent);

                    response.LEDMessage = resultMsg ?? string.Empty;
                    response.VoiceMessage = voiceMessage ?? string.Empty;
                    response.NotifyMessage = resultMsg ?? string.Empty;
                    response.LedDelaySeconds = 0;
                }
                else
                {
                    response.LEDMessage = string.Empty;
                    response.VoiceMessage = string.Empty;
                    response.NotifyMessage = string.Empty;
                }
                isTheDriverSwiped = true;
                myDriverNo = MyCardNo;
                IMain.SetFieldText("司机卡号", MyCardNo);
            }
            return response;
        }

        /// <summary>
        /// 称重前判断操作
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public override CustomizeResponse BeforeWeighing(WeighEventArgs e)
        {
            // Decides, on each call, whether weighing may go on. After the
            // CheckCarInfo1_IsAlaremArea check and the pass-through cases, it throttles prompts
            // and waits for a card in MyCardNo. At most once every 5 seconds, it then sends that
            // card to the security or driver swipe, depending on checkSecurityCard. The final gate
            // sets Cancel from the swipe flags alone, replacing any Cancel set in the
            // card-processing block.
            Weighing.LogHelper.Trace(string.Format("|{0}|{1}|{2}|{3}|{4}|", scRes?.data?.data?.checkSecurityCard, isTheDriverSwiped, myDriverNo, MyCardNo, myCardNo));
            var response = new CustomizeResponse();

            // Cancels and shows a red LED when CheckCarInfo1_IsAlaremArea is set, and clears that
            // flag so the warning is shown once.
            PreprocessingMethod(ref response);

            if (response.Cancel)
            {
                Weighing.LogHelper.Trace("称重失败红灯关闭");
                return response;
            }

            int step = (int)IMain.Step;

            if (step == -1 || step == 3 || step == 4)//识别，合格，关栏 返回不处理
            {
                Weighing.LogHelper.Trace(string.Format("{0}在当前车牌处理步骤{1},不做处理", photoPath, step));
                response.Cancel = false;
                return response;
            }
            // Only true while GetStableWeight is inside ManualSaving.
            if (isCardChanged)//接口保存时重新调用本方法，不做处理
            {
                Weighing.LogHelper.Trace(photoPath + "修改时，不做操作");
                response.Cancel = false;
                return response;
            }
            // Security mode. Until a security card has been accepted, it prompts for one and calls
            // TriggerIdCardReading(false); once a card is accepted, it calls
            // TriggerIdCardReading(true). A 200 ms sleep follows either call.
            if (scRes?.data?.data?.checkSecurityCard == "Y")
            {
                if (string.IsNullOrWhiteSpace(myCardNo))
                {
                    Weighing.LogHelper.Trace("LED表示1秒一次或10秒一次");
                    double tipTime = 40;
                    double.TryParse(ApiTipTime.Trim(), out tipTime);
                    // With ApiTipTime 10, a prompt given at time t is repeated by the first call
                    // after t+10 s. Calls in between add no prompt text to the response.
                    if (checkPhotoChangeDateTime.AddSeconds(tipTime) < DateTime.Now)
                    {
                        checkPhotoChangeDateTime = DateTime.Now;
                        string ledText = photoPath + "请刷安检卡";
                        response.LEDMessage = string.Empty;
                        response.VoiceMessage = "请刷安检卡";
                        response.NotifyMessage = "请刷安检卡";
                        IMain.LedDisplayLines2(ledText.Split(new[] { " " }, StringSplitOptions.None), LEDColor.Green, LedShowColorType.绿黄模式);
                    }
                    Weighing.LogHelper.Trace("当前有过磅有刷需要刷安检卡");
                    IMain.TriggerIdCardReading(false);//触发IC卡读卡
                    System.Threading.Thread.Sleep(200);
                }
                else
                {
                    Weighing.LogHelper.Trace("当前有过磅有刷卡，不需要再刷卡了");
                    IMain.TriggerIdCardReading(true);//不触发IC卡读卡
                    System.Threading.Thread.Sleep(200);
                }
            }
            else if (isTheDriverSwiped == false)
            {
                Weighing.LogHelper.Trace("LED表示20秒一次");
                double tipTime = 20;
                double.TryParse(ApiTipTime.Trim(), out tipTime);
                if (checkPhotoChangeDateTime.AddSeconds(tipTime) < DateTime.Now)
                {
                    checkPhotoChangeDateTime = DateTime.Now;
                    string ledText = photoPath + "抓拍完成";
                    response.LEDMessage = string.Empty;
                    response.VoiceMessage = "请刷IC卡";
                    response.NotifyMessage = "请刷IC卡";
                    IMain.LedDisplayLines2(ledText.Split(new[] { " " }, StringSplitOptions.None), LEDColor.Green, LedShowColorType.绿黄模式);
                }
                Weighing.LogHelper.Trace("不需要安检刷卡或已刷卡");
                IMain.TriggerIdCardReading(true);//不触发IC卡读卡
                System.Threading.Thread.Sleep(200);
            }
            // Nothing more can happen until ProcessAfterNewCard has stored a card, so the call
            // cancels here without reaching the final gate.
            if (string.IsNullOrWhiteSpace(MyCardNo))
            {
                Weighing.LogHelper.Trace(photoPath + "未刷卡，状态返回");
                response.Cancel = true;
                return response;
            }

            // Debounce. If a read was handled at time t, calls before t+5 s skip this block and go
            // straight to the final gate, which decides from the flags already set.
            if (lastSwipeDateTime.AddSeconds(5) < DateTime.Now)
            {
                Weighing.LogHelper.Trace(photoPath + "已刷卡,开始处理刷卡信息");
                lastSwipeDateTime = DateTime.Now;

                if (scRes?.data?.data?.checkSecurityCard == "Y")
                {
                    Weighing.LogHelper.Trace(photoPath + "需要安检口刷卡");
                    // MyCardNo set with myCardNo still empty means this is the first card of the
                    // sequence, so it is sent as the security card.
                    if (!string.IsNullOrWhiteSpace(MyCardNo) && string.IsNullOrWhiteSpace(myCardNo))//刷了安检卡
                    {
                        Weighing.LogHelper.Trace("如果读取到安检卡号,进入安检刷卡逻辑");
                        response = Invoke_SecuritySwipe();
                        if (isTheCardNumberBrushFinished)
                        {
                            Weighing.LogHelper.Trace(photoPath + "安检口已读到卡号 状态为红灯");
                            string ledText = photoPath + "安检口已读到卡号";
                            response.LEDMessage = string.Empty;
                            response.VoiceMessage = "请刷IC卡";
                            response.NotifyMessage = "请刷IC卡";
                            IMain.LedDisplayLines2(ledText.Split(new[] { " " }, StringSplitOptions.None), LEDColor.Green, LedShowColorType.绿黄模式);
                        }
                        else
                        {
                            // On a rejected security card, the LED turns red, Itrafficlightopen1
                            // is set, and both card numbers are cleared, so the next read is again
                            // taken as a security card.
                            response.Cancel = true;

                            string ledMessage = response.LEDMessage;
                            if (string.IsNullOrEmpty(ledMessage))
                            {
                                ledMessage = "安检口刷卡失败";
                            }

                            string voiceContent = DigitalConversion(photoPath);
                            string voiceMessage = ledMessage.Replace(photoPath, voiceContent);

                            string result = ledMessage ?? string.Empty;
                            response.LEDMessage = string.Empty;
                            response.VoiceMessage = voiceMessage ?? string.Empty;
                            response.NotifyMessage = ledMessage ?? string.Empty;
                            IMain.LedDisplayLines2(result.Split(new[] { " " }, StringSplitOptions.None), LEDColor.Red, LedShowColorType.绿黄模式);
                            IMain.Itrafficlightopen1 = true;
                            myCardNo = string.Empty;
                            MyCardNo = string.Empty;
                        }

                    }
                    else if (!string.IsNullOrWhiteSpace(MyCardNo) && myCardNo != MyCardNo)
                    {
                        if (string.IsNullOrEmpty(myDriverNo))
                        {
                            Weighing.LogHelper.Trace("安检口已刷卡,进入司机刷卡逻辑");
                            response = Invoke_DriverSwipe();
                        }
                        else
                        {
                            isTheDriverSwiped = true;
                            Weighing.LogHelper.Trace("驾驶员刷卡");
                        }
                        // Rejected driver card. MyCardNo is cleared while myCardNo keeps the
                        // security card, so the next different card read retries the driver swipe.
                        if (!isTheDriverSwiped)
                        {
                            response.Cancel = true;
                            string ledMessage = response.LEDMessage;
                            if (string.IsNullOrEmpty(ledMessage))
                            {
                                ledMessage = "请重新刷司机ID卡";
                            }
                            string voiceContent = DigitalConversion(photoPath);
                            string voiceMessage = ledMessage.Replace(photoPath, voiceContent);

                            string result = ledMessage ?? string.Empty;

                            if (ledMessage.Contains("请重新刷IC卡"))
                            {
                                response.LEDMessage = result;
                            }
                            response.VoiceMessage = voiceMessage ?? string.Empty;
                            response.NotifyMessage = ledMessage ?? string.Empty;
                            IMain.LedDisplayLines2(result.Split(new[] { " " }, StringSplitOptions.None), LEDColor.Red, LedShowColorType.绿黄模式);
                            IMain.Itrafficlightopen1 = true;
                            MyCardNo = string.Empty;
                            IMain.SetFieldText("安检卡Id", ledMessage);
                        }
                    }
                    else if (isTheDriverSwiped == false)
                    {
                        double tipTime = 20;
                        double.TryParse(ApiTipTime.Trim(), out tipTime);
                        if (checkPhotoChangeDateTime.AddSeconds(tipTime) < DateTime.Now)
                        {
                            checkPhotoChangeDateTime = DateTime.Now;
                            string ledText = photoPath + "安检口已读到卡号";
                            response.LEDMessage = string.Empty;
                            response.VoiceMessage = "请刷IC卡";
                            response.NotifyMessage = "请刷IC卡";
                            IMain.LedDisplayLines2(ledText.Split(new[] { " " }, StringSplitOptions.None), LEDColor.Green, LedShowColorType.绿黄模式);
                        }
                    }
                    // After a driver swipe, MyCardNo holds the driver card, so this also moves
                    // myCardNo onto it. Later reads of that same card then fall into the prompt
                    // branch, which does nothing once the driver is swiped.
                    if (isTheCardNumberBrushFinished && !string.IsNullOrWhiteSpace(MyCardNo))
                    {
                        myCardNo = MyCardNo;
                    }
                }
                else
                {//不需要安检刷卡
                    // Without the security step, the first card read goes straight to the driver
                    // swipe.
                    if (string.IsNullOrEmpty(myDriverNo))
                    {
                        Weighing.LogHelper.Trace("进入普通刷卡方法");
                        response = Invoke_DriverSwipe();
                    }
                    else
                    {
                        isTheDriverSwiped = true;
                        Weighing.LogHelper.Trace("驾驶员刷卡");
                    }

                    if (isTheDriverSwiped)
                    {
                        // An accepted swipe that carries a message shows it on the LED in green
                        // and clears the response LED text, so the text is not also sent through
                        // the response.
                        if (!string.IsNullOrEmpty(response.LEDMessage))
                        {
                            string ledMessage = response.LEDMessage;
                            response.LEDMessage = string.Empty;
                            IMain.LedDisplayLines2(ledMessage.Split(new[] { " " }, StringSplitOptions.None), LEDColor.Green, LedShowColorType.绿黄模式);
                        }
                    }
                    else
                    {
                        response.Cancel = true;

                        string ledMessage = response.LEDMessage;
                        Weighing.LogHelper.Trace("安检口刷卡前LEDMessage" + response.LEDMessage);
                        if (string.IsNullOrEmpty(ledMessage))
                        {
                            ledMessage = "请重新刷司机ID卡";
                        }

                        string voiceContent = DigitalConversion(photoPath);
                        string voiceMessage = ledMessage.Replace(photoPath, voiceContent);

                        string result = ledMessage ?? string.Empty;

                        if (ledMessage.Contains("请重新刷IC卡"))
                        {
                            response.LEDMessage = result;
                        }
                        response.VoiceMessage = voiceMessage ?? string.Empty;
                        response.NotifyMessage = ledMessage ?? string.Empty;
                        LEDTipMessage = "司机刷卡未通过";

                        // A message containing IC卡未读取 is shown in red; every other rejection is
                        // shown in green.
                        bool isOne = result.Contains("IC卡未读取");
                        IMain.LedDisplayLines2(result.Split(new[] { " " }, StringSplitOptions.None), isOne ? LEDColor.Red : LEDColor.Green, LedShowColorType.绿黄模式);
                        // Set here and cleared by Reset.
                        isDriverSwipeFailed = true;
                        MyCardNo = string.Empty;
                        IMain.SetFieldText("安检卡Id", ledMessage);
                    }
                }
            }

            // Final gate. Security mode needs both swipes; otherwise only the driver swipe is
            // needed. This replaces any Cancel set above. After a failed swipe, the matching flag
            // is false, so the outcome is still a cancel.
            if (scRes?.data?.data?.checkSecurityCard == "Y")
            {
                Weighing.LogHelper.Trace(photoPath + "需要安检口刷卡,判断是否放行");
                if (isTheCardNumberBrushFinished && isTheDriverSwiped)
                {
                    response.Cancel = false;
                }
                else
                {
                    response.Cancel = true;
                }
            }
            else
            {
                Weighing.LogHelper.Trace(photoPath + "不需要安检口刷卡,判断是否放行");
                if (isTheDriverSwiped)
                {
                    response.Cancel = false;
                }
                else
                {
                    response.Cancel = true;
                }
            }

            return response;

        }

        /// <summary>
        /// 未取到重量时保持红灯
        /// </summary>
        /// <param name="carNumber"></param>
        /// <returns></returns>
        public CustomizeResponse ExcludeRedSignal(string carNumber)
        {
            // The result depends only on isRedsignal, which stays true while the last
            // GetStableWeight call found no usable weight.
            return new CustomizeResponse() { Cancel = isRedsignal };
        }

        /// <summary>
        /// 首次称重，车牌识别合格  赋值信息，反回LED表达提示字符串
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public override CustomizePlateResponse BeforeTheProcess(PlateInfo info)
        {
            // Runs when a plate is recognized and starts a new swipe sequence. It cancels unless
            // weighbridge setting 1 exists and the stable weight, when there is one, stays at or
            // below a parsable Morethan value. It then handles CheckCarInfo1_IsAlaremArea and
            // queries the service with ScanCardNo. Every path except the accepted plate,
            // exceptions included, ends with Cancel true.
            var response = new CustomizePlateResponse();

            try
            {
                // Each recognized plate wipes the card numbers and the driver flag, so swipes made
                // for a previous vehicle are not reused. isTheCardNumberBrushFinished is not
                // touched here.
                ClearSwipeState();
                isCardChanged = false;

                bool canWeigh = true;
                float? weight = IMain.GetStableWeight(0);
                var setting = WeighbridgeSettingBLL.Instance.Get(x => x.WeighbridgeNum == 1);
                if (setting == null)
                {
                    canWeigh = false;
                }
                // Example: Morethan "500" with a stable weight of 800 cancels. With no stable
                // weight, the limit is not checked. An unparsable Morethan cancels when a weight
                // is present.
                double moreThan = 0;
                bool isParsed = double.TryParse(setting?.Morethan, out moreThan);
                if (setting != null && weight.HasValue)
                {
                    if (!isParsed)
                    {
                        canWeigh = false;
                    }
                    if (isParsed && weight > moreThan)
                    {
                        canWeigh = false;
                    }
                }
                if (!canWeigh)
                {
                    Weighing.LogHelper.Trace("地磅设置不存在或当前重量超出设置值,不处理");
                    response.LEDMessage = string.Empty;
                    response.Cancel = true;
                    return response;
                }

                if (info == null)
                {
                    Weighing.LogHelper.Trace("用户或者地磅识别不到车牌，返回了空对象");
                    response.Cancel = true;
                    return response;
                }
                else if (IMain.CheckCarInfo1_IsAlaremArea)
                {
                    if (weight > moreThan || !String.IsNullOrEmpty(info.Plate))
                    {
                        Weighing.LogHelper.Trace("进入安检口");

                        string resultMsg = "超载功能已开，请返回地磅重新扫码";

                        response.VoiceMessage = "超载功能已开，请返回地磅重新扫码";
                        response.Cancel = true;

                        IMain.LedDisplayLines2(resultMsg.Split(new[] { " " }, StringSplitOptions.None), LEDColor.Red, LedShowColorType.绿黄模式);
                        IMain.CheckCarInfo1_IsAlaremArea = false;
                        return response;
                    }
                }

                if (info.Plate == null)
                {
                    Weighing.LogHelper.Trace("车牌号为空,不处理");
                    response.Cancel = true;
                    return response;
                }

                #region 开始拍照
                // The reply is kept in the static scRes because BeforeWeighing and
                // FirstWeighingResult read its flags and form values later. photoPath is set from
                // the plate only after the call, which reads info.Plate directly.
                scRes = ScanCardNo(info);
                photoPath = info?.Plate;

                // The reply is evaluated only while the step is below 1. At step 1 or above, the
                // block is skipped and the method falls through to Cancel true.
                if ((int)IMain.Step < 1)
                {
                    string resultMsg = string.Empty;
                    // checkWeigh N is tested before the null check. With a null scRes, the ?.
                    // chain yields null, so a missing reply moves on to the next branch instead.
                    if (scRes?.data?.data?.checkWeigh == "N")
                    {
                        resultMsg = scRes?.data?.msg;
                        if (string.IsNullOrEmpty(resultMsg))
                        {
                            resultMsg = "无需过磅";
                        }
                        Weighing.LogHelper.Trace(photoPath + "抓拍未通过" + resultMsg);
                        string voiceContent = DigitalConversion(photoPath);
                        string voiceMessage = resultMsg.Replace(photoPath, voiceContent);
                        response.Cancel = true;
                        string result = resultMsg ?? string.Empty;
                        response.LEDMessage = string.Empty;
                        response.VoiceMessage = voiceMessage ?? string.Empty;
                        response.NotifyMessage = resultMsg ?? string.Empty;
                        // The refusal stays on the LED for 10 seconds.
                        response.LedDelaySeconds = 10;
                        IMain.LedDisplayLines2(result.Split(new[] { " " }, StringSplitOptions.None), LEDColor.Red, LedShowColorType.绿黄模式);
                        return response;
                    }

                    if (scRes == null)
                    {
                        Weighing.LogHelper.Trace(photoPath + "抓拍未通过.");
                        response.Cancel = true;

                        string ledText = photoPath + "抓拍未通过";
                        response.LEDMessage = string.Empty;
                        response.VoiceMessage = "抓拍未通过";
                        response.NotifyMessage = photoPath + "抓拍未通过.";
                        response.LedDelaySeconds = 10;
                        IMain.LedDisplayLines2(ledText.Split(new[] { " " }, StringSplitOptions.None), LEDColor.Red, LedShowColorType.绿黄模式);
                    }
                    else if (scRes.data?.status != 0)
                    {
                        Weighing.LogHelper.Trace(photoPath + "抓拍未通过,返回失败状态");
                        resultMsg = scRes?.data?.msg;
                        if (string.IsNullOrEmpty(resultMsg))
                        {
                            resultMsg = "抓拍未通过";
                        }

                        string voiceContent = DigitalConversion(photoPath);
                        string voiceMessage = resultMsg.Replace(photoPath, voiceContent);

                        response.Cancel = true;

                        string result = resultMsg ?? string.Empty;
                        response.VoiceMessage = voiceMessage ?? string.Empty;
                        response.NotifyMessage = resultMsg ?? string.Empty;
                        response.LedDelaySeconds = 2;
                        IMain.LedDisplayLines2(result.Split(new[] { " " }, StringSplitOptions.None), LEDColor.Red, LedShowColorType.绿黄模式);
                    }
                    else
                    {
                        Weighing.LogHelper.Trace(photoPath + "抓拍通过");
                        response.Cancel = false;

                        string ledText = photoPath + "抓拍通过,请刷卡";
                        response.LEDMessage = string.Empty;
                        response.VoiceMessage = DigitalConversion(photoPath) + "请刷IC卡";
                        response.NotifyMessage = photoPath + "抓拍通过";
                        IMain.LedDisplayLines2(ledText.Split(new[] { " " }, StringSplitOptions.None), LEDColor.Green, LedShowColorType.绿黄模式);
                        // A passing plate sets Itrafficlightopen1 to false, clears the no-weight
                        // flag and copies the lookup data onto the form. It then returns Cancel
                        // false, the only path out of this method that does not cancel.
                        IMain.Itrafficlightopen1 = false;
                        isRedsignal = false;
                        FirstWeighingResult();
                        return response;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                Weighing.LogHelper.CustomizeError("称重前处理异常：" + ex.Message);
            }
            response.Cancel = true;
            return response;
        }

        /// <summary>
        /// 首次称重完成，赋值表单字段
        /// </summary>
        private void FirstWeighingResult()
        {
            // Copies the plate and the lookup reply's fields onto the form by field name. With a
            // null scRes, each lookup value is passed as null.
            IMain.SetFieldText("车牌号", photoPath); //赋值车牌号

            IMain.SetFieldText("预约单号", scRes?.data?.data?.reserveNumber);
            IMain.SetFieldText("申请单号", scRes?.data?.data?.applyNumber);
            IMain.SetFieldText("预约类型", scRes?.data?.data?.reserveType);
            IMain.SetFieldText("是否称重", scRes?.data?.data?.checkWeigh);
            IMain.SetFieldText("物料类别", scRes?.data?.data?.itemType);

            IMain.SetFieldText("是否抓拍", scRes?.data?.data?.checkPhoto);
            IMain.SetFieldText("是否刷安检卡", scRes?.data?.data?.checkSecurityCard);
            IMain.SetFieldText("轴数", scRes?.data?.data?.carAxle);
            IMain.SetFieldText("车辆核载", scRes?.data?.data?.loadLimit);
            IMain.SetFieldText("备注", scRes?.data?.data?.memo);

            IMain.SetFieldText("属性1", scRes?.data?.data?.attribute1);
            IMain.SetFieldText("属性2", scRes?.data?.data?.attribute2);
            IMain.SetFieldText("属性3", scRes?.data?.data?.attribute3);
            IMain.SetFieldText("属性4", scRes?.data?.data?.attribute4);
            IMain.SetFieldText("属性5", scRes?.data?.data?.attribute5);

            LogHelper.Customize("返回结果---" + scRes?.SerializeObject());
        }


        /// <summary>
        /// 处理合格前的状态
        /// </summary>
        /// <param name="cir"></param>
        private void PreprocessingMethod(ref CustomizeResponse cir)
        {
            // Leaves cir untouched unless CheckCarInfo1_IsAlaremArea is set. In that case it
            // cancels, shows the warning in red and clears the flag.
            if (IMain.CheckCarInfo1_IsAlaremArea)
            {
                cir.LEDMessage = "超载功能已开，请返回地磅重新扫码";
                cir.VoiceMessage = "超载功能已开，请返回地磅重新扫码";
                cir.Cancel = true;
                IMain.LedDisplayLines2(cir.LEDMessage.Split(new[] { " " }, StringSplitOptions.None), LEDColor.Red, LedShowColorType.绿黄模式);
                IMain.CheckCarInfo1_IsAlaremArea = false;
            }
        }

        /// <summary>
        /// 清空刷卡状态
        /// </summary>
        private void ClearSwipeState()
        {
            // Called at the start of BeforeTheProcess. Unlike ProcessAfterSaving, it leaves
            // isTheCardNumberBrushFinished unchanged.
            isTheDriverSwiped = false;
            myDriverNo = string.Empty;
            MyCardNo = string.Empty;
            myCardNo = string.Empty;
            Weighing.LogHelper.Trace("清空刷卡状态");
        }
        #endregion


        /// <summary>
        /// 获取当前称重重量信息，通过接口返回给外部
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        [TextApi("stableWeight", "")]
        public GetWeight_Response GetStableWeight(string json)
        {
            // Raised for the whole call and lowered in the finally block, so it is reset on every
            // return path, including the early returns and exceptions.
            IMain.IsSkipBrasaLorBigScaleSavingCheck = true;

            LogHelper.Trace(photoPath + "GetStableWeight接口调用");


            // The response starts as a failure; only the path that finds a weight switches status
            // to success.
            var response = new GetWeight_Response()
            {
                weighTime = DateTime.Now,
                status = "fail",
                msg = "未知错误"
            };

            try
            {
                if (string.IsNullOrWhiteSpace(json))
                {
                    LogHelper.Trace(photoPath + "GetStableWeight请求参数为空");
                    response.msg = "请求参数为空";
                    return response;
                }

                var req = json.DeserializeObject<GetWeight_Request>();
                if (req == null)
                {
                    Weighing.LogHelper.Trace(photoPath + "GetStableWeight反序列化请求参数失败");
                    response.msg = "请求参数格式不正确";
                    return response;
                }

                response.weighbridgeNumber = req.weighbridgeNumber;

                string reqno = req.orderSerial;

                bool hasWeight = false;
                float? weight = null;

                // Counted before the read. With a plate already on the form, the sampled fallback
                // can first run on the 11th call since the last success.
                getWeighingTimes++;
                weight = IMain.GetStableWeight(0);
                if (weight.HasValue)
                {
                    hasWeight = true;
                    Weighing.LogHelper.Trace(string.Format("GetStableWeight接口 发现可用重量{0}", weight.HasValue));
                }
                else if (isRedsignal)
                {
                    if (string.IsNullOrEmpty(IMain.GetFieldText("车牌号")) || getWeighingTimes > 10)
                    {
                        // Takes up to 5 live readings 200 ms apart and accepts them only if every
                        // one stays within 20 of the first. Example: 15000, 15010, 14990, 15015
                        // and 15005 all lie in 14980 to 15020, so they pass and the last sample,
                        // 15005, is returned. A reading of 15030 would stop the loop with fewer
                        // than 5 entries, and the fallback fails.
                        int times = 5;

                        Dictionary<int, float> weightInts = new Dictionary<int, float>();
                        for (int i = 0; i < times; i++)
                        {
                            weight = IMain.GetCurrentWeight(0);
                            if (!weight.HasValue)
                            {
                                Weighing.LogHelper.Trace(photoPath + "GetStableWeight接口 非称重中状态,当前有重量丢失,不读取重量");
                                break;
                            }

                            if (weightInts.Count > 0)
                            {
                                if (weight.Value >= weightInts[0] - 20f && weight.Value <= weightInts[0] + 20f)
                                {
                                    Weighing.LogHelper.Trace(string.Format("{0}GetStableWeight接口 非称重中状态,读取稳定重量合格,合格重量:{1},偏差范围：{2},设置值：{3}", photoPath, weight.Value, 20, weightInts[0]));
                                }
                                else
                                {
                                    Weighing.LogHelper.Trace(string.Format("{0}GetStableWeight接口 非称重中状态,读取稳定重量不合格,合格重量:{1},偏差范围：{2},设置值：{3}", photoPath, weight.Value, 20, weightInts[0]));
                                    break;
                                }
                            }
                            // Keyed by the loop index, so entry 0 is the first reading, which the
                            // others are compared with. A break leaves Count below 5.
                            weightInts[i] = weight.Value;

                            System.Threading.Thread.Sleep(200);
                        }

                        if (weightInts.Count >= times)
                        {
                            hasWeight = true;
                            Weighing.LogHelper.Trace("GetStableWeight接口 非称重中状态,当前称重因调用接口有稳定重量" + weightInts.ToJson());
                        }
                    }
                }
                if (hasWeight == false)
                {
                    Weighing.LogHelper.Trace(photoPath + "GetStableWeight接口,未发现可使用重量");
                    response.msg = "当前未发现使用重量";
                    // A failure arms the fallback for the next call and makes ExcludeRedSignal
                    // report Cancel true.
                    isRedsignal = true;
                }
                else
                {
                    Weighing.LogHelper.Trace(photoPath + "GetStableWeight接口,发现重量,开始写入");

                    // The plate is read back from the form, where FirstWeighingResult wrote it.
                    var rep = IMain.GetFieldText("车牌号");
                    response.plateNumber = rep;
                    if (!string.IsNullOrWhiteSpace(reqno))
                    {
                        Weighing.LogHelper.Trace(photoPath + "GetStableWeight接口,发现重量,开始写入");
                        IMain.SetFieldText("订单号", reqno);
                    }
                    // A formatted DateTime is never blank, so this field is written on every
                    // success.
                    string rtime = req.requestTime.ToString("yyyy-MM-dd HH:mm:ss");
                    if (!string.IsNullOrWhiteSpace(rtime))
                    {
                        Weighing.LogHelper.Trace(photoPath + "GetStableWeight接口,发现重量,设置请求时间");
                        IMain.SetFieldText("当前时间", rtime);
                    }
                    Weighing.LogHelper.Trace(photoPath + "GetStableWeight接口,发现重量,打开保存方法");

                    // Held true during ManualSaving so that BeforeWeighing lets the save through
                    // without re-running the swipe checks, then cleared again afterwards.
                    isCardChanged = true;
                    IMain.ManualSaving();

                    response.status = "success";
                    response.msg = "获取成功";
                    // Holds the stable reading, or the last sampled reading when the fallback
                    // succeeded.
                    response.weight = weight.Value;
                    isCardChanged = false;
                    // Resetting the counter means the next failure starts a fresh count toward the
                    // threshold of 10.
                    getWeighingTimes = 0;
                }
            }
            catch (Exception ex)
            {
                // An exception keeps status fail and returns its message.
                response.msg = ex.Message;
            }
            finally
            {
                IMain.IsSkipBrasaLorBigScaleSavingCheck = false;
            }
            return response;
        }

        /// <summary>
        /// Performs the same operation as stableWeight, but returns the serialized response passed
        /// through JsonpCallBack as text.
        /// </summary>
        [TextApi("stableWeight2", "")]
        public string GetStableWeight2(string json)
        {
            return GetStableWeight(json).SerializeObject().JsonpCallBack();
        }

        #region 内部类


        /// <summary>
        /// 扫描LED屏幕二维码请求
        /// </summary>
        public class ScanCardNo_Request
        {
            /// <summary>
            /// 车牌号
            /// </summary>
            public string plateNumber { get; set; }
            /// <summary>
            /// 磅站编号
            /// </summary>
            public string weighbridgeNumber { get; set; }
            /// <summary>
            /// 称重时间（毫秒）
            /// </summary>
            public long? weighTime { get; set; }
        }

        /// <summary>
        /// 安检口刷卡请求
        /// </summary>
        public class SecuritySwipe_Request
        {
            /// <summary>
            /// 车牌号
            /// </summary>
            public string plateNumber { get; set; }
            /// <summary>
            /// 安检卡
            /// </summary>
            public string securityCard { get; set; }
            /// <summary>
            /// 磅站编号
            /// </summary>
            public string weighbridgeNumber { get; set; }
            /// <summary>
            /// 刷卡时间（毫秒级时间戳）
            /// </summary>
            public long? swipeTime { get; set; }
        }

        /// <summary>
        /// Body posted to /sin/scan/driverSwipe by DriverSwipe; weight carries the stable scale
        /// reading taken at swipe time.
        /// </summary>
        public class DriverSwipe_Request
        {
            /// <summary>
            /// 车牌号
            /// </summary>
            public string plateNumber { get; set; }
            /// <summary>
            /// 司机身份证
            /// </summary>
            public string idCardNumber { get; set; }
            /// <summary>
            /// 磅站编号
            /// </summary>
            public string weighbridgeNumber { get; set; }
            /// <summary>
            /// 当前皮重
            /// </summary>
            public double? weight { get; set; }
            /// <summary>
            /// 刷卡时间（毫秒级时间戳）
            /// </summary>
            public long? swipeTime { get; set; }
        }

        /// <summary>
        /// 接口返回
        /// </summary>
        public class Response
        {
            public string success { get; set; }
            public string msg { get; set; }
            public string authorityMap { get; set; }
            public string webIpAddress { get; set; }
            public string providerSpans { get; set; }
            public string traceId { get; set; }
            /// <summary>
            /// The decisions in this class read this object and the values nested under it.
            /// </summary>
            public Data1 data { get; set; }
            public string callTimes { get; set; }
        }

        /// <summary>
        /// data对象
        /// </summary>
        public class Data1
        {
            /// <summary>
            /// Starts at -1, so unless deserialization sets it, the status != 0 checks treat the
            /// reply as failed.
            /// </summary>
            public int? status { get; set; } = -1;
            public string msg { get; set; }
            /// <summary>
            /// Holds the plate lookup result from getInfo. BeforeWeighing reads checkSecurityCard
            /// from it, and BeforeTheProcess reads checkWeigh.
            /// </summary>
            public Data2 data { get; set; }
            /// <summary>
            /// Y lets a driver swipe pass even with a non-zero status, and makes DriverSwipe skip
            /// the snapshot.
            /// </summary>
            public string openFlag { get; set; }
        }

        /// <summary>
        /// data对象
        /// </summary>
        public class Data2
        {
            public string plateNumber { get; set; }
            public string reserveNumber { get; set; }
            public string applyNumber { get; set; }
            public string reserveType { get; set; }
            /// <summary>
            /// N makes BeforeTheProcess refuse the plate with the service's message.
            /// </summary>
            public string checkWeigh { get; set; }
            public string itemType { get; set; }
            public string checkPhoto { get; set; }
            /// <summary>
            /// Y requires a security card before the driver card in BeforeWeighing. Any other
            /// value, or null, skips the security step.
            /// </summary>
            public string checkSecurityCard { get; set; }
            public int? carAxle { get; set; }
            public decimal? loadLimit { get; set; }
            public string memo { get; set; }
            public string attribute1 { get; set; }
            public string attribute2 { get; set; }
            public string attribute3 { get; set; }
            public string attribute4 { get; set; }
            public string attribute5 { get; set; }
        }


        /// <summary>
        /// 手动称重调用接口 请求
        /// </summary>
        public class GetWeight_Request
        {
            /// <summary>
            /// 磅站编号
            /// </summary>
            public string weighbridgeNumber { get; set; }
            /// <summary>
            /// 请求时间
            /// </summary>
            public System.DateTime requestTime { get; set; }
            /// <summary>
            /// 生成磅单前传入订单号，生成磅单后传入磅单号
            /// </summary>
            public string orderSerial { get; set; }
        }

        /// <summary>
        /// 手动称重调用接口
        /// </summary>
        public class GetWeight_Response
        {
            /// <summary>
            /// Filled by GetStableWeight: the plate comes from the form, the weight from the
            /// accepted reading, and the weighbridge number is echoed from the request.
            /// </summary>
            public string plateNumber { get; set; }
            public double weight { get; set; }
            public string weighbridgeNumber { get; set; }
            /// <summary>
            /// Set to the local DateTime.Now when the response object is created, not taken from
            /// the request's requestTime.
            /// </summary>
            public System.DateTime weighTime { get; set; }
            public string status { get; set; }
            public string msg { get; set; }
        }



        #endregion
    }
}
