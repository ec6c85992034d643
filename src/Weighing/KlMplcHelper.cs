/*
 * Manages one serial link to the KL-MPLC control board as a singleton that is created on first
 * use. RegisterControlPanel must run first: it stores the port, the station number and the
 * input-enable mask, and binds the shared output list and input dictionary for that port. Start
 * then queues periodic weight and IN4 reads and starts the poller and the writer. Poller responses
 * update the cached weight and, through UpdateIN4Status, the bound collections and
 * WeighParams.PlcSignalIn1. ControlRelayOutput sends relay commands straight through the device,
 * and a confirmed relay response mirrors the action into the shared collections.
 */
using ALVIMEX.Device;
using SydaDor.Plugin;
using KL.Mplc;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO.Ports;
using System.Threading;
using Weighing.Entity;
using Weighting;
using WeighParams = DeviceKit.Device.WeighParams;

namespace Weighing
{
    /// <summary>
    /// KL-MPLC控制板管理类（单例模式）
    /// </summary>
    public class KlMplcHelper
    {
        #region 单例模式
        /// <summary>
        /// Created on the first read of Instance and never replaced after that.
        /// </summary>
        private static KlMplcHelper _instance;
        private static readonly object _instanceLock = new object();

        /// <summary>
        /// 获取KlMplcHelper实例
        /// </summary>
        public static KlMplcHelper Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each building an
                // instance.
                if (_instance == null)
                {
                    lock (_instanceLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new KlMplcHelper();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion

        #region 字段和属性
        /// <summary>
        /// 控制板型号名称
        /// </summary>
        public const string ModelName = "KL-MPLC控制板";

        /// <summary>
        /// Set by RegisterControlPanel; Start refuses to run while it is null.
        /// </summary>
        private SerialPort _serialPort;
        private KLDevice _device;
        private KLPoller _poller;
        private KLWriter _writer;
        private byte _stationNumber = 1; // 设备站号，默认1
        /// <summary>
        /// Bit mask taken from the panel configuration; bits 0-3 switch on handling of the four
        /// inputs in UpdateIN4Status, e.g. 0x05 handles only inputs 1 and 3.
        /// </summary>
        private byte _InputEnble;
        /// <summary>
        /// Ids returned by _writer.AddRequest when Start registers the two periodic reads.
        /// </summary>
        private string _weightTaskId;
        private string _in4StatusTaskId;
        /// <summary>
        /// Checked by Start, Stop and the public ControlRelayOutput; it is true only between a
        /// Start that succeeded and the next Stop that succeeds.
        /// </summary>
        private bool _isPolling = false;

        /// <summary>
        /// 当前重量值（KG）
        /// </summary>
        private float? WeighWeight;

        /// <summary>
        /// 当前毛重（KG）
        /// </summary>
        public float? GrossWeight => WeighWeight;

        /// <summary>
        /// 输出回路状态集合，按索引存储对应硬件的输出回路（索引2-5对应输出回路1-4）
        /// </summary>
        private ObservableCollection<bool> _Out = new ObservableCollection<bool>();
        /// <summary>
        /// 输入状态键值对集合，用于快速查询输入状态映射，与KeyValueList相对应
        /// </summary>
        private Dictionary<string, bool> _keyValues = new Dictionary<string, bool>();
        /// <summary>
        /// Read by DebugLog to decide whether debug messages are written.
        /// </summary>
        private SysOptions _Config = SysOptions.Instance;
        /// <summary>
        /// Shared parameter object; UpdateIN4Status sets its PlcSignalIn1 flags at indexes 0, 3, 6
        /// and 7.
        /// </summary>
        private WeighParams WeighParams = WeighParams.MainParams;

        /// <summary>
        /// 事件：消息事件
        /// </summary>
        public event EventHandler<BeEventArgs> MessageOccurred;
        #endregion

        #region 构造函数
        /// <summary>
        /// 私有构造函数（单例模式）
        /// </summary>
        private KlMplcHelper()
        {
            _device = new KLDevice(true); // true表示KL-MPLC控制板
            // The poller and the writer are built around this same device instance, which
            // ControlRelayOutput also uses directly for writes.
            _poller = new KLPoller(_device, 50, 150);
            _writer = new KLWriter(_device);

            // 订阅设备响应和错误事件
            _poller.OnResponse += Poller_OnResponse;
            // Handlers are attached only here, and the singleton is never rebuilt, so registering
            // a new panel keeps the same handlers.
            _poller.OnError += Poller_OnError;

            LogHelper.Trace("初始化：称重控制柜通讯实例创建成功！");
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// 注册控制柜（初始化串口和设备）
        /// </summary>
        /// <param name="serialPort">已打开的串口对象</param>
        /// <param name="cpEntity">控制柜配置信息</param>
        public void RegisterControlPanel(SerialPort serialPort, CommPortEntity cpEntity)
        {
            // Any exception is logged and rethrown, so the caller sees the failure; state already
            // changed before it is not restored.
            try
            {
                // 如果正在轮询，先停止
                if (_isPolling)
                {
                    // Polling is halted before the old port is closed, but it is not restarted
                    // here, so the caller must call Start again after registering.
                    Stop();
                }

                // 关闭旧串口（如果存在且已打开）
                if (_serialPort != null && _serialPort.IsOpen)
                {
                    try
                    {
                        // A failure to close the old port is only logged, and registration goes on
                        // with the new port.
                        _serialPort.Close();
                    }
                    catch
                    {
                        LogHelper.Error("关闭串口时发生异常");
                    }
                }

                // 设置新的串口
                _serialPort = serialPort;

                // 从配置中获取站号，默认为1
                if (!byte.TryParse(cpEntity.StationNumber, out byte stationNum) || stationNum == 0)
                {
                    // Text that is not a number, a value above 255, or zero all fall back to
                    // station 1; e.g. "0" and "300" both give 1.
                    LogHelper.Error($"无效的设备站号配置: {cpEntity.StationNumber}，使用默认值: 1");
                    _stationNumber = 1;
                }
                else
                {
                    _stationNumber = stationNum;
                }

                // Throws when the configured value cannot be converted to a byte, and the outer
                // catch logs that and rethrows it.
                _InputEnble = Convert.ToByte(cpEntity.InputEnble);

                // The port name chooses which shared output list and input dictionary in
                // RegisterCenter this instance writes to. Any name not listed falls back to the
                // same set as COM3, and changes are visible to anything else that reads those
                // RegisterCenter collections.
                switch (cpEntity.PortName)
                {
                    case "COM3":
                        _Out = RegisterCenter.Instance.Output;
                        _keyValues = RegisterCenter.Instance.Input;
                        break;
                    case "COM6":
                        _Out = RegisterCenter.Instance.Output_2;
                        _keyValues = RegisterCenter.Instance.Input_2;
                        break;
                    case "COM7":
                        _Out = RegisterCenter.Instance.Output_3;
                        _keyValues = RegisterCenter.Instance.Input_3;
                        break;
                    case "COM4":
                        _Out = RegisterCenter.Instance.Output_4;
                        _keyValues = RegisterCenter.Instance.Input_4;
                        break;
                    default:
                        _Out = RegisterCenter.Instance.Output;
                        _keyValues = RegisterCenter.Instance.Input;
                        break;
                }
                // 将新的串口和站号设置到轮询器
                _poller.SetSerialPort(_serialPort, _stationNumber);
                LogHelper.Trace($"称重控制柜通讯实例成功：{_stationNumber}，{cpEntity.PortName}，地址：0");
            }
            catch (Exception ex)
            {
                LogHelper.Error("注册控制柜时发生错误: " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 启动轮询
        /// </summary>
        /// <param name="weightIntervalMs">读取重量的间隔（毫秒）</param>
        /// <param name="in4StatusIntervalMs">读取IN4状态的间隔（毫秒）</param>
        public void Start(int weightIntervalMs = 350, int in4StatusIntervalMs = 700)
        {
            // A second Start while polling is running is ignored, so the periodic reads are not
            // added twice.
            if (_isPolling)
            {
                LogHelper.Trace("轮询已在运行中");
                return;
            }

            // Only checks that a port was registered, not that the port is open.
            if (_serialPort == null)
            {
                LogHelper.Error("请先调用RegisterControlPanel注册控制柜");
                return;
            }

            // If any step throws, the exception is only logged and _isPolling stays false, so a
            // later Start will try again.
            try
            {
                // 添加读取重量任务
                _weightTaskId = _writer.AddRequest("读取重量", KLRequest.ReadWeight, () => new KLAskReadWeight(), weightIntervalMs);

                // 添加读取IN4状态任务
                _in4StatusTaskId = _writer.AddRequest("读取IN4状态", KLRequest.ReadIN4Status, () => new KLAskReadIN4Status(), in4StatusIntervalMs);
                
                // 启动轮询器
                _poller.Start();
                
                // 启动写命令队列处理
                _writer.StartProcessing();
                
                // Set only after every start call has returned without throwing.
                _isPolling = true;
                LogHelper.Trace("轮询已启动");
                LogHelper.Trace($"  重量读取间隔: {weightIntervalMs}ms");
                LogHelper.Trace($"  IN4状态读取间隔: {in4StatusIntervalMs}ms");
            }
            catch (Exception ex)
            {
                LogHelper.Error("启动轮询时发生错误: " + ex.Message);
            }
        }

        /// <summary>
        /// 停止轮询
        /// </summary>
        public void Stop()
        {
            // Calling Stop when not polling only logs and returns, so RegisterControlPanel's
            // guarded call does nothing before the first Start.
            if (!_isPolling)
            {
                LogHelper.Trace("轮询未在运行");
                return;
            }

            // The order is writer, then poller, then clearing the device queue. If any step
            // throws, _isPolling stays true and Start keeps refusing to run until a Stop succeeds.
            try
            {
                // 停止写命令队列处理
                _writer.Stop(5000);

                // 停止轮询器，不再发送新命令
                _poller.Stop(5000);
                
                // 清空设备队列
                _device.Clear();

                _isPolling = false;
                LogHelper.Trace("轮询已停止");
            }
            catch (Exception ex)
            {
                LogHelper.Error("停止轮询时发生错误: " + ex.Message);
            }
        }

        /// <summary>
        /// 控制输出继电器
        /// </summary>
        /// <param name="relay">继电器动作</param>
        /// <param name="changeProcessStatus">是否改变流程状态</param>
        public void ControlRelayOutput(OutRelay relay, bool changeProcessStatus = true)
        {
            // Needs Start to have run; otherwise the command is dropped and an error is logged.
            if (!_isPolling)
            {
                LogHelper.Error("请先调用start启动开门二维码读卡器");
                return;
            }

            try
            {
                // The present values at output indexes 2 and 3, which the private overload sets
                // for the traffic-light actions, are passed into the KLBorder command together
                // with the relay action.
                bool TrafficLight1 = _Out[2];
                bool TrafficLight2 = _Out[3];

                // 创建 KLBorder 实例
                KLBorder KLBorder = new KLBorder(relay, true, TrafficLight1, TrafficLight2);

                // 直接通过设备发送写命令
                bool success = _device.SendWriteCommand(KLBorder);
                // This only reports what SendWriteCommand returned. The shared collections change
                // later, when the ControlRelay response reaches Poller_OnResponse.
                if (success)
                {
                    this.DebugLog($"控制继电器: {relay}");
                    // Only the four gate actions queue a pool thread, which rewrites the
                    // traffic-light relays one second later through ReturnTrafficLightsToNormal;
                    // traffic-light actions do not.
                    if (relay == OutRelay.GateOpen_1 || relay == OutRelay.GateClose_1 || relay == OutRelay.GateOpen_2 || relay == OutRelay.GateClose_2)
                    {
                        // 在ThreadPool线程中恢复红绿灯状态
                        ThreadPool.QueueUserWorkItem(ReturnTrafficLightsToNormal);
                    }
                }
                else
                {
                    this.DebugLog($"控制继电器{relay}失败");
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown; one example is an index error when the
                // output list holds fewer than four items.
                this.DebugLog("控制继电器时发生错误: " + ex.Message);
                LogHelper.Error("控制继电器时发生错误: " + ex.Message);
            }
        }


        /// <summary>
        /// Mirrors a confirmed relay action into the bound collections. Gate actions set output
        /// index 4 or 5 and mark the matching gate-position flag; traffic-light actions set index 2
        /// or 3 and mark the matching colour flag. Only the named flag is set to true, and its
        /// opposite keeps its value until UpdateIN4Status writes both. Values outside the eight
        /// enum members change nothing.
        /// </summary>
        private void ControlRelayOutput(OutRelay relay)
        {
            switch (relay)
            {
                case OutRelay.GateOpen_1:
                    _Out[4] = true;
                    _keyValues["闸门开到位_1"] = true;
                    LogHelper.Trace("闸门开启命令_1");
                    DebugLog("闸门开启命令_1");
                    break;
                case OutRelay.GateClose_1:
                    _Out[4] = false;
                    _keyValues["闸门关到位_1"] = true;
                    LogHelper.Trace("闸门关闭命令_1");
                    DebugLog("闸门关闭命令_1");
                    break;
                case OutRelay.GateOpen_2:
                    _Out[5] = true;
                    _keyValues["闸门开到位_2"] = true;
                    LogHelper.Trace("闸门开启命令_2");
                    DebugLog("闸门开启命令_2");
                    break;
                case OutRelay.GateClose_2:
                    _Out[5] = false;
                    _keyValues["闸门关到位_2"] = true;
                    LogHelper.Trace("闸门关闭命令_2");
                    DebugLog("闸门关闭命令_2");
                    break;
                case OutRelay.TrafficLightOpen_1:
                    _Out[2] = true;
                    _keyValues["红绿灯绿_1"] = true;
                    LogHelper.Trace("红绿灯开启命令_1");
                    DebugLog("红绿灯开启命令_1");
                    break;
                case OutRelay.TrafficLightClose_1:
                    _Out[2] = false;
                    _keyValues["红绿灯红_1"] = true;
                    LogHelper.Trace("红绿灯关闭命令_1");
                    DebugLog("红绿灯关闭命令_1");
                    break;
                case OutRelay.TrafficLightOpen_2:
                    _Out[3] = true;
                    _keyValues["红绿灯绿_2"] = true;
                    LogHelper.Trace("红绿灯开启命令_2");
                    DebugLog("红绿灯开启命令_2");
                    break;
                case OutRelay.TrafficLightClose_2:
                    _Out[3] = false;
                    _keyValues["红绿灯红_2"] = true;
                    LogHelper.Trace("红绿灯关闭命令_2");
                    DebugLog("红绿灯关闭命令_2");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 响应事件处理
        /// </summary>
        private void Poller_OnResponse(object sender, KLEventArgs e)
        {
            try
            {
                // Dispatches on the request's command kind; any other kind is ignored.
                switch (e.RequestCommand.Command)
                {
                    case KLRequest.ReadWeight:
                        // 读取重量响应
                        var weightObj = e.Response.DataObject;
                        // Only a boxed float updates the weight; any other payload type keeps the
                        // previous value, e.g. a boxed double 12.5 is not applied.
                        if (weightObj is float weight)
                        {
                            this.WeighWeight = weight; // 更新当前重量值
                        }
                        break;

                    case KLRequest.ReadIN4Status:
                        // 读取IN4状态响应
                        var statusObj = e.Response.DataObject as KLResIN4Status;
                        // A payload that is not a KLResIN4Status is skipped and the inputs are not
                        // touched.
                        if (statusObj != null)
                        {
                            this.UpdateIN4Status(statusObj.IN4Status);
                        }
                        break;

                    case KLRequest.ControlRelay:
                        // 控制继电器响应（写命令）
                        if (e.RequestCommand is KLBorder)
                        {
                            var writeObj = e.Response.DataObject;
                            // The payload is read through dynamic, so a missing Changed or
                            // OutRelay member throws at run time and ends up in the catch below.
                            dynamic data = writeObj;
                            // The relay action is mirrored only when the payload has a non-null
                            // Changed value.
                            if (data != null && data.Changed != null)
                            {
                                // 获取写入的继电器值
                                OutRelay outValue = data.OutRelay;
                                ControlRelayOutput(outValue);
                                this.DebugLog($"控制继电器{outValue}");
                            }
                        }
                        else if (e.RequestCommand is KLWriteRelays)
                        {
                            // A response to the traffic-light rewrite is only logged and changes
                            // no state.
                            LogHelper.Trace("响应中响应红绿灯状态");
                            this.DebugLog("响应中响应红绿灯状态");
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions stop here, so a bad response does not escape to the poller that
                // raised the event.
                LogHelper.Error("响应处理异常: " + ex.Message);
            }
        }

        /// <summary>
        /// 错误事件处理
        /// </summary>
        private void Poller_OnError(object sender, KLEventArgs e)
        {
            try
            {
                // A null RequestCommand or Response throws here and is caught below.
                string errorInfo = $"请求={e.RequestCommand.Name}，消息={e.Response.StatusMessage}";
                LogHelper.Error("通讯错误: " + errorInfo);

                // 异常处理：清空当前称重
                if (e.RequestCommand.Command == KLRequest.ReadWeight)
                {
                    // Only a failed weight read clears the weight, so GrossWeight becomes null
                    // instead of keeping an old value. A failed status read keeps the last input
                    // state.
                    this.WeighWeight = null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("错误处理异常: " + ex.Message);
            }
        }
        #endregion
        #region 私有方法

        /// <summary>
        /// 更新IN4状态（读取到状态后调用）
        /// </summary>
        /// <param name="in4">IN4状态值（寄存器5，16位）</param>
        /// <remarks>
        /// 只检查实际存在的4个输入点（bit8-11对应DI0-DI3），并按输入启用配置处理
        /// </remarks>
        private void UpdateIN4Status(int in4)
        {
            // 定义IN4寄存器中各位的位掩码
            const int red1Mask = 0x0100;  // bit8
            const int green1Mask = 0x0200;  // bit9  
            const int red2Mask = 0x0400;  // bit10
            const int green2Mask = 0x0800;  // bit11

            // Bits 0-3 of the input-enable mask control each of the four blocks below, and a
            // disabled input leaves its flags and outputs untouched. E.g. _InputEnble 0x0C handles
            // only the two gate blocks.
            bool have1 = (_InputEnble & 0x01) > 0;
            bool have2 = (_InputEnble & 0x02) > 0;
            bool have3 = (_InputEnble & 0x04) > 0;
            bool have4 = (_InputEnble & 0x08) > 0;
            // 计算当前IN4状态
            bool currentRed1 = (in4 & red1Mask) != 0;
            bool currentGreen1 = (in4 & green1Mask) != 0;
            bool currentRed2 = (in4 & red2Mask) != 0;
            bool currentGreen2 = (in4 & green2Mask) != 0;

            // Input 1 follows bit8. When set, light 1 is marked red and output index 0 and
            // PlcSignalIn1[0] become true. When clear, light 1 is marked green and the refresh
            // flag is set; this method only ever sets the refresh flag to true.
            if (have1)
            {
                if (currentRed1 )
                {
                    _keyValues["红绿灯红_1"] = true;
                    _keyValues["红绿灯绿_1"] = false;

                    _Out[0] = true;
                    WeighParams.PlcSignalIn1[0] = true;
                } else
                {
                    _keyValues["红绿灯红_1"] = false;
                    _keyValues["红绿灯绿_1"] = true;
                    _keyValues["红绿灯刷新_1"] = true;

                    _Out[0] = false;
                    WeighParams.PlcSignalIn1[0] = false;
                }
            }
            // Input 2 follows bit9, the mask named green1, but writes the light 2 flags, output
            // index 1 and PlcSignalIn1[3].
            if (have2)
            {
                if ( currentGreen1)
                {
                    _keyValues["红绿灯红_2"] = true;
                    _keyValues["红绿灯绿_2"] = false;
                    _Out[1] = true;
                    WeighParams.PlcSignalIn1[3] = true;
                }
                else
                {
                    _keyValues["红绿灯红_2"] = false;
                    _keyValues["红绿灯绿_2"] = true;
                    _keyValues["红绿灯刷新_2"] = true;
                    _Out[1] = false;
                    WeighParams.PlcSignalIn1[3] = false;
                }
            }

            // Input 3 follows bit10. When set, gate 1 is marked closed and output index 6 and
            // PlcSignalIn1[6] become false; when clear, gate 1 is marked open. Worked: in4 =
            // 0x0400 with mask bit 0x04 on gives closed_1 true, open_1 false and output 6 false.
            if (have3)
            {
                if (currentRed2)
                {
                    _keyValues["闸门关到位_1"] = true;
                    _keyValues["闸门开到位_1"] = false;
                    // Writing indexes 6 and 7 needs an output list of at least eight items; a
                    // shorter list throws, and Poller_OnResponse catches and logs that.
                    _Out[6] = false;
                    WeighParams.PlcSignalIn1[6] = false;
                }
                else
                {
                    // Both gate flags are written on each branch, so only one of them is true.
                    _keyValues["闸门关到位_1"] = false;
                    _keyValues["闸门开到位_1"] = true;
                    _Out[6] = true;
                    WeighParams.PlcSignalIn1[6] = true;
                }
            }
            // Input 4 does the same for gate 2 from bit11, writing output index 7 and
            // PlcSignalIn1[7].
            if (have4)
            {
                if (currentGreen2)
                {
                    _keyValues["闸门关到位_2"] = true;
                    _keyValues["闸门开到位_2"] = false;
                    _Out[7] = false;
                    WeighParams.PlcSignalIn1[7] = false;
                }
                else
                {
                    _keyValues["闸门关到位_2"] = false;
                    _keyValues["闸门开到位_2"] = true;
                    _Out[7] = true;
                    WeighParams.PlcSignalIn1[7] = true;
                }
            }
        }

        /// <summary>
        /// 触发消息事件
        /// </summary>
        /// <param name="message">消息内容</param>
        /// <param name="isError">是否为错误消息</param>
        private void OnMessageOccurred(string message, bool isError)
        {
            try
            {
                // Exceptions thrown by handlers are logged and not passed on to the caller.
                MessageOccurred?.Invoke(this, new BeEventArgs(message, isError));
            }
            catch (Exception ex)
            {
                LogHelper.Error("触发消息事件时发生异常: " + ex.Message);
            }
        }

        /// <summary>
        /// 调试日志方法
        /// 当 _Config.KLmplcDebugLogEnabled 为 true 时，调用 LogHelper.Debug
        /// </summary>
        /// <param name="mess">日志消息</param>
        public void DebugLog(string mess)
        {
            // Messages are dropped unless KLmplcDebugLogEnabled is true in the shared options.
            if (_Config.KLmplcDebugLogEnabled)
            {
                LogHelper.Debug(mess);
            }
        }


        /// <summary>
        /// Runs on a thread-pool thread that is queued after each successful gate command.
        /// </summary>
        private void ReturnTrafficLightsToNormal(object state)
        {
            Thread.Sleep(1000);
            // Output indexes 2 and 3 are read after the one-second pause, so a light change
            // mirrored during the pause is the value that gets sent.
            bool TrafficLight1 = _Out[2];
            bool TrafficLight2 = _Out[3];

            KLWriteRelays cmd = new KLWriteRelays(TrafficLight1, TrafficLight2);
            // 直接通过设备发送写命令
            if (_device.SendWriteCommand(cmd))
            {
                this.DebugLog($"红绿灯响应 1号红灯：{TrafficLight1}，2号红灯：{TrafficLight2}");
            }
            else
            {
                // A failed rewrite is logged both as debug and as an error, and it is not retried.
                this.DebugLog($"出现异常，继电器灯默认点亮");
                LogHelper.Error("称重控制器继电器指示灯点亮失败，请检查称重控制柜是否正常工作");
            }
        }
        #endregion
    }
}
