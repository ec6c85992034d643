/*
 * Defines the customer-specific customizer: its option-backed settings, the services it uses, the
 * buttons it adds to the main screen, its reset, and how it checks a plate before a weighing is
 * created. The private constructor, reached through the singleton Instance, wires the multi-weigh
 * button. When the order API option is on, it also registers MesApiService and hands it the
 * current options. The OrderLifespan and QueryCompletedOnly setters pass their values to
 * MesApiService as well, so later changes reach it. InitUI sets up the custom fields and their
 * captions.
 */
using System;
using System.Collections.Generic;
using Weighing;
using System.Linq;
using Weighing.Comm;
using System.Windows.Forms;
using Weighing.BLL;
using Customize.dalrira;

namespace Customize.BraneRen
{
    /// <summary>
    /// 新能源自定义控件
    /// </summary>
    [CustomizeKey("576E7EB7-ED8C-40B5-8906-FC87DDAB4247", "示例客户")]
    public partial class XinNengYuan : CustomizerBase
    {
        #region Fields

        /// <summary>
        /// 过磅业务类
        /// </summary>
        private readonly weight_informationBLL _weighService = weight_informationBLL.Instance;

        /// <summary>
        /// 订单业务类
        /// </summary>
        private MesOrderBLL _orderService => MesOrderBLL.Instance;

        /// <summary>
        /// 多次过磅操作按钮
        /// </summary>
        private readonly Button _biMultiWeigh = new Button();

        /// <summary>
        /// SRM多次过磅状态
        /// </summary>
        private MultiWeighState _multiWeighState;

        /// <summary>
        /// 订单有效时长
        /// </summary>
        private int _orderLifespan = 24;

        /// <summary>
        /// 是否只允许手动多次过磅
        /// </summary>
        private bool _manualMultiWeighOnly = true;

        /// <summary>
        /// 还原时是否切换为自动称重
        /// </summary>
        private bool _resetToAutoWeigh = true;

        /// <summary>
        /// 是否只查询已完成订单
        /// </summary>
        private bool _queryCompletedOnly = true;

        /// <summary>
        /// 多语言实例
        /// </summary>
        private MultiLanguage MultiLang => MultiLanguage.Instance;

        /// <summary>
        /// 是否启用订单服务
        /// </summary>
        [Option("DordadorXny_ApiServiceEnabled")]
        public bool ApiServiceEnabled { get; set;}

        #endregion

        #region Properties
        
        /// <summary>
        /// 接收订单数据的API服务地址
        /// </summary>
        public string ApiOrder => "http://172.16.5.37:5080/NPark/Weigh/Notify/Car";

        /// <summary>
        /// 获取已称订单的API服务地址
        /// </summary>
        public string ApiGetWeightList => "http://172.16.5.37:5080/NPark/Weigh/Notify/Weigh/List";

        /// <summary>
        /// XinNengYuan实例
        /// </summary>
        public static XinNengYuan Instance => Singleton<XinNengYuan>.Instance;

        /// <summary>
        /// 订单有效时长
        /// </summary>
        [Option("XnyOrderLifespan")]
        public int OrderLifespan
        {
            get => _orderLifespan;
            set
            {
                _orderLifespan = value;
                // The value is also pushed to MesApiService, so a change after construction
                // reaches the service too.
                MesApiService.OrderLifespan = value;
            }
        }

        /// <summary>
        /// 是否只允许手动多次过磅
        /// </summary>
        [Option("XnyManualMultiWeighOnly")]
        public bool ManualMultiWeighOnly
        {
            get => _manualMultiWeighOnly;
            // Read by BeforeSavingInProcess: when true, 采购行号 and 多过 orders can be saved only from
            // a manual weighing.
            set => _manualMultiWeighOnly = value;
        }

        /// <summary>
        /// 还原时是否切换为自动称重
        /// </summary>
        [Option("XnyResetToAutoWeigh")]
        public bool ResetToAutoWeigh
        {
            get => _resetToAutoWeigh;
            // Read by Reset to decide whether the main screen goes back to automatic weighing.
            set => _resetToAutoWeigh = value;
        }

        /// <summary>
        /// 是否只查询已完成订单
        /// </summary>
        [Option("XnyQueryCompletedOnly")]
        public bool QueryCompletedOnly
        {
            get => _queryCompletedOnly;
            set
            {
                _queryCompletedOnly = value;
                // Forwarded to MesApiService in the same way as OrderLifespan.
                MesApiService.QueryCompletedOnly = value;
            }
        }
        #endregion

        #region Contructor

        private XinNengYuan()
        {
            // The buttons are wired before the order API is registered.
            InitButtons();

            // ApiServiceEnabled is checked only here, when the instance is built.
            if (ApiServiceEnabled)
            {
                ApiHelper.Instance.RegisterApi(MesApiService.Instance);
                // The current option values are pushed so the service starts with them; the
                // setters keep them in step afterwards.
                MesApiService.QueryCompletedOnly = QueryCompletedOnly;
                MesApiService.OrderLifespan = OrderLifespan;
            }
        }


        #endregion



        /// <summary>
        /// 创建自定义窗体
        /// </summary>
        public override Form SettingForm => new FrmXinNengYuanOptions();

        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        public override bool InitUI()
        {
            // Field setup runs on every call to InitUI, and the call always reports success.
            SyncCustomFields();
            return true;
        }

        /// <summary>
        /// 初始化按钮
        /// </summary>
        private void InitButtons()
        {
            try
            {
                _biMultiWeigh.Text = "多次过磅";
                // The handler is attached once here, because MainButtons hands out this same
                // button instance on each read.
                _biMultiWeigh.Click += btnMultiWeighState_Click;
            }
            catch (Exception ex)
            {
                ErrorLog("初始化按钮异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 主界面显示的按钮
        /// </summary>
        public override IEnumerable<Button> MainButtons
        {
            get
            {
                // Each read builds a new order-selection button with its own click handler, while
                // the multi-weigh button is always the same instance.
                var buttons = new List<Button>();
                var biOrderSelection = new Button {Text = "订单选择"};
                biOrderSelection.Click += btnOrderSelect_Click;
                buttons.Add(biOrderSelection);
                buttons.Add(_biMultiWeigh);
                return buttons;
            }
        }
        #region Reset
        /// <summary>
        /// 还原
        /// </summary>
        public override void Reset()
        {
            try
            {
                // The base reset runs first. Then the multi-weigh state and button are cleared, so
                // the next weighing starts without a chosen state.
                base.Reset();
                _multiWeighState = MultiWeighState.Unknown;
                _biMultiWeigh.SetEnabled(false);
                if (ResetToAutoWeigh)
                {
                    IMain.IsAutoWeighing = true;
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and swallowed, so Reset does not throw to its caller.
                LogHelper.Error("逻辑上Reset操作失败：" + ex.Message);
            }
        }
        #endregion

        #region 进出流程处理


        /// <summary>
        /// 当车辆过磅，自动初始化创建过磅单之前
        /// <para>和秤绑定，人工改车牌，会进行查询判断，将之前已经称重的单据提示出来，不让称该车重量</para>
        /// </summary>
        /// <param name="carNumber">车牌</param>
        /// <returns>是否存在</returns>
        public override CustomizeResponse CheckCarPlanHandler(string carNumber)
        {
            var result = new CustomizeResponse();
            try
            {
                // An empty plate returns the default response with no checks.
                if (!string.IsNullOrWhiteSpace(carNumber))
                {
                    // 不存在未称重记录才验证订单
                    if (_weighService.GetUndoneWeighByPlate(carNumber) == null)
                    {
                        // 只根据CarNumber及单据状态查询，而不根据厂家ID,避免厂家ID为空的情况
                        var orders = _orderService.GetValidOrdersByCar(carNumber);
                        // Finding any order cancels, and exactly one order is also copied into the
                        // current fields; with no orders the response stays as it was created.
                        if (orders != null && orders.Count() > 0)
                        {
                            result.Cancel = true;
                            if (orders != null && orders.Count() == 1)
                            {
                                SetCurWeightByOrder(orders.FirstOrDefault());
                            }
                        }
                    }
                    else
                    {
                        // A plate with an unfinished weighing always cancels.
                        result.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the response is returned as built up to that point.
                ErrorLog("查询订单异常：" + ex.Message);
            }

            return result;
        }
        #endregion
    }
}
