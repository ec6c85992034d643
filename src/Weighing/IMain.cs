using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ALVIMEX;
using ALVIMEX.Devices;
using Weighing.Entity;
using Weighing.Entity.Models;

namespace Weighing
{
    /// <summary>
    /// How a platform API call passes its parameters: query string, form fields, JSON body, or
    /// multipart form data.
    /// </summary>
    public enum DordadorApiParamType { Default, Get, PostParam, PostJson, PostFormData }

    /// <summary>
    /// Tokens that a serial-number pattern can be built from. The Description text is what the
    /// settings UI shows.
    /// </summary>
    public enum SerialKeyWord
    {
        /// <summary>
        /// 无
        /// </summary>
        [Description("无")]
        Undefine,
        /// <summary>
        /// 数字
        /// </summary>
        [Description("数字序号")]
        Number,
        /// <summary>
        /// 过磅类型代码
        /// </summary>
        [Description("过磅类型代码")]
        PoundTypeCode,
        /// <summary>
        /// 车道编号
        /// </summary>
        [Description("车道编号")]
        Lane,
        /// <summary>
        /// 标准流水号
        /// </summary>
        [Description("标准流水号")]
        StdSerial,
        /// <summary>
        /// 四位数年份
        /// </summary>
        [Description("4位年份")]
        YYYY,
        /// <summary>
        /// 两位数年份
        /// </summary>
        [Description("2位年份")]
        YY,
        /// <summary>
        /// 两位数月份
        /// </summary>
        [Description("2位月份")]
        MM,
        /// <summary>
        /// 两位数日期
        /// </summary>
        [Description("2位日期")]
        DD
    }

    /// <summary>
    /// Operations the main screen exposes to customizers: devices, LED and voice output, form
    /// fields, and flow control.
    /// </summary>
    public interface IMain
    {
        /// <summary>
        /// 红绿灯开关，兼容旧项目出入口红绿灯
        /// <para>注意，即使该属性赋初值，也要加上状态判断是否符合条件才可以打开，例如已过磅完成并保存，则A入口个B出口不能同时打开不允许上磅</para>
        /// </summary>
        bool Itrafficlightopen1 { get; set; }

        /// <summary>
        /// Colour mode passed through to LedDisplayLines2.
        /// </summary>
        LedShowColorType ILedShowColorType { get; set; }
        void Reset();
        /// <summary>
        /// suffix is appended to the snapshot so several shots of one weighing can be told apart.
        /// </summary>
        void SnapByUsbCamera(string suffix);
        void LedDisplayLines(IEnumerable<string> lines, LEDColor color);
        /// <summary>
        /// Same as LedDisplayLines, but with an explicit colour mode instead of ILedShowColorType.
        /// </summary>
        void LedDisplayLines2(IEnumerable<string> lines, LEDColor color, LedShowColorType ledShowColorType);
        /// <summary>
        /// 控制流程中各个对象的运行状态，例如红绿灯等
        /// <para>主要对于物理设备，其余设备请通过命令直接控制</para>
        /// </summary>
        /// <param name="step"></param>
        /// <param name="dir">方向</param>
        void ControlProcessGate(ProcessStep step, CommingDirection dir);
        /// <summary>
        /// 获取桥道当前的过秤流程
        /// </summary>
        /// <param name="bridgeId"></param>
        /// <returns></returns>
        ProcessStep GetCurrentStep(int bridgeId);
        /// <summary>
        /// Changes the plate used by the current weighing.
        /// </summary>
        void SetCurrentCarNumber(string carNumber);
        /// <summary>
        /// Returns null when the scale at index has no stable reading.
        /// </summary>
        float? GetStableWeight(int index);
        /// <summary>
        /// The current reading of the scale at index, stable or not; null when there is none.
        /// </summary>
        float? GetCurrentWeight(int index);

        /// <summary>
        /// Lets the save button be clicked only once per weighing, which guards against saving
        /// duplicates.
        /// </summary>
        bool OnceSaveClickChance { get; set; }
        /// <summary>
        /// 2号地磅中，每次汽车保存后，需要检查下大磅重量，1代表秤归零，10代表小于10kg小磅关闭；因出料不稳定，需要设置该参数，跳过大磅检查
        /// </summary>
        bool IsSkipBrasaLorBigScaleSavingCheck { get; set; }
        /// <summary>
        /// 磅站1车辆停在连接线区域，磅站2需要放行车辆
        /// </summary>
        bool CheckCarInfo1_IsAlaremArea { get; set; }

        /// <summary>
        /// Number of save clicks made in the current weighing; used together with
        /// OnceSaveClickChance.
        /// </summary>
        int SaveClickCounter { get; set; }
        /// <summary>
        /// When set, opening the gate is delayed instead of immediate.
        /// </summary>
        bool IsGateOpenDelay { get; set; }
        /// <summary>
        /// Delta PLC input and output devices used for signals such as gates and lights.
        /// </summary>
        DeviceDeltaPlcIn PlcSignalIn { get; set; }
        DeviceDeltaPlcOut PlcSignalOut { get; set; }

        /// <summary>
        /// Looks up a device by its configured id.
        /// </summary>
        IDevice GetDevice(string deviceId);
        /// <summary>
        /// 枚举所有设备列表
        /// </summary>
        IEnumerable<IDevice> DeviceList { get; }
        /// <summary>
        /// Reloads the field boxes after their option lists or values change outside the form.
        /// </summary>
        void RefreshFieldBox();
        /// <summary>
        /// Reloads the weighing records grid.
        /// </summary>
        void RefreshGridData();
        /// <summary>
        /// 设置磅站称重的流程标记，便于判断车辆是在称重过程中还是刚上磅
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        void SetProcessStatus(string name, bool value);

        /// <summary>
        /// 执行图片车牌识别
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="bridgeIndex"></param>
        /// <param name="direction"></param>
        void PerformPlateRecognize(string plate, int bridgeIndex, CommingDirection direction);
        /// <summary>
        /// 获取二维码数据后的修正
        /// </summary>
        /// <param name="newPlate"></param>
        void CorrectPlate(string newPlate);
        /// <summary>
        /// 判断界面文本框是否存在
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        bool FieldExists(string fieldName);

        /// <summary>
        /// Type-safe overload: the field is chosen by an entity property expression, e.g. x =&gt;
        /// x.CarNumber, instead of a name string.
        /// </summary>
        bool FieldExists<T>(System.Linq.Expressions.Expression<Func<weight_informationEntity, T>> exp);

        /// <summary>
        /// 根据文本框控件名称设置文本值
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns>true表达自动完成赋值，false表示有控件但缺映射关系，不支持直接将值赋给该控件</returns>
        bool SetFieldText(string fieldName, object value);
        /// <summary>
        /// Type-safe overload of SetFieldText; T ties the value to the type of the property the
        /// expression selects.
        /// </summary>
        bool SetFieldText<T>(System.Linq.Expressions.Expression<Func<weight_informationEntity, T>> exp, T value);
        /// <summary>
        /// 给界面文本框赋值
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="skipIfEqual"></param>
        void SetFieldText(IEnumerable<KeyValuePair<string, object>> dic, bool skipIfEqual = true);
        /// <summary>
        /// Reads the current text of a field box by its control name.
        /// </summary>
        string GetFieldText(string fieldName);
        /// <summary>
        /// Type-safe overload of GetFieldText, keyed by an entity property expression.
        /// </summary>
        string GetFieldText<T>(System.Linq.Expressions.Expression<Func<weight_informationEntity, T>> exp);
        /// <summary>
        /// 根据属性名称获取相应界面对象
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        ComboBox GetFieldControl(string fieldName);
        /// <summary>
        /// 根据实体对象的属性获取主界面中的对应控件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="exp"></param>
        /// <returns>失败将抛出错误</returns>
        ComboBox GetFieldControl<T>(System.Linq.Expressions.Expression<Func<weight_informationEntity, T>> exp);

        /// <summary>
        /// Runs one weighing; the bool reports whether it went ahead.
        /// </summary>
        bool Wighing();
        /// <summary>
        /// Saves the current weighing as if the save button had been pressed.
        /// </summary>
        void ManualSaving();
        /// <summary>
        /// isIdCard chooses between an ID-card read and other card reading.
        /// </summary>
        void TriggerIdCardReading(bool isIdCard);
        /// <summary>
        /// Switches between automatic and manual weighing.
        /// </summary>
        bool IsAutoWeighing { get; set; }
        /// <summary>
        /// Ends the current weighing in automatic weighing.
        /// </summary>
        void Finish();
        /// <summary>
        /// Ends the current weighing procedure in manual weighing.
        /// </summary>
        void FinishProcedure();
        /// <summary>
        /// Job currently being processed by the weighing flow.
        /// </summary>
        JobModel Job { get; set; }
        /// <summary>
        /// 等待1秒秤稳定，获取磅站实测重量
        /// </summary>
        /// <returns></returns>
        double BridgeWeight { get; }
        /// <summary>
        /// Unit that BridgeWeight is expressed in.
        /// </summary>
        string BridgeUnit { get; }
        #region 过称与其他操作流程
        /// <summary>
        /// 显示或更新一条文字进度
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="isModal"></param>
        void ShowProcessMsg(string msg, bool isModal);
        /// <summary>
        /// Closes the message opened by ShowProcessMsg.
        /// </summary>
        void HideProcessMsg();
        /// <summary>
        /// 设置称重方式，磅站模式在KedaBS.Properties.Settings.Default.PoundMode中
        /// </summary>
        /// <param name="pt"></param>
        void SetPoundType(PoundTypes pt);

        /// <summary>
        /// Opens the preset values table named by tableName.
        /// </summary>
        void ShowPresetTable(string tableName);
        #endregion
        #region MQTT，微信等网络对象互动消息显示
        /// <returns>false为发送失败</returns>
        bool LedDisplay(string text1, string text2 = "", string text3 = "", string text4 = "", int delay = 0);
        /// <summary>
        /// 使用lAll.Net控制小屏显示，任意屏数
        /// </summary>
        /// <param name="list">顺序代表从上到下屏幕显示的内容</param>
        /// <param name="delay"></param>
        void LedDisplay(IEnumerable<string> list, int delay = 0);

        /// <summary>
        /// Shows a message on the main screen.
        /// </summary>
        void ShowMsg(string msg);
        void ShowLedBroadCast(string msg);
        void ShowMediaPlayMessage(string msg);
        ProcessStep Step { get; }
        /// <summary>
        /// 呼死你局域网广播播音
        /// </summary>
        /// <param name="msg"></param>
        void LedSpeak(string msg);   //mqtt订阅播报
        /// <summary>
        /// 语音合成
        /// </summary>
        /// <param name="msg"></param>
        void Speak(string msg);       //mqtt订阅
        /// <summary>
        /// Each argument controls one light: true turns it green, false leaves it unchanged or red
        /// depending on the implementation.
        /// </summary>
        void TurnGreenLight(bool turnLight1Green, bool turnLigth2Green);  //网页互动红绿灯
        /// <summary>
        /// Each argument says whether its own gate should open.
        /// </summary>
        void OpenGate(bool openGate1, bool openGate2);  //mqtt订阅开关闸
        #endregion

        /// <summary>
        /// 显示过秤信息，用于调试
        /// </summary>
        void ShowWeighList(string title, string where);
        /// <summary>
        /// 显示下拉字段的选项
        /// </summary>
        /// <param name="table"></param>
        void ShowFieldOptionSetting(string table);
    }

    /// <summary>
    /// Provides the next number for serial generation.
    /// </summary>
    public interface ISerialQuery
    {
        /// <summary>
        /// Returns the largest numeric part among serials matching param. The number is read from
        /// startIndex for numLen characters; e.g. startIndex 8 and numLen 4 read characters 8 to
        /// 11.
        /// </summary>
        int GetMaxSerial(string field, string param, int startIndex, int numLen);
    }
}
