/*
 * Nested helper types each carry the form, a control, rows or keys into a small method that
 * WeighingMainForm hands out as a delegate: event handlers, LINQ predicates, text setters and
 * queued work. Most of them only forward to a form method, so the real logic lives there; what
 * these add is which stored value is passed and under what condition. Three async state machines
 * ask the customizer returned by GetCustomizer about a plate. Each then acts on the reply: it
 * accepts the plate, opens the gate after saving, or does the post-save steps. They share the
 * usual state protocol: -1 running, 0 awaiting with the awaiter stored, -2 finished. DelegateCache
 * keeps delegates that need no instance, made once and reused.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Weighing.Entity;
using Weighing.BLL;
using DeviceKit.Device;
using Customize;

/// <summary>
/// 称重系统主窗体，负责界面控制、设备交互与称重流程管理
/// </summary>
public sealed partial class WeighingMainForm : Form, Weighing.BLL.Process.IProcessMessage
{
    private partial struct AsyncCoilWriter : IAsyncStateMachine
    {
        [DebuggerHidden]
        void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
        {
            // Hands the boxed copy of this struct to its builder so later resumptions continue on
            // that copy.
            Builder.SetStateMachine(stateMachine);
        }
    }

    /// <summary>
    /// Binds a save text to the form so the grid reload can run later, as a parameterless delegate.
    /// </summary>
    private sealed class MainGridLoader
    {
        public WeighingMainForm Owner;

        public string SaveText;

        /// <summary>
        /// Loads the grid synchronously through LoadMainGrid, unlike KeyForwarder, which goes
        /// through LoadMainGridAsync.
        /// </summary>
        internal void RunSave()
        {
            Owner.LoadMainGrid(SaveText);
        }
    }

    /// <summary>
    /// Predicate state that pairs a field definition with the on-screen control built for it.
    /// </summary>
    private sealed class FieldControlFilter
    {
        public Control SearchControl;

        /// <summary>
        /// Replace removes every "1_" in the control name, not just a prefix. For example,
        /// "1_CarNo" matches field "CarNo", and "1_A1_B" is compared as "AB".
        /// </summary>
        internal bool MatchesFieldControl(Weighing.Entity.FieldDefinitionModel field)
        {
            return field.FieldName == SearchControl.Name.Replace("1_", string.Empty);
        }
    }

    private sealed class FieldKeyFilter
    {
        public string FieldKey;

        /// <summary>
        /// Exact, case-sensitive match of the field name against FieldKey.
        /// </summary>
        internal bool MatchesFieldName(Weighing.Entity.FieldDefinitionEntity field)
        {
            return field.FieldName == FieldKey;
        }

        /// <summary>
        /// Finds fields whose SynchronizationUpdate names FieldKey, so a change to one field can
        /// locate the fields that follow it.
        /// </summary>
        internal bool MatchesSyncUpdate(Weighing.Entity.FieldDefinitionEntity field)
        {
            return field.SynchronizationUpdate == FieldKey;
        }
    }

    /// <summary>
    /// Both callbacks key on the same warning's Serial_number, so the files moved at the start and
    /// the video exported at the end belong to one warning.
    /// </summary>
    private sealed class AlarmWorker
    {
        public WeighingMainForm Owner;

        public Weighing.WaringModel Warning;

        internal void NotifyWarningStart()
        {
            Owner.MoveCapturedFiles(Warning.Serial_number);
        }

        internal void NotifyWarningEnd()
        {
            Owner.ExportVideoFiles(Warning.Serial_number);
        }
    }

    private sealed class SerialContext
    {
        public string Tag;

        public WeighingMainForm Owner;
    }

    /// <summary>
    /// Writes raw port data into the port settings window for DeviceId, as text or as hex, chosen
    /// by the first enabled port.
    /// </summary>
    private sealed class CommPortDataLogger
    {
        public CommPortDeviceID DeviceId;

        internal void AppendTimestampedLog(byte[] data)
        {
            // The settings are read again on every call, so a hex-mode change takes effect on the
            // next data block.
            CommPortBLL portBll = CommPortBLL.Instance;
            string logLine;
            // Takes the first port with ID above 0 whose Enble flag is set. The filter delegate is
            // built once and stored in DelegateCache.CommPortEnabledFilter, then reused.
            Weighing.Entity.CommPortEntity port = portBll.GetList(m => m.ID > 0).FirstOrDefault(DelegateCache.CommPortEnabledFilter ?? (DelegateCache.CommPortEnabledFilter = new Func<Weighing.Entity.CommPortEntity, bool>(DelegateCache.Instance.IsCommPortEnabled)));
            logLine = string.Empty;
            if (!port.HexEnable)
            {
                // Text mode decodes the bytes with Encoding.Default, the system's default
                // encoding, after a stamp such as "[14:03:07.125]: ".
                logLine = string.Concat(DateTime.Now.ToString("[HH:mm:ss.fff]: "), Encoding.Default.GetString(data));
            }
            else
            {
                // Hex mode turns bytes 0x0A 0xFF 0x01 into "0A-FF-01" and then "0A FF 01".
                logLine = string.Concat(DateTime.Now.ToString("[HH:mm:ss.fff]: "), BitConverter.ToString(data).Replace('-', ' '));
            }
            PortSettingsForm.AppendOutputToOpenForm(DeviceId, logLine);
        }
    }

    /// <summary>
    /// Holds the device rows for eight camera channels, so each channel's connect call can be run
    /// as its own delegate.
    /// </summary>
    private sealed class ChannelUpdateContext
    {
        public DataRow[] ChannelRows0;

        public DataRow[] ChannelRows1;

        public DataRow[] ChannelRows2;

        public DataRow[] ChannelRows3;

        public DataRow[] ChannelRows4;

        public DataRow[] ChannelRows5;

        public DataRow[] ChannelRows6;

        public DataRow[] ChannelRows7;

        /// <summary>
        /// The outer channel context; its Form is the window whose per-channel arrays are updated
        /// by reference.
        /// </summary>
        public ChannelContext Owner;

        /// <summary>
        /// Each UpdateChannelN passes slot N of every per-channel array plus one lane IP field.
        /// Channel N uses lane N/2+1, camera A when N is even and B when odd; channel 5, for
        /// example, gets Lane3CameraIpB.
        /// </summary>
        internal void UpdateChannel0()
        {
            // The arrays and IP field are passed by ref so ConnectDeviceRow can write handles,
            // indexes and active flags straight into the form's state.
            Owner.Form.ConnectDeviceRow(ref Owner.Form.cameraUserIds[0], ref Owner.Form.channelSlots[0], ref Owner.Form.deviceHandles[0], ref Owner.Form.deviceIndexes[0], ref Owner.Form.channelActive[0], ref WeighingMainForm.GlobalChannelIds[0], ChannelRows0, ref Owner.Form.Lane1CameraIpA, 0);
        }

        internal void UpdateChannel1()
        {
            Owner.Form.ConnectDeviceRow(ref Owner.Form.cameraUserIds[1], ref Owner.Form.channelSlots[1], ref Owner.Form.deviceHandles[1], ref Owner.Form.deviceIndexes[1], ref Owner.Form.channelActive[1], ref WeighingMainForm.GlobalChannelIds[1], ChannelRows1, ref Owner.Form.Lane1CameraIpB, 1);
        }

        internal void UpdateChannel2()
        {
            Owner.Form.ConnectDeviceRow(ref Owner.Form.cameraUserIds[2], ref Owner.Form.channelSlots[2], ref Owner.Form.deviceHandles[2], ref Owner.Form.deviceIndexes[2], ref Owner.Form.channelActive[2], ref WeighingMainForm.GlobalChannelIds[2], ChannelRows2, ref Owner.Form.Lane2CameraIpA, 2);
        }

        internal void UpdateChannel3()
        {
            Owner.Form.ConnectDeviceRow(ref Owner.Form.cameraUserIds[3], ref Owner.Form.channelSlots[3], ref Owner.Form.deviceHandles[3], ref Owner.Form.deviceIndexes[3], ref Owner.Form.channelActive[3], ref WeighingMainForm.GlobalChannelIds[3], ChannelRows3, ref Owner.Form.Lane2CameraIpB, 3);
        }

        internal void UpdateChannel4()
        {
            Owner.Form.ConnectDeviceRow(ref Owner.Form.cameraUserIds[4], ref Owner.Form.channelSlots[4], ref Owner.Form.deviceHandles[4], ref Owner.Form.deviceIndexes[4], ref Owner.Form.channelActive[4], ref WeighingMainForm.GlobalChannelIds[4], ChannelRows4, ref Owner.Form.Lane3CameraIpA, 4);
        }

        internal void UpdateChannel5()
        {
            Owner.Form.ConnectDeviceRow(ref Owner.Form.cameraUserIds[5], ref Owner.Form.channelSlots[5], ref Owner.Form.deviceHandles[5], ref Owner.Form.deviceIndexes[5], ref Owner.Form.channelActive[5], ref WeighingMainForm.GlobalChannelIds[5], ChannelRows5, ref Owner.Form.Lane3CameraIpB, 5);
        }

        internal void UpdateChannel6()
        {
            Owner.Form.ConnectDeviceRow(ref Owner.Form.cameraUserIds[6], ref Owner.Form.channelSlots[6], ref Owner.Form.deviceHandles[6], ref Owner.Form.deviceIndexes[6], ref Owner.Form.channelActive[6], ref WeighingMainForm.GlobalChannelIds[6], ChannelRows6, ref Owner.Form.Lane4CameraIpA, 6);
        }

        internal void UpdateChannel7()
        {
            Owner.Form.ConnectDeviceRow(ref Owner.Form.cameraUserIds[7], ref Owner.Form.channelSlots[7], ref Owner.Form.deviceHandles[7], ref Owner.Form.deviceIndexes[7], ref Owner.Form.channelActive[7], ref WeighingMainForm.GlobalChannelIds[7], ChannelRows7, ref Owner.Form.Lane4CameraIpB, 7);
        }
    }

    /// <summary>
    /// Carries one weighing's record values and item lists to the delegates that save, upload,
    /// print or open the gate after a confirmation.
    /// </summary>
    private sealed class ConfirmGateContext
    {
        public string Content;

        /// <summary>
        /// ItemNames and ItemControlNames are parallel lists: a control name's position in the
        /// second gives the slot of its text in the first.
        /// </summary>
        public List<string> ItemNames;

        public List<string> ItemControlNames;

        public string Remark;

        public WeighingMainForm Owner;

        public string CarNumber;

        public bool IsAutoSave;

        public bool IsManual;

        public string Message;

        public bool IsForced;

        /// <summary>
        /// The gate step runs only when the box returns OK. It then sets GateLocked and acts
        /// according to MaxRetries.
        /// </summary>
        internal void ConfirmOpenGate()
        {
            if (MessageBox.Show(Weighing.MultiLanguage.Translate("现场禁止警告操作将会使门打开！", string.Empty), "系统提示", MessageBoxButtons.OK) == DialogResult.OK)
            {
                Owner.GateLocked = true;
                IOmodule.IOmodule ioModule = new IOmodule.IOmodule();
                // 0 queues two coil writes to the first gate id that differ only in the written
                // value; 1 hands the flags to ApplyFlagsAsync; 2 and 3 switch on auto weighing and
                // clear IsLocked if it was off. Any other value skips this step.
                switch (Owner.MaxRetries)
                {
                    case 0:
                        Owner.PendingCoilCommands.Enqueue(ioModule.WriteCoil(Owner.GateIds[0], 1283, 65280, "00"));
                        Owner.PendingCoilCommands.Enqueue(ioModule.WriteCoil(Owner.GateIds[0], 1283, 0, "00"));
                        break;
                    case 1:
                        Owner.ApplyFlagsAsync(Owner.StatusFlags, "关道闸", "guandazha");
                        break;
                    case 2:
                    case 3:
                        if (!Owner.IsAutoWeigh)
                        {
                            Owner.IsAutoWeigh = true;
                            Owner.IsLocked = false;
                        }
                        break;
                }
                // The fault flag is cleared before the LED frames are built, so every frame sent
                // below reports no axle fault.
                Owner.IsAxleFault = false;
                // Frames go out only while the eighth serial port is open. With the port closed,
                // the case is reported as an alarm upload if that option is set.
                if (Owner.EighthSerialPort.IsOpen)
                {
                    // Each LED is matched on its F_Model text. The three listed models each get
                    // their own frame builder, and any other model is skipped without output.
                    foreach (Device_LedEntity led in Owner.ledDevices)
                    {
                        switch (led.F_Model)
                        {
                            case "赛思":
                                byte[] data = Weighing.LedDll.UpdateIOStatus(Owner.IsAxleReady, Owner.IsAxleFault);
                                Owner.EighthSerialPort.Write(data, 0, data.Length);
                                // continue here moves on to the next LED in the foreach, not to
                                // another case.
                                continue;
                            case "赛思V15":
                                byte[] data2 = Weighing.LedDll.SSUpdateIOStatus(Owner.IsAxleReady, Owner.IsAxleFault);
                                Owner.EighthSerialPort.Write(data2, 0, data2.Length);
                                continue;
                            case "希科低位":
                                byte[] data3 = Weighing.LedDll.XKUpdateIOStatus(Owner.IsAxleReady, Owner.IsAxleFault);
                                Owner.EighthSerialPort.Write(data3, 0, data3.Length);
                                continue;
                        }
                    }
                }
                else if (Owner.sysOptions.IsEquipmentAbnormalAlarm)
                {
                    Owner.downloadData.AlarmMessageUpload(Weighing.AlarmTypeEnum.警告提示, "应开道闸 关道闸，信号灯，语音提示失败 管理机com口打开异常");
                }
            }
        }

        /// <summary>
        /// Saves with the full argument set; the alarm path in AlarmDispatch passes the same
        /// arguments in the same order.
        /// </summary>
        internal void SaveRecordFull()
        {
            Owner.ProcessCapturedImages(CarNumber, Content, IsAutoSave, IsManual, Message, IsForced, Owner.priceDigits);
        }

        /// <summary>
        /// The shorter save path, without message and forced flag.
        /// </summary>
        internal void SaveRecord()
        {
            Owner.ArchiveVideos(CarNumber, Content, IsAutoSave, IsManual, Owner.priceDigits);
        }

        internal void ReportPlate()
        {
            Owner.UploadVehicleData(Content);
        }

        internal void UploadDordadorData()
        {
            DorsaNexUpload.Instance.DordadorUploadData(Content);
        }

        internal void ReportSerial()
        {
            Owner.UploadZhuhaiRecord(Content);
        }
    }

    private sealed class LabelTextSetter
    {
        public Control Label;

        internal void SetLabelText(string text)
        {
            Label.Text = text;
        }
    }

    private sealed class ChannelState
    {
        public int Index;
    }

    private sealed class ControlClosure
    {
        public Control Target;

        public WeighingMainForm Owner;
    }

    /// <summary>
    /// Looks up a named control among the panel's direct children only, since searchAllChildren is
    /// false.
    /// </summary>
    private sealed class ControlFinder<T> where T : Control
    {
        public string ControlName;

        internal T FindControl(DoubleBufferedPanel panel)
        {
            Control[] controlArray = panel.Controls.Find(ControlName, false);
            if (controlArray.Length != 0)
            {
                // The first match is cast with as, so a control of the wrong type gives null
                // rather than an exception. No match also gives null.
                return controlArray[0] as T;
            }
            return default(T);
        }
    }

    /// <summary>
    /// Async method body that reports whether the gate should open after saving, true unless the
    /// customizer answers false.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct OpenGateAfterSaveStateMachine : IAsyncStateMachine
    {
        public int State;

        public AsyncTaskMethodBuilder<bool> Builder;

        public WeighingMainForm Owner;

        public string PlateNumber;

        /// <summary>
        /// Starts true on first entry and stays true when there is no customizer or the customizer
        /// call throws.
        /// </summary>
        private bool gateOpened;

        private TaskAwaiter<bool> awaiter;

        void IAsyncStateMachine.MoveNext()
        {
            int state = State;
            WeighingMainForm owner = Owner;
            TaskAwaiter<bool> currentAwaiter;
            bool result;
            try
            {
                if (state != 0)
                {
                    gateOpened = true;
                }
                // The inner block runs either on resuming from the await (state 0) or on a first
                // entry when a customizer is present. Without one, the result is simply true.
                if (state == 0 || owner.GetCustomizer() != null)
                {
                    try
                    {
                        if (state != 0)
                        {
                            currentAwaiter = owner.GetCustomizer().IsOpenGateAfterSavedAsync(PlateNumber).GetAwaiter();
                            if (!currentAwaiter.IsCompleted)
                            {
                                // The call is still running: the awaiter and State 0 are stored
                                // and control returns, and MoveNext runs again when the task
                                // completes.
                                State = 0;
                                awaiter = currentAwaiter;
                                Builder.AwaitUnsafeOnCompleted(ref currentAwaiter, ref this);
                                return;
                            }
                        }
                        else
                        {
                            currentAwaiter = awaiter;
                            awaiter = default(TaskAwaiter<bool>);
                            State = -1;
                        }
                        gateOpened = currentAwaiter.GetResult();
                    }
                    catch (Exception ex)
                    {
                        // Errors from the customizer are logged and swallowed, so the caller gets
                        // the default true, not a faulted task.
                        Weighing.LogHelper.Error(string.Concat("MainForm.QueryShouldOpenGate调用定制业务接口异常: ", ex.Message));
                    }
                }
                result = gateOpened;
            }
            catch (Exception ex)
            {
                // Only errors outside the guarded block reach here and fault the returned task.
                State = -2;
                Builder.SetException(ex);
                return;
            }
            State = -2;
            Builder.SetResult(result);
        }

        [DebuggerHidden]
        void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
        {
            Builder.SetStateMachine(stateMachine);
        }
    }

    private sealed class CarLengthUpdater
    {
        public Control Target;

        internal void SetText(string text)
        {
            Target.Text = text;
        }
    }

    /// <summary>
    /// Event arguments that carry one string through GetText and SetText.
    /// </summary>
    private sealed class TextEventArgs : EventArgs
    {
        private string text;

        public string GetText()
        {
            return text;
        }

        public void SetText(string value)
        {
            text = value;
        }
    }

    /// <summary>
    /// Holds the two statistics texts together with the panel their labels sit on.
    /// </summary>
    private sealed class PanelRefresher
    {
        public string FirstText;

        public string SecondText;

        public Panel Panel;

        /// <summary>
        /// Growing and then shrinking by one pixel leaves the size unchanged but sets Width twice,
        /// so the panel handles a resize and lays itself out again.
        /// </summary>
        internal void RefreshWidth()
        {
            Panel.Width += 1;
            Panel.Width -= 1;
        }
    }

    /// <summary>
    /// Routes a combo box's click, Enter key and leave events to OnComboSelectionChanged with the
    /// same Key.
    /// </summary>
    private sealed class EventForwarder
    {
        public string Key;

        public WeighingMainForm Owner;

        public EventHandler ClickHandler;

        public KeyEventHandler KeyHandler;

        public EventHandler LeaveHandler;

        internal void HandleSubmit(object sender, EventArgs e)
        {
            Owner.OnComboSelectionChanged(Key, sender);
        }

        /// <summary>
        /// Only the Return key forwards; other keys pass through without effect.
        /// </summary>
        internal void HandleSubmit(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Owner.OnComboSelectionChanged(Key, sender);
            }
        }

        internal void HandleLeave(object sender, EventArgs e)
        {
            Owner.OnComboSelectionChanged(Key, sender);
        }
    }

    /// <summary>
    /// Each Forward method reloads the grid with the same Key, so one instance can serve several
    /// distinct delegates.
    /// </summary>
    private sealed class KeyForwarder
    {
        public WeighingMainForm Owner;

        public string Key;

        internal void ForwardFirst()
        {
            Owner.LoadMainGridAsync(Key);
        }

        internal void ForwardSecond()
        {
            Owner.LoadMainGridAsync(Key);
        }

        internal void ForwardThird()
        {
            Owner.LoadMainGridAsync(Key);
        }

        internal void ForwardFourth()
        {
            Owner.LoadMainGridAsync(Key);
        }

        internal void ForwardFifth()
        {
            Owner.LoadMainGridAsync(Key);
        }

        internal void ForwardSixth()
        {
            Owner.LoadMainGridAsync(Key);
        }
    }

    private sealed class LedTextContext
    {
        public string Lines;

        public WeighingMainForm Owner;

        public string Speech;

        /// <summary>
        /// Splitting on both CR and LF with empty entries removed turns "A\r\nB\r\n" into two
        /// lines, "A" and "B". Blank lines never reach the LED.
        /// </summary>
        internal void ShowLedLines()
        {
            string[] lines = Lines.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Owner.LedDisplay(lines);
        }

        internal void Speak2()
        {
            Owner.Speak(Speech);
        }
    }

    private sealed class PrintJob
    {
        public DataSet Data;

        public SerialContext Context;

        /// <summary>
        /// Prints through the owning form with whichever bridge is active at the moment it runs.
        /// </summary>
        internal void Print()
        {
            Context.Owner.PrintDirectionally(Data, Context.Owner.activeBridge);
        }
    }

    private sealed class BalanceQuery
    {
        public string Value;
    }

    private sealed class ControlRemover
    {
        public Control Target;

        public WeighingMainForm Owner;

        /// <summary>
        /// The control is taken out of the form's collection before it is disposed.
        /// </summary>
        internal void RemoveAndDisposeControl()
        {
            Owner.Controls.Remove(Target);
            Target.Dispose();
        }
    }

    private sealed class ControlUpdateContext
    {
        public Control Target;

        public ConfirmGateContext Context;

        /// <summary>
        /// Target.Name must be in ItemControlNames; otherwise IndexOf gives -1 and the indexer
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        internal void SyncListItem()
        {
            Context.ItemNames[Context.ItemControlNames.IndexOf(Target.Name)] = Target.Text;
        }
    }

    private sealed class AlarmDispatch
    {
        public Weighing.WaringModel Warning;

        public string Remark;

        public CarMatcherWithFallback Context;

        /// <summary>
        /// Saves a warning record with the serial number in the content position and the auto-save,
        /// manual and forced flags all true, plus the warning's remark.
        /// </summary>
        internal void SaveWarning()
        {
            Context.Form.ProcessCapturedImages(Warning.CarNumber, Warning.Serial_number, true, true, Remark, true, Context.Form.priceDigits);
        }

        internal void NotifySerial()
        {
            Context.Form.ExportVideoFiles(Warning.Serial_number);
        }
    }

    private sealed class ConnectionCheckJob
    {
        public DataRow[] Rows;

        public WeighingMainForm Owner;

        /// <summary>
        /// Hands the stored rows to the form's cache when the delegate runs.
        /// </summary>
        internal void RefreshRows()
        {
            Owner.CacheRows(Rows);
        }
    }

    private sealed class BackgroundJob
    {
        public DataTable Table;

        public WeighingMainForm Owner;

        /// <summary>Prints the record in Table, as PrintJob prints a saved one.</summary>
        internal void Print()
        {
            // A DataTable can belong to only one DataSet, so Tables.Add throws if Table already
            // sits in another set.
            DataSet data = new DataSet();
            data.Tables.Add(Table);
            Owner.PrintDirectionally(data, Owner.activeBridge);
        }
    }

    private sealed class CheckedSetter
    {
        public RadioButton Radio;

        internal void SetChecked(bool value)
        {
            Radio.Checked = value;
        }
    }

    /// <summary>
    /// Post-save hook: asks the customizer what to do after a saved weighing and carries out each
    /// action it asks for.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct PostProcessState : IAsyncStateMachine
    {
        public int State;

        public AsyncVoidMethodBuilder Builder;

        public WeighingMainForm Owner;

        public string PlateNumber;

        private TaskAwaiter<CustomizeSavedResponse> awaiter;

        void IAsyncStateMachine.MoveNext()
        {
            int state = State;
            WeighingMainForm owner = Owner;
            try
            {
                // On first entry the customizer is called only when one exists and the plate is
                // not blank; otherwise the method ends without doing anything.
                if (state == 0 || (owner.GetCustomizer() != null && !String.IsNullOrWhiteSpace(PlateNumber)))
                {
                    try
                    {
                        CustomizeSavedResponse response;
                        TaskAwaiter<CustomizeSavedResponse> currentAwaiter;
                        if (state != 0)
                        {
                            currentAwaiter = (owner.GetCustomizer()?.ProcessAfterSavedAsync(PlateNumber)).GetAwaiter();
                            if (!currentAwaiter.IsCompleted)
                            {
                                State = 0;
                                awaiter = currentAwaiter;
                                Builder.AwaitUnsafeOnCompleted(ref currentAwaiter, ref this);
                                return;
                            }
                        }
                        else
                        {
                            currentAwaiter = awaiter;
                            awaiter = default(TaskAwaiter<CustomizeSavedResponse>);
                            State = -1;
                        }
                        response = currentAwaiter.GetResult();
                        if (response != null)
                        {
                            // Messages are shown first; then printing, gate, green light and a
                            // grid reload with "QueryPreInfo" follow in that order, each only if
                            // its flag is set.
                            owner.ShowAndDisplay(response?.NotifyMessage, response?.LEDMessage, response?.VoiceMessage);
                            if (response.PrintReport)
                            {
                                owner.PrintRecordById(PlateNumber);
                            }
                            if (response.OpenGate)
                            {
                                // Setting GateLocked is the gate action here, the same flag
                                // ConfirmOpenGate sets before it sends gate commands.
                                owner.GateLocked = true;
                            }
                            if (response.TurnGreenLight)
                            {
                                owner.TurnGreenLight(true, true);
                            }
                            owner.LoadMainGridAsync("QueryPreInfo");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures are logged with the configured customizer key and not rethrown,
                        // since this async void method has no caller to receive them.
                        Weighing.LogHelper.Error(string.Concat("MainForm调用定制", owner.sysOptions.CustomizerKey, "抛出过磅结束异常: ", ex.Message));
                    }
                }
            }
            catch (Exception ex)
            {
                State = -2;
                Builder.SetException(ex);
                return;
            }
            State = -2;
            Builder.SetResult();
        }

        [DebuggerHidden]
        void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
        {
            Builder.SetStateMachine(stateMachine);
        }
    }

    private sealed class CarHeightUpdater
    {
        public Control Target;

        internal void SetText(string text)
        {
            Target.Text = text;
        }
    }

    /// <summary>
    /// Writes one of two statistics texts into a label, chosen by a fragment of its name.
    /// </summary>
    private sealed class StatisticsLabelUpdater
    {
        public Control Target;

        public PanelRefresher PanelContext;

        internal void ApplyTexts()
        {
            // IndexOf > 0 needs the fragment after the first character, so "lblNumbersTo" matches
            // but "NumbersToday" does not. A name holding both fragments ends with SecondText.
            if (Target.Name.IndexOf("NumbersTo") > 0)
            {
                Target.Text = PanelContext.FirstText;
            }
            if (Target.Name.IndexOf("RepairPlate") > 0)
            {
                Target.Text = PanelContext.SecondText;
            }
        }
    }

    private sealed class DropDownFilterState
    {
        public ComboBox Combo;

        /// <summary>
        /// Keeps the drop-down items whose parent is the text now in the combo box, so a child list
        /// follows its parent's choice.
        /// </summary>
        internal bool MatchesParentName(DropDownListModel item)
        {
            return item.ParentName == Combo.Text;
        }
    }

    private sealed class FirstSlotContext
    {
        public Control Target;

        internal void SetText(string text)
        {
            Target.Text = text;
        }
    }

    private sealed class CodeHolder
    {
        public string Code;
    }

    private sealed class NameHolder
    {
        public string Name;
    }

    private sealed class LabelHolder
    {
        public string Label;
    }

    private sealed class ControlDetacher
    {
        public Control Target;

        public WeighingMainForm Owner;

        internal void DetachAndDisposeControl()
        {
            Owner.Controls.Remove(Target);
            Target.Dispose();
        }
    }

    private sealed class EntranceTimeContext
    {
        public int Minutes;

        public ConfirmGateContext Context;

        /// <summary>
        /// Passes Minutes times 60 to the export, so 5 becomes 300.
        /// </summary>
        internal void SaveTimedEntry()
        {
            FileNaming.ExportEntranceImages(Context.CarNumber, Context.Content, Context.IsManual, Minutes * 60);
        }
    }

    private sealed class LabelSetter
    {
        public Control Target;

        internal void SetText(string text)
        {
            Target.Text = text;
        }
    }

    private sealed class WeightHolder
    {
        public SydaDor.Entity.QRCodeWeightModel Weight;
    }

    private sealed class ControlInvokeContext
    {
        public Control Target;

        public WeighingMainForm Owner;
    }

    private sealed class ControlTextWriter
    {
        public Control Target;

        internal void WriteText(string text)
        {
            Target.Text = text;
        }
    }

    /// <summary>
    /// Asks the customizer whether a newly read plate is accepted. The plate is accepted by default
    /// whenever the customizer is skipped.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct AcceptPlateStateMachine : IAsyncStateMachine
    {
        public int State;

        public AsyncTaskMethodBuilder<bool> Builder;

        public WeighingMainForm Owner;

        public string PlateNumber;

        /// <summary>
        /// Starts true; it stays true when the call is skipped or the customizer throws before
        /// answering.
        /// </summary>
        private bool accepted;

        private TaskAwaiter<CustomizePlateResponse> awaiter;

        void IAsyncStateMachine.MoveNext()
        {
            CustomizePlateResponse response;
            WeighingMainForm owner;
            bool result;
            int state = State;
            owner = Owner;
            try
            {
                if (state != 0)
                {
                    accepted = true;
                }
                try
                {
                    // Skipped on first entry when there is no customizer, the plate is blank, or
                    // the system is not in in-out mode and the plate already has an incomplete
                    // order. Each of these gives true.
                    bool skip = state != 0 && (owner.GetCustomizer() == null || String.IsNullOrWhiteSpace(PlateNumber) || (!owner.sysOptions.IsInOut && weight_informationBLL.Instance.ExistsIncompletedOrder(PlateNumber)));
                    if (!skip)
                    {
                        TaskAwaiter<CustomizePlateResponse> currentAwaiter;
                        if (state != 0)
                        {
                            currentAwaiter = (owner.GetCustomizer()?.ProcessAfterNewPlateAsync(PlateNumber)).GetAwaiter();
                            if (!currentAwaiter.IsCompleted)
                            {
                                State = 0;
                                awaiter = currentAwaiter;
                                Builder.AwaitUnsafeOnCompleted(ref currentAwaiter, ref this);
                                return;
                            }
                        }
                        else
                        {
                            currentAwaiter = awaiter;
                            awaiter = default(TaskAwaiter<CustomizePlateResponse>);
                            State = -1;
                        }
                        response = currentAwaiter.GetResult();
                        // A null reply counts as rejection: accepted becomes false and an error
                        // naming the customizer key is shown instead of the reply's messages.
                        bool acceptPlate = response?.AcceptPlate ?? false;
                        accepted = acceptPlate;
                        if (response != null)
                        {
                            owner.ShowAndDisplay(response?.NotifyMessage, response?.LEDMessage, response?.VoiceMessage);
                        }
                        else
                        {
                            owner.ShowMsg(string.Concat("MainForm调用定制", owner.sysOptions.CustomizerKey, "异常"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are only logged; accepted keeps the value it had when the error
                    // occurred.
                    Weighing.LogHelper.Error(ex.Message);
                }
                result = accepted;
            }
            catch (Exception ex)
            {
                State = -2;
                Builder.SetException(ex);
                return;
            }
            State = -2;
            Builder.SetResult(result);
        }

        [DebuggerHidden]
        void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
        {
            Builder.SetStateMachine(stateMachine);
        }
    }

    private sealed class CarWidthUpdater
    {
        public Control Target;

        internal void WriteText(string text)
        {
            Target.Text = text;
        }
    }

    private sealed class PanelTextApplier
    {
        public Control Target;

        public PanelRefresher PanelContext;

        internal void ApplyPanelTexts()
        {
            if (Target.Name.IndexOf("NumbersTo") > 0)
            {
                Target.Text = PanelContext.FirstText;
            }
            if (Target.Name.IndexOf("RepairPlate") > 0)
            {
                Target.Text = PanelContext.SecondText;
            }
        }
    }

    /// <summary>
    /// Event handlers for one combo box, reaching the form through the EventForwarder's Owner.
    /// </summary>
    private sealed class ComboBinding
    {
        public ComboBox Combo;

        public EventForwarder Context;

        /// <summary>
        /// On click or leave the text saved in Tag is restored once and Tag is cleared. A null or
        /// empty Tag leaves the text as typed.
        /// </summary>
        internal void RestoreTagText(object sender, EventArgs e)
        {
            if (Combo.Tag != null && !string.IsNullOrEmpty(Combo.Tag.ToString()))
            {
                Combo.Text = Combo.Tag.ToString();
                Combo.Tag = null;
            }
        }

        /// <summary>
        /// On Return the Tag text is restored without clearing Tag. A Tab is then sent so focus
        /// moves to the next control.
        /// </summary>
        internal void RestoreTagText(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (Combo.Tag != null && !string.IsNullOrEmpty(Combo.Tag.ToString()))
                {
                    Combo.Text = Combo.Tag.ToString();
                }
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Loads the weighing record and the vehicle file data for the chosen plate, in that order.
        /// </summary>
        internal void CommitSelection(object sender, EventArgs e)
        {
            Context.Owner.LoadWeightByCarNumber(Combo.Text);
            Context.Owner.ApplyCarFileData(Combo.Text);
        }

        internal void CommitSelection(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Context.Owner.LoadWeightByCarNumber(Combo.Text);
                Context.Owner.ApplyCarFileData(Combo.Text);
            }
        }

        internal void CommitEntry(object sender, EventArgs e)
        {
            Context.Owner.LoadWeightByCarNumber(Combo.Text);
            Context.Owner.ApplyCarFileData(Combo.Text);
        }

        /// <summary>
        /// Code entry loads order data from the combo text; the key overload acts only on Return.
        /// </summary>
        internal void CommitCode(object sender, EventArgs e)
        {
            Context.Owner.ApplyOrderMaintainData(Combo.Text);
        }

        internal void CommitEntry(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Context.Owner.ApplyOrderMaintainData(Combo.Text);
            }
        }

        internal void CommitCodeOnLeave(object sender, EventArgs e)
        {
            Context.Owner.ApplyOrderMaintainData(Combo.Text);
        }
    }

    private sealed class FormCloser
    {
        public CameraPreviewForm Form;

        internal void CloseForm()
        {
            Form.Close();
        }
    }

    private sealed class SavedCarMatcher
    {
        public string Label;

        public string CarNumber;

        /// <summary>
        /// Equal plate numbers match, except that the fixed text "未报牌" never matches, even when
        /// CarNumber equals it.
        /// </summary>
        internal bool MatchesSavedCar(SavedCarNoInfo savedCar)
        {
            return savedCar.CarNo == CarNumber && savedCar.CarNo != "未报牌";
        }
    }

    private sealed class ComboBoxFillContext
    {
        public ComboBox Combo;

        public string Code;

        internal bool MatchesFieldName(FieldDefinitionModel field)
        {
            // Uses Contains rather than equality, so field "CarNo2" also matches combo "1_CarNo".
            return field.FieldName.Contains(Combo.Name.Replace("1_", string.Empty));
        }

        internal bool MatchesCode(DropDownListModel item)
        {
            // Case-insensitive compare via ToLower on both sides: code "ab1" matches "AB1".
            return item.FieldCode.ToLower() == Code.ToLower();
        }

        internal bool MatchesAnyText(DropDownListModel item)
        {
            // Substring search in the name or the code, case-sensitive, for filtering by typed
            // text.
            return item.FieldName.Contains(Code) || item.FieldCode.Contains(Code);
        }
    }

    private sealed class ItemHolder
    {
        public string Item;
    }

    private sealed class FieldControlRemover
    {
        public Control Target;

        public WeighingMainForm Owner;

        internal void RemoveAndDisposeField()
        {
            Owner.Controls.Remove(Target);
            Target.Dispose();
        }
    }

    private sealed class DataSetRefresher
    {
        public DataSet Data;

        public ConfirmGateContext Context;

        internal void RefreshData()
        {
            Context.Owner.PrintDirectionally(Data, Context.Owner.activeBridge);
        }
    }

    private sealed class NetPortIpFilter
    {
        public string Ip;

        /// <summary>
        /// Exact string compare of the IP address.
        /// </summary>
        internal bool MatchesIp(Weighing.NetPortModel port)
        {
            return port.Ip == Ip;
        }
    }

    private sealed class BytesSender
    {
        public WeighingMainForm Owner;

        public byte[] Data;

        internal void SendData2()
        {
            Owner.ReadSerialPortData(Data);
        }
    }

    private sealed class ControlContext
    {
        public Control Target;

        public WeighingMainForm Owner;
    }

    private sealed class ConfigureState
    {
        public WeighingMainForm Owner;

        public DataRow[] Rows;

        /// <summary>
        /// Both senders pass the camera number from the first row's F_CamareNo column and differ
        /// only in the source label. Rows must hold at least one row.
        /// </summary>
        internal void SendToFirstChannel(byte[] data)
        {
            FrameReader.HandleFrame(Owner, "射频抓拍", Rows[0]["F_CamareNo"].ToString(), data);
        }

        internal void SendToSecondChannel(byte[] data)
        {
            FrameReader.HandleFrame(Owner, "摄像头抓拍", Rows[0]["F_CamareNo"].ToString(), data);
        }
    }

    [StructLayout(LayoutKind.Auto)]
    private partial struct AsyncCoilWriter : IAsyncStateMachine
    {
        public int State;

        public AsyncVoidMethodBuilder Builder;

        public string Key;

        /// <summary>
        /// Shared map of tags to completion flags, keyed by string.
        /// </summary>
        public Dictionary<string, bool> CompletedTags;

        public WeighingMainForm Owner;

        public int DeviceAddress;
    }

    /// <summary>
    /// The delegates of the form that use nothing of an instance, made once and kept.
    /// </summary>
    [Serializable]
    private sealed class DelegateCache
    {
        /// <summary>
        /// One shared instance whose methods back the static delegate fields below.
        /// </summary>
        public static readonly DelegateCache Instance = new DelegateCache();

        /// <summary>
        /// The delegate fields start null. Callers fill them on first use with ?? and reuse them
        /// afterwards.
        /// </summary>
        public static Func<string, bool> StringIsValid;

        public static Func<DropDownListModel, string> DropDownLabelSelector;

        public static Func<CommPortEntity, bool> CommPortEnabledFilter;

        /// <summary>A file name that is not empty.</summary>
        internal bool IsNotEmpty(string file)
        {
            return !string.IsNullOrEmpty(file);
        }

        /// <summary>The text a drop-down item shows: its field name.</summary>
        internal string GetFieldName(DropDownListModel item)
        {
            return item.FieldName;
        }

        /// <summary>The serial device of weighbridge 1: the one with port 1's data-format settings.</summary>
        internal bool IsPrimarySerialDevice(SerialDeviceInfo device)
        {
            // A device with no data parameters never counts as the primary one.
            return device.DataParam != null && device.DataParam == WeighParams.MainParams.sp1_DataParam;
        }

        /// <summary>A picture more than one hour old by its creation time, as the snapshot folder is cleaned.</summary>
        internal bool IsExpiredFile(string file)
        {
            // Compares creation time plus one hour with the current local time; a file created at
            // 10:00 expires after 11:00.
            return new System.IO.FileInfo(file).CreationTime.AddHours(1d) < DateTime.Now;
        }

        /// <summary>Uploads again the records that the platform has not taken.</summary>
        internal void ReUploadPlatformData()
        {
            Weighing.UploadValraTra.Instance.ReUpLoadThread();
        }

        internal bool IsCommPortEnabled(CommPortEntity port)
        {
            // The Enble flag alone marks a port as enabled.
            return port.Enble;
        }
    }
}
