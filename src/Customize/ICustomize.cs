using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Windows.Forms;
using ALVIMEX;
using Weighing.Entity;

namespace Customize
{
    //结算中心完成订单支付状态
    public enum ThirdUploadState
    {
        /// <summary>
        /// No third-party upload has been attempted yet.
        /// </summary>
        None,
        Success,
        /// <summary>
        /// The request was sent but no reply came back. This is distinct from Rejected, where the
        /// platform answered and refused.
        /// </summary>
        NoAnswer,
        Rejected,
        /// <summary>
        /// The platform answered but judged the submitted data invalid.
        /// </summary>
        DataInvalid,
        /// <summary>
        /// No local pictures were found for the record, so its pictures are not retried.
        /// </summary>
        NoPictureOnServer,
        /// <summary>
        /// The record is not to be uploaded (IxriLix: a repeated weighing, or one without a
        /// booking); not 0, so the re-upload query never picks it up.
        /// </summary>
        不需要上传
    }

    public enum UploadResponseType
    {
        None,
        Success,
        Failed
    }
    
    /// <summary>
    /// Per-site hook set for the weighing workflow. Several hooks return null to mean "let the main
    /// program carry on with default handling", so an implementation that has nothing to add should
    /// return null, not a failure response.
    /// </summary>
    public interface ICustomize : Weighing.IOptions
    {
        string CustomizerKey { get; }
        /// <summary>
        /// 如果返回null，使用该设置路径作为显示名称
        /// </summary>
        string CustomizerName { get; }
        Weighing.IMain IMain { get; }
        /// <summary>
        /// Shared across threads through ConcurrentDictionary, since the hooks may be called from
        /// device and network callbacks as well as the UI thread.
        /// </summary>
        ConcurrentDictionary<string, object> OrderInfo { get; }
        /// <summary>
        /// 用于UI动态绑定
        /// </summary>
        /// <returns></returns>
        bool InitUI();
        /// <summary>
        /// 如果返回null，使用默认设置窗体
        /// </summary>
        Form SettingForm { get; }

        /// <summary>
        /// Raised for clicks on the extra buttons in MainButtons that this customizer adds to the
        /// main screen.
        /// </summary>
        event EventHandler MainButtonClickHandler;
        IEnumerable<Button> MainButtons { get; }
        IEnumerable<ToolStripMenuItem> GridMenus { get; }
        /// <summary>
        /// Called for both the main page grid and other grids; isMainPage tells them apart so
        /// marking can differ between the two.
        /// </summary>
        void MarkWeightData(DataGridView dgv, bool isMainPage);
        /// <summary>
        /// 重传按钮是否可用，可以动态修改
        /// </summary>
        bool ReuploadEnable { get; set; }

        /// <summary>
        /// Persists this customizer's options. The int result is the caller's success or count
        /// indicator.
        /// </summary>
        int SaveDBOptions();
        /// <summary>
        /// 重新上传数据
        /// </summary>
        void ReUpload();
        /// <summary>
        /// 新的称重开始
        /// </summary>
        void Reset();

        #region IMain 流程执行中的事件回调
        /// <summary>
        /// 称重传感器读数，毛重和皮重自动称重根据此
        /// </summary>
        /// <returns>返回null，主程序继续处理称重tick事件，Food会使用默认处理</returns>
        CustomizeResponse MeterWeightHandler(float weight);
        /// <summary>
        /// 流程步骤改变
        /// </summary>
        void StepChangeHandler(int bridgeId, Weighing.ProcessStep oldStep, Weighing.ProcessStep newStep);
        /// <summary>
        /// 文本框中的文字改变
        /// </summary>
        void FieldTextChangeHandler(string field, string text);
        /// <summary>
        /// 获取二维码
        /// </summary>
        /// <param name="qrCode"></param>
        /// <returns></returns>
        CustomizeResponse OnQRCodeReceived(string qrCode);
        /// <summary>
        /// 作废数据后的处理
        /// </summary>
        void AfterWeighDataObsoleted(string serialNumber);
        /// <summary>
        /// 删除数据后的处理
        /// </summary>
        void AfterWeighDataDeleted(string serialNumber);
        #endregion

        #region IWeighing 称重流程中的事件回调
        /// <summary>
        /// 称重开始前触发
        /// </summary>
        /// <returns></returns>
        CustomizeResponse BeforeWeighing(WeighEventArgs e);
        /// <summary>
        /// 称重完成并保存完成时触发
        /// </summary>
        /// <param name="weight"></param>
        /// <param name="dic"></param>
        void AfterWeighing(double weight, Dictionary<string, string> dic);
        /// <summary>
        /// 待称重自动保存时，重量稳定后
        /// </summary>
        void ProcessAfterWeightStable(double weight, CarInfo carInfo);
        /// <summary>
        /// 保存称重数据前，用于扣噪，超限发货暂停等
        /// </summary>
        /// <returns>如果响应失败，整个增加保存语法理会终止</returns>
        CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args);
        /// <summary>
        /// 保存称重数据成功后，进行放行控制
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns>判断是否开闸</returns>
        bool IsOpenGateAfterSaved(string serialNumber);
        /// <summary>
        /// 保存称重数据成功后的额外处理
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns>如果响应成功，次方法只会RaiseEventWeighDataSaved，否则其他所有过程都跳过，会影响MQTT的上报，不过目前的需求都不会有影响</returns>
        CustomizeSavedResponse ProcessAfterSaving(string serialNumber);

        /// <summary>
        /// 手动点击称重界面确认按钮之前，而不是点击弹出的流程中的确认按钮
        /// </summary>
        /// <returns></returns>
        CustomizeResponse BeforeLeaving(string serialNumber);

        //20210131 称重界面点击“手工修改数据”，修改之前，修改数据之后，1.单据保存事件
        void AfterWeighDataEdited(string serialNumber);
        #endregion

        #region IPlate 车牌识别中的事件回调
        /// <summary>
        /// 每次收到车牌信息时刻被调用，正式开始过磅流程前调用
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        CustomizePlateResponse BeforeTheProcess(Weighing.PlateInfo info);
        /// <summary>
        /// 每次收到车牌信息时刻被调用，正式开始过磅流程后调用
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        CustomizePlateResponse AfterNewPlate(Weighing.PlateInfo info);
        #endregion

        #region 磁卡称重同样使用上面车牌号的扩展方法
        /// <summary>
        /// 磁卡触发时
        /// </summary>
        /// <returns>返回null，主程序继续处理纯流程控制，Food会进行流程控制</returns>
        CustomizePlateResponse ProcessAfterNewCard(string cardId);
        #endregion

        /// <summary>
        /// 匹配买水车辆
        /// </summary>
        /// <returns></returns>
        CustomizeResponse CheckCarPlanHandler(string carNumber);
        /// <summary>
        /// Receives the matched plan row before matching completes, so its fields can be adjusted
        /// first.
        /// </summary>
        void BeforeCarPlanMatch(DataRow dtPlan);

        /// <summary>
        /// Receives every MQTT message with its raw topic and payload. Filtering by topic is the
        /// implementation's job.
        /// </summary>
        void HandleMqttMessage(string topic, string payload);
        /// <summary>
        /// 获取收费金额
        /// </summary>
        /// <returns>如果返回null，则不处理</returns>
        decimal? GetPaymentAmount();
    }

    /// <summary>
    /// Text outputs for one step. Each property targets a different device: LED board, speech,
    /// on-screen notice, or small LED.
    /// </summary>
    public interface ITipMessage
    {
        /// <summary>
        /// 大屏显示的LED @“|”换行
        /// <para>把该属性当作流水线，用于铵矾排队拉运，对于其他环境请直接给该属性赋值</para>
        /// </summary>
        string LEDMessage { get; set; }
        /// <summary>
        /// 语音播报
        /// </summary>
        string VoiceMessage { get; set; }
        /// <summary>
        /// 界面中间的提示
        /// </summary>
        string NotifyMessage { get; set; }
        /// <summary>
        /// 小屏显示的文字
        /// </summary>
        string SmallLedMessage { get; set; }
        /// <summary>
        /// 小屏显示的文字恢复时间
        /// </summary>
        int LedDelaySeconds { get; set; }
    }
}
