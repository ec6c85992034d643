/*
 * Provides a small fixed dialog of test buttons and input indicators that drives device outputs
 * through the main weighing form, which must already be open. Eight buttons share one click
 * handler. The handler picks its action from the clicked button's Name and from the main form's
 * MaxRetries value: it can queue coil writes, pulse a camera alarm output through
 * ActivateIoOutput, or set paired flags on the main form, and some buttons also send traffic-light
 * commands to each cached LED device. A one-second timer, started on Load, recolours four labels
 * from the main form's InputStates. Device handles, channel settings and flags all live on the
 * main form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DeviceKit.Device;
using Weighing;

/// <summary>
/// Keeps no device state of its own; every action reads or writes fields of FWeigh, so its
/// behaviour depends entirely on the main form's current values.
/// </summary>
public sealed class WeighbridgeForm : Form
{
    private System.ComponentModel.IContainer components;
    private GroupBox groupBox53;
    private Label tb_16039;
    private GroupBox groupBox3;
    private Button btnHttpReq;
    private Button btn_16029;
    private GroupBox groupBoxALL;
    private Button btnAllOn;
    private Button btnAllOff;
    private Label tb_34588;
    private Label tb_34590;
    private Label tb_34589;
    private GroupBox groupAll;
    private Button btnAlarmAllON;
    private Button btnAlarmAll;
    private GroupBox groupBox25;
    private Button btnRedOff;
    private Button btnRedOn;
    private Label label31;
    private Label tb_34589_srv;
    private Label label43;
    private Label label42;
    private Timer timer1;
    private GroupBox groupBoxReadDown;
    private Button btnReadDown;
    /// <summary>
    /// Resolved once, during construction, from Application.OpenForms by name. The as-cast yields
    /// null if no open form has that name or it is not a WeighingMainForm, and the click handler
    /// and timer would then fail on first use.
    /// </summary>
    private readonly WeighingMainForm FWeigh = Application.OpenForms[StringResources.GetString(1031706480)] as WeighingMainForm;
    private readonly SysOptions Optinos = OptionsHelper.Options;
    /// <summary>
    /// Builds the controls before the escape and skin calls, so both receive a fully populated
    /// form.
    /// </summary>
    public WeighbridgeForm()
    {
        InitializeComponent();

        this.EscapeToQuit();

        SkinManager.ApplySkin(this, true);
    }

    /// <summary>
    /// Translation runs before the timer is enabled, and the indicator refresh only starts here,
    /// once the form loads.
    /// </summary>
    private void WeighbridgeForm_Load(object sender, EventArgs e)
    {
        LogHelper.Trace(StringResources.GetString(1031675401));
        MultiLanguage.Translate(this.Name, this, true);
        timer1.Enabled = true;
    }
    /// <summary>
    /// Shared Click handler for eight buttons. It acts only when Weighbridge_Clicked is 1, then
    /// dispatches on btn.Name and on FWeigh.MaxRetries. Names containing a marker resource form one
    /// group that exits early. The rest run a one-off output or flag step and then an LED step for
    /// each cached LED device.
    /// </summary>
    private void btn_16029_Click(object sender, EventArgs e)
    {
        Button btn = (Button)sender;
        LogHelper.Trace(StringResources.GetString(1031675632) + btn.Text + StringResources.GetString(1031675615));

        // A fresh helper is created per click and only used to build the coil command objects that
        // get queued.
        IOmodule.IOmodule IO = new IOmodule.IOmodule();
        // IP and LEDIndex live outside the LED loop, so a match from an earlier check or item
        // carries over; -1 means no channel setting has matched yet.
        string IP = string.Empty;
        int LEDIndex = -1;

        // Only the value 1 does anything; 2, 3, 4 and every other value leave the switch with no
        // effect.
        switch (WeighParams.MainParams.Weighbridge_Clicked)
        {
            case 1:
                // Buttons whose Name contains resource 1031675594 are handled in this block only
                // and leave the switch at its break, so they never reach the LED loop.
                if (btn.Name.Contains(StringResources.GetString(1031675594)))
                {
                    if (btn.Name == StringResources.GetString(1031675579))
                    {
                        // MaxRetries selects the path. At 0 the handler queues coil writes, at 1
                        // it drives a camera alarm output, and at 2 or 3 it changes main-form
                        // flags; any other value does nothing for these four names.
                        if (FWeigh.MaxRetries == 0)
                        {
                            // Queues two writes to coil 1281, 0xFF00 then 0x0000, in that order.
                            // This handler only enqueues; nothing here sends or dequeues them.
                            FWeigh.PendingCoilCommands.Enqueue(IO.WriteCoil(FWeigh.GateIds[0], 1281, 0xFF00, StringResources.GetString(1031675245)));
                            FWeigh.PendingCoilCommands.Enqueue(IO.WriteCoil(FWeigh.GateIds[0], 1281, 0x0000, StringResources.GetString(1031675245)));
                        }
                        else if (FWeigh.MaxRetries == 1)
                        {
                            // The resource string is compared with the camera channel settings
                            // inside ActivateIoOutput to decide which alarm output, if any, is
                            // driven.
                            ActivateIoOutput(StringResources.GetString(1031675229));
                        }
                        else if (FWeigh.MaxRetries == 2 || FWeigh.MaxRetries == 3)
                        {
                            // IsDebug and IsManualMode are kept exclusive: setting one clears the
                            // other, and a click while the flag is already true changes nothing.
                            if (FWeigh.IsDebug == false)
                            {
                                FWeigh.IsDebug = true;
                                FWeigh.IsManualMode = false;
                            }
                        }
                    }
                    else if (btn.Name == StringResources.GetString(1031675567))
                    {
                        if (FWeigh.MaxRetries == 0)
                        {
                            FWeigh.PendingCoilCommands.Enqueue(IO.WriteCoil(FWeigh.GateIds[0], 1282, 0xFF00, StringResources.GetString(1031675245)));
                            FWeigh.PendingCoilCommands.Enqueue(IO.WriteCoil(FWeigh.GateIds[0], 1282, 0x0000, StringResources.GetString(1031675245)));
                        }
                        else if (FWeigh.MaxRetries == 1)
                        {
                            ActivateIoOutput(StringResources.GetString(1031675210));
                        }
                        else if (FWeigh.MaxRetries == 2 || FWeigh.MaxRetries == 3)
                        {
                            // Mirror of the IsDebug branch: IsManualMode is set and IsDebug
                            // cleared, only when IsManualMode was false.
                            if (FWeigh.IsManualMode == false)
                            {
                                FWeigh.IsManualMode = true;
                                FWeigh.IsDebug = false;
                            }
                        }
                    }
                    else if (btn.Name == StringResources.GetString(1031675538))
                    {
                        if (FWeigh.MaxRetries == 0)
                        {
                            FWeigh.PendingCoilCommands.Enqueue(IO.WriteCoil(FWeigh.GateIds[0], 1283, 0xFF00, StringResources.GetString(1031675245)));
                            FWeigh.PendingCoilCommands.Enqueue(IO.WriteCoil(FWeigh.GateIds[0], 1283, 0x0000, StringResources.GetString(1031675245)));
                        }
                        else if (FWeigh.MaxRetries == 1)
                        {
                            ActivateIoOutput(StringResources.GetString(1031675195));
                        }
                        else if (FWeigh.MaxRetries == 2 || FWeigh.MaxRetries == 3)
                        {
                            // IsAutoWeigh and IsLocked form a second exclusive pair, switched the
                            // same way as IsDebug and IsManualMode.
                            if (FWeigh.IsAutoWeigh == false)
                            {
                                FWeigh.IsAutoWeigh = true;
                                FWeigh.IsLocked = false;
                            }
                        }
                    }
                    else if (btn.Name == StringResources.GetString(1031675526))
                    {
                        if (FWeigh.MaxRetries == 0)
                        {
                            FWeigh.PendingCoilCommands.Enqueue(IO.WriteCoil(FWeigh.GateIds[0], 1284, 0xFF00, StringResources.GetString(1031675245)));
                            FWeigh.PendingCoilCommands.Enqueue(IO.WriteCoil(FWeigh.GateIds[0], 1284, 0x0000, StringResources.GetString(1031675245)));
                        }
                        else if (FWeigh.MaxRetries == 1)
                        {
                            ActivateIoOutput(StringResources.GetString(1031675176));
                        }
                        else if (FWeigh.MaxRetries == 2 || FWeigh.MaxRetries == 3)
                        {
                            if (FWeigh.IsLocked == false)
                            {
                                FWeigh.IsLocked = true;
                                FWeigh.IsAutoWeigh = false;
                            }
                        }
                    }
                    // Exits the switch for any name in this group, including one that contains the
                    // marker but equals none of the four names compared above.
                    break;
                }

                // The coil command or alarm output and the flag change run once per click,
                // whatever the number of cached LEDs.
                if (btn.Name == StringResources.GetString(1031675161))
                {
                    // Here the two buttons of a pair share one coil with opposite values. The
                    // btn_16029 name writes 0xFF00 to coil 1285, and the btnHttpReq name writes
                    // 0x0000 to the same coil. MaxRetries 4 is accepted in this group but not in
                    // the one above.
                    switch (FWeigh.MaxRetries)
                    {
                        case 0:
                            // A single write is queued, not a pair as in the first group.
                            FWeigh.PendingCoilCommands.Enqueue(IO.WriteCoil(FWeigh.GateIds[0], 1285, 0xFF00, StringResources.GetString(1031675245)));
                            break;
                        case 1:
                            // At 1 the handler both pulses the matching alarm output and sets the
                            // flag; at 2 to 4 it only sets the flag.
                            ActivateIoOutput(StringResources.GetString(1031675291));
                            FWeigh.IsPrinting = true;
                            break;
                        case 2:
                        case 3:
                        case 4:
                            FWeigh.IsPrinting = true;
                            break;
                    }
                }
                else if (btn.Name == StringResources.GetString(1031675141))
                {
                    switch (FWeigh.MaxRetries)
                    {
                        case 0:
                            FWeigh.PendingCoilCommands.Enqueue(IO.WriteCoil(FWeigh.GateIds[0], 1285, 0x0000, StringResources.GetString(1031675245)));
                            break;
                        case 1:
                            // Uses the same resource string as the btnAllOn branch, so both select
                            // the same configured alarm output.
                            ActivateIoOutput(StringResources.GetString(1031674946));
                            FWeigh.IsAlarm = true;
                            break;
                        case 2:
                        case 3:
                        case 4:
                            FWeigh.IsAlarm = true;
                            break;
                    }
                }
                else if (btn.Name == StringResources.GetString(1031675360))
                {
                    // Pairs with the next branch on coil 1287: this name writes 0xFF00 and the
                    // btnAllOn name writes 0x0000.
                    switch (FWeigh.MaxRetries)
                    {
                        case 0:
                            FWeigh.PendingCoilCommands.Enqueue(IO.WriteCoil(FWeigh.GateIds[0], 1287, 0xFF00, StringResources.GetString(1031675245)));
                            break;
                        case 1:
                            ActivateIoOutput(StringResources.GetString(1031674933));
                            FWeigh.IsOverload = true;
                            break;

                        case 2:
                        case 3:
                        case 4:
                            FWeigh.IsOverload = true;
                            break;
                    }
                }
                else if (btn.Name == StringResources.GetString(1031675340))
                {
                    switch (FWeigh.MaxRetries)
                    {
                        case 0:
                            FWeigh.PendingCoilCommands.Enqueue(IO.WriteCoil(FWeigh.GateIds[0], 1287, 0x0000, StringResources.GetString(1031675245)));
                            break;
                        case 1:
                            ActivateIoOutput(StringResources.GetString(1031674946));
                            FWeigh.IsUnderload = true;
                            break;

                        case 2:
                        case 3:
                        case 4:
                            FWeigh.IsUnderload = true;
                            break;
                    }
                }
                else if (btn.Name == StringResources.GetString(1031675307))
                {
                    // Runs regardless of MaxRetries. The ref arguments let ResetWeighingState
                    // replace the main form's packet, stack, count and slot fields directly, not
                    // just change their contents.
                    FWeigh.ResetWeighingState(FWeigh.GateIds[0], FWeigh.CarContextOne, ref FWeigh.ErrorPackets, ref FWeigh.LinePackets, ref FWeigh.FrameStack, ref FWeigh.RecordCount, ref FWeigh.ActiveCarSlot, FWeigh.StatusFlags);
                    LogHelper.Trace(StringResources.GetString(1031674916));
                }

                // The LED commands below run once per cached LED.
                foreach (var item in DeviceLedCache.GetInstance().GetCachedList())
                {
                    // The btn_16029 and btnHttpReq names use channel 0 settings, and the btnAllOff
                    // and btnAllOn names use channel 1. Each branch checks two LED models in turn:
                    // the first gets a raw byte command over a serial call, and the second goes
                    // through the main form's OpenTrafficLight.
                    if (btn.Name == StringResources.GetString(1031675161))
                    {
                        // Two settings keys are compared with the model string. If both match, the
                        // second wins because it overwrites IP, and IP then decides which serial
                        // call is used below.
                        if (FWeigh.ChannelSettings[0][StringResources.GetString(1031675274)] == StringResources.GetString(1031675271))
                        {
                            IP = StringResources.GetString(1031669467);
                            LEDIndex = 0;
                        }

                        if (FWeigh.ChannelSettings[0][StringResources.GetString(1031674990)] == StringResources.GetString(1031675271))
                        {
                            IP = StringResources.GetString(1031669461);
                            LEDIndex = 0;
                        }

                        // LEDIndex > -1 only shows that some check matched, possibly for the other
                        // model or an earlier item, because IP and LEDIndex are not reset per
                        // item. A zero device handle skips the send.
                        if (item.F_Model == StringResources.GetString(1031675271) && LEDIndex > -1 && FWeigh.deviceHandles[LEDIndex] != IntPtr.Zero)
                        {
                            // The RS232 call is used when IP equals resource 1031669461; for any
                            // other IP, including one carried over from an earlier item, the other
                            // serial call is used.
                            byte[] ArrayTemp_OpenAll = LedDll.TrafficLightOpen(true);

                            if (IP == StringResources.GetString(1031669461))
                            {
                                ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(FWeigh.deviceHandles[LEDIndex], ArrayTemp_OpenAll, (uint)ArrayTemp_OpenAll.Length);
                            }
                            else
                            {
                                ipcsdk.ICE_IPCSDK_TransSerialPort(FWeigh.deviceHandles[LEDIndex], ArrayTemp_OpenAll, (uint)ArrayTemp_OpenAll.Length);
                            }
                        }

                        // IP and LEDIndex are reassigned for the second model only if a setting
                        // matches it; otherwise the values from the first model's checks remain in
                        // force.
                        if (FWeigh.ChannelSettings[0][StringResources.GetString(1031675274)] == StringResources.GetString(1031674971))
                        {
                            IP = StringResources.GetString(1031669467);
                            LEDIndex = 0;
                        }

                        if (FWeigh.ChannelSettings[0][StringResources.GetString(1031674990)] == StringResources.GetString(1031674971))
                        {
                            IP = StringResources.GetString(1031669461);
                            LEDIndex = 0;
                        }

                        if (item.F_Model == StringResources.GetString(1031674971) && LEDIndex > -1 && FWeigh.deviceHandles[LEDIndex] != IntPtr.Zero)
                        {
                            // The second argument is 0 for this name and 255 for the btnHttpReq
                            // name, which shares channel 0.
                            FWeigh.OpenTrafficLight(0, 0, IP, LEDIndex);
                        }
                    }
                    else if (btn.Name == StringResources.GetString(1031675141))
                    {
                        if (FWeigh.ChannelSettings[0][StringResources.GetString(1031675274)] == StringResources.GetString(1031675271))
                        {
                            IP = StringResources.GetString(1031669467);
                            LEDIndex = 0;
                        }
                        if (FWeigh.ChannelSettings[0][StringResources.GetString(1031674990)] == StringResources.GetString(1031675271))
                        {
                            IP = StringResources.GetString(1031669461);
                            LEDIndex = 0;
                        }
                        if (item.F_Model == StringResources.GetString(1031675271) && LEDIndex > -1 && FWeigh.deviceHandles[LEDIndex] != IntPtr.Zero)
                        {
                            // Same path as the opening command above, but with the byte array from
                            // TrafficLightOpen(false).
                            byte[] TempClose = LedDll.TrafficLightOpen(false);

                            if (IP == StringResources.GetString(1031669461))
                            {
                                ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(FWeigh.deviceHandles[LEDIndex], TempClose, (uint)TempClose.Length);
                            }
                            else
                            {
                                ipcsdk.ICE_IPCSDK_TransSerialPort(FWeigh.deviceHandles[LEDIndex], TempClose, (uint)TempClose.Length);
                            }
                        }

                        if (FWeigh.ChannelSettings[0][StringResources.GetString(1031675274)] == StringResources.GetString(1031674971))
                        {
                            IP = StringResources.GetString(1031669467);
                            LEDIndex = 0;
                        }
                        if (FWeigh.ChannelSettings[0][StringResources.GetString(1031674990)] == StringResources.GetString(1031674971))
                        {
                            IP = StringResources.GetString(1031669461);
                            LEDIndex = 0;
                        }
                        if (item.F_Model == StringResources.GetString(1031674971) && LEDIndex > -1 && FWeigh.deviceHandles[LEDIndex] != IntPtr.Zero)
                        {
                            // Example: if ChannelSettings[0] under key 1031674990 equals model
                            // 1031674971, the item has that model and deviceHandles[0] is
                            // non-zero, then IP becomes resource 1031669461 and LEDIndex 0, giving
                            // OpenTrafficLight(0, 255, IP, 0).
                            FWeigh.OpenTrafficLight(0, 255, IP, LEDIndex);
                        }
                    }
                    else if (btn.Name == StringResources.GetString(1031675360))
                    {
                        // Channel 1 and device handle index 1 are used for these two names,
                        // otherwise the same sequence as the channel 0 branches.
                        if (FWeigh.ChannelSettings[1][StringResources.GetString(1031675274)] == StringResources.GetString(1031675271))
                        {
                            IP = StringResources.GetString(1031669467);
                            LEDIndex = 1;
                        }
                        if (FWeigh.ChannelSettings[1][StringResources.GetString(1031674990)] == StringResources.GetString(1031675271))
                        {
                            IP = StringResources.GetString(1031669461);
                            LEDIndex = 1;
                        }
                        if (item.F_Model == StringResources.GetString(1031675271) && LEDIndex > -1 && FWeigh.deviceHandles[LEDIndex] != IntPtr.Zero)
                        {
                            byte[] ArrayTemp_OpenAll = LedDll.TrafficLightOpen(true);

                            if (IP == StringResources.GetString(1031669461))
                            {
                                ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(FWeigh.deviceHandles[LEDIndex], ArrayTemp_OpenAll, (uint)ArrayTemp_OpenAll.Length);
                            }
                            else
                            {
                                ipcsdk.ICE_IPCSDK_TransSerialPort(FWeigh.deviceHandles[LEDIndex], ArrayTemp_OpenAll, (uint)ArrayTemp_OpenAll.Length);
                            }
                        }
                        if (FWeigh.ChannelSettings[1][StringResources.GetString(1031675274)] == StringResources.GetString(1031674971))
                        {
                            IP = StringResources.GetString(1031669467);
                            LEDIndex = 1;
                        }

                        if (FWeigh.ChannelSettings[1][StringResources.GetString(1031674990)] == StringResources.GetString(1031674971))
                        {
                            IP = StringResources.GetString(1031669461);
                            LEDIndex = 1;
                        }
                        if (item.F_Model == StringResources.GetString(1031674971) && LEDIndex > -1 && FWeigh.deviceHandles[LEDIndex] != IntPtr.Zero)
                        {
                            FWeigh.OpenTrafficLight(0, 0, IP, LEDIndex);
                        }
                    }
                    else if (btn.Name == StringResources.GetString(1031675340))
                    {
                        if (FWeigh.ChannelSettings[1][StringResources.GetString(1031675274)] == StringResources.GetString(1031675271))
                        {
                            IP = StringResources.GetString(1031669467);
                            LEDIndex = 1;
                        }
                        if (FWeigh.ChannelSettings[1][StringResources.GetString(1031674990)] == StringResources.GetString(1031675271))
                        {
                            IP = StringResources.GetString(1031669461);
                            LEDIndex = 1;
                        }
                        if (item.F_Model == StringResources.GetString(1031675271) && LEDIndex > -1 && FWeigh.deviceHandles[LEDIndex] != IntPtr.Zero)
                        {
                            byte[] TempClose = LedDll.TrafficLightOpen(false);

                            if (IP == StringResources.GetString(1031669461))
                            {
                                ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(FWeigh.deviceHandles[LEDIndex], TempClose, (uint)TempClose.Length);
                            }
                            else
                            {
                                ipcsdk.ICE_IPCSDK_TransSerialPort(FWeigh.deviceHandles[LEDIndex], TempClose, (uint)TempClose.Length);
                            }
                        }
                        if (FWeigh.ChannelSettings[1][StringResources.GetString(1031675274)] == StringResources.GetString(1031674971))
                        {
                            IP = StringResources.GetString(1031669467);
                            LEDIndex = 1;
                        }

                        if (FWeigh.ChannelSettings[1][StringResources.GetString(1031674990)] == StringResources.GetString(1031674971))
                        {
                            IP = StringResources.GetString(1031669461);
                            LEDIndex = 1;
                        }
                        if (item.F_Model == StringResources.GetString(1031674971) && LEDIndex > -1 && FWeigh.deviceHandles[LEDIndex] != IntPtr.Zero)
                        {
                            FWeigh.OpenTrafficLight(0, 255, IP, LEDIndex);
                        }
                    }
                }

                // Reached by names outside the marker group, after the single output step and the
                // per-LED step; with no cached LEDs only the output step has run.
                break;

            case 2:
            case 3:
            case 4:
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Finds which camera channel has Str configured under one of two keys, then drives that
    /// output. A handle-type camera goes through ControlAlarmOut, and an index-type camera through
    /// SetIOOutputAuto. Example: left camera is handle-type and its second key equals Str, so ID =
    /// deviceHandles[0], gBflag = 1, and ControlAlarmOut(deviceHandles[0], 1) is called.
    /// </summary>
    public void ActivateIoOutput(string Str)
    {
        IntPtr SdkServer1 = IntPtr.Zero; IntPtr SdkServer2 = IntPtr.Zero;
        int CameraHandle1 = 0; int CameraHandle2 = 0;

        // Select is indexed at [0], so at least one row must come back. The column value decides
        // whether the left camera is addressed by IntPtr handle or by integer index.
        var tmpCapLeftType = WeighParams.MainParams.CaptureCamera.Select(StringResources.GetString(1031674881))[0][StringResources.GetString(1031675117)].ToString();
        if (tmpCapLeftType == StringResources.GetString(1031671755))
        {
            SdkServer1 = FWeigh.deviceHandles[0];
        }
        else
        {
            CameraHandle1 = FWeigh.deviceIndexes[0];
        }
        var tmpCapRightType = WeighParams.MainParams.CaptureCamera.Select(StringResources.GetString(1031675097))[0][StringResources.GetString(1031675117)].ToString();
        if (tmpCapRightType == StringResources.GetString(1031671755))
        {
            SdkServer2 = FWeigh.deviceHandles[1];
        }
        else
        {
            CameraHandle2 = FWeigh.deviceIndexes[1];
        }

        // 99 in gBflag and AlarmIndex marks that no channel setting matched Str; the calls at the
        // end are skipped on that value.
        IntPtr ID = IntPtr.Zero;
        int dhId = -1;
        uint gBflag = 99;
        int AlarmIndex = 99;

        if (tmpCapLeftType == StringResources.GetString(1031671755))
        {
            // Array.IndexOf maps the handle back to its first position in deviceHandles to pick
            // the settings row. The first key gives output 0 and the second output 1, and a later
            // match overwrites an earlier one.
            if (FWeigh.ChannelSettings[System.Array.IndexOf(FWeigh.deviceHandles, SdkServer1)][StringResources.GetString(1031675077)] == Str)
            {
                ID = SdkServer1; gBflag = 0x00;
            }
            if (FWeigh.ChannelSettings[System.Array.IndexOf(FWeigh.deviceHandles, SdkServer1)][StringResources.GetString(1031675071)] == Str)
            {
                ID = SdkServer1; gBflag = 0x01;
            }
        }
        else
        {
            if (FWeigh.ChannelSettings[System.Array.IndexOf(FWeigh.deviceIndexes, CameraHandle1)][StringResources.GetString(1031675077)] == Str)
            {
                dhId = CameraHandle1;
                AlarmIndex = 0;
            }
            if (FWeigh.ChannelSettings[System.Array.IndexOf(FWeigh.deviceIndexes, CameraHandle1)][StringResources.GetString(1031675071)] == Str)
            {
                dhId = CameraHandle1; AlarmIndex = 1;
            }
        }
        // The right camera is checked after the left, so if both cameras have Str configured, the
        // right camera's output is the one used for its SDK type.
        if (tmpCapRightType == StringResources.GetString(1031671755))
        {
            if (FWeigh.ChannelSettings[System.Array.IndexOf(FWeigh.deviceHandles, SdkServer2)][StringResources.GetString(1031675077)] == Str)
            {
                ID = SdkServer2; gBflag = 0x00;
            }
            if (FWeigh.ChannelSettings[System.Array.IndexOf(FWeigh.deviceHandles, SdkServer2)][StringResources.GetString(1031675071)] == Str)
            {
                ID = SdkServer2; gBflag = 0x01;
            }
        }
        else
        {
            if (FWeigh.ChannelSettings[System.Array.IndexOf(FWeigh.deviceIndexes, CameraHandle2)][StringResources.GetString(1031675077)] == Str)
            {
                dhId = CameraHandle2;
                AlarmIndex = 0;
            }
            if (FWeigh.ChannelSettings[System.Array.IndexOf(FWeigh.deviceIndexes, CameraHandle2)][StringResources.GetString(1031675071)] == Str)
            {
                dhId = CameraHandle2;
                AlarmIndex = 1;
            }
        }

        // Both SDK calls can run in one invocation when one camera is handle-type and the other
        // index-type and each matched.
        if (ID != IntPtr.Zero && gBflag != 99)
        {
            ipcsdk.ICE_IPCSDK_ControlAlarmOut(ID, gBflag);
        }
        // AlarmIndex still at 99 means no index-type channel matched, and that skips this call.
        if (dhId != 0 && AlarmIndex != 99)
        {
            VzClientSDK.VzLPRClient_SetIOOutputAuto(dhId, AlarmIndex, 1000);
        }
    }

    /// <summary>
    /// Runs every 1000 ms once Load enables the timer, and only reads FWeigh.InputStates, which
    /// must hold at least seven entries.
    /// </summary>
    private void Timer1_Tick(object sender, EventArgs e)
    {
        // Input 6 uses inverted colours compared with inputs 0 and 1: true shows red here, while
        // true shows lime for those two.
        if (FWeigh.InputStates[6] == true)
        {
            tb_16039.ForeColor = Color.Red;
            tb_34589.ForeColor = Color.Red;
        }
        else
        {
            tb_16039.ForeColor = Color.Lime;
            tb_34589.ForeColor = Color.Lime;
        }

        // Inputs 0 and 1 each drive one label, lime when true and red when false.
        if (FWeigh.InputStates[0] == true)
        {
            tb_34590.ForeColor = Color.Lime;
        }
        else
        {
            tb_34590.ForeColor = Color.Red;
        }

        if (FWeigh.InputStates[1] == true)
        {
            tb_34588.ForeColor = Color.Lime;
        }
        else
        {
            tb_34588.ForeColor = Color.Red;
        }
    }

    /// <summary>
    /// timer1 was created with the components container, so disposing it here also disposes the
    /// timer and ends the ticks that read FWeigh.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the controls, assigns each button's Name from resources, and wires
    /// eight buttons to the shared click handler. Those Name values must stay equal to the strings
    /// the handler compares, or the clicks silently do nothing. It also sets timer1 to 1000 ms and
    /// hooks Tick and Load.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.groupBox53 = new System.Windows.Forms.GroupBox();
        this.tb_34589_srv = new System.Windows.Forms.Label();
        this.label43 = new System.Windows.Forms.Label();
        this.label42 = new System.Windows.Forms.Label();
        this.label31 = new System.Windows.Forms.Label();
        this.tb_34588 = new System.Windows.Forms.Label();
        this.tb_34590 = new System.Windows.Forms.Label();
        this.tb_34589 = new System.Windows.Forms.Label();
        this.tb_16039 = new System.Windows.Forms.Label();
        this.groupBox3 = new System.Windows.Forms.GroupBox();
        this.btnHttpReq = new System.Windows.Forms.Button();
        this.btn_16029 = new System.Windows.Forms.Button();
        this.groupBoxALL = new System.Windows.Forms.GroupBox();
        this.btnAllOn = new System.Windows.Forms.Button();
        this.btnAllOff = new System.Windows.Forms.Button();
        this.groupAll = new System.Windows.Forms.GroupBox();
        this.btnAlarmAllON = new System.Windows.Forms.Button();
        this.btnAlarmAll = new System.Windows.Forms.Button();
        this.groupBox25 = new System.Windows.Forms.GroupBox();
        this.btnRedOff = new System.Windows.Forms.Button();
        this.btnRedOn = new System.Windows.Forms.Button();
        this.timer1 = new System.Windows.Forms.Timer(this.components);
        this.groupBoxReadDown = new System.Windows.Forms.GroupBox();
        this.btnReadDown = new System.Windows.Forms.Button();

        this.groupBox53.SuspendLayout();
        this.groupBox3.SuspendLayout();
        this.groupBoxALL.SuspendLayout();
        this.groupAll.SuspendLayout();
        this.groupBox25.SuspendLayout();
        this.groupBoxReadDown.SuspendLayout();
        this.SuspendLayout();
        // 
        // groupBox53
        // 
        this.groupBox53.Controls.Add(this.tb_34589_srv);
        this.groupBox53.Controls.Add(this.label43);
        this.groupBox53.Controls.Add(this.label42);
        this.groupBox53.Controls.Add(this.label31);
        this.groupBox53.Controls.Add(this.tb_34588);
        this.groupBox53.Controls.Add(this.tb_34590);
        this.groupBox53.Controls.Add(this.tb_34589);
        this.groupBox53.Controls.Add(this.tb_16039);
        this.groupBox53.ForeColor = System.Drawing.Color.White;
        this.groupBox53.Location = new System.Drawing.Point(10, 7);
        this.groupBox53.Name = StringResources.GetString(1031675049);
        this.groupBox53.Size = new System.Drawing.Size(167, 158);
        this.groupBox53.TabIndex = 5;
        this.groupBox53.TabStop = false;
        this.groupBox53.Text = StringResources.GetString(1031675042);
        // 
        // tb_34589_srv
        // 
        this.tb_34589_srv.AutoSize = true;
        this.tb_34589_srv.Location = new System.Drawing.Point(50, 130);
        this.tb_34589_srv.Name = StringResources.GetString(1031714313);
        this.tb_34589_srv.Size = new System.Drawing.Size(49, 14);
        this.tb_34589_srv.TabIndex = 12;
        this.tb_34589_srv.Text = StringResources.GetString(1031675039);
        // 
        // label43
        // 
        this.label43.AutoSize = true;
        this.label43.Location = new System.Drawing.Point(50, 95);
        this.label43.Name = StringResources.GetString(1031714547);
        this.label43.Size = new System.Drawing.Size(49, 14);
        this.label43.TabIndex = 11;
        this.label43.Text = StringResources.GetString(1031675018);
        // 
        // label42
        // 
        this.label42.AutoSize = true;
        this.label42.Location = new System.Drawing.Point(50, 62);
        this.label42.Name = StringResources.GetString(1031714165);
        this.label42.Size = new System.Drawing.Size(49, 14);
        this.label42.TabIndex = 10;
        this.label42.Text = StringResources.GetString(1031674745);
        // 
        // label31
        // 
        this.label31.AutoSize = true;
        this.label31.Location = new System.Drawing.Point(50, 26);
        this.label31.Name = StringResources.GetString(1031714455);
        this.label31.Size = new System.Drawing.Size(49, 14);
        this.label31.TabIndex = 9;
        this.label31.Text = StringResources.GetString(1031674740);
        // 
        // tb_34588
        // 
        this.tb_34588.AutoSize = true;
        this.tb_34588.Font = new System.Drawing.Font(StringResources.GetString(1031706560), 18F);
        this.tb_34588.ForeColor = System.Drawing.Color.Lime;
        this.tb_34588.Location = new System.Drawing.Point(10, 125);
        this.tb_34588.Name = StringResources.GetString(1031674723);
        this.tb_34588.Size = new System.Drawing.Size(34, 24);
        this.tb_34588.TabIndex = 8;
        this.tb_34588.Text = StringResources.GetString(1031674710);
        // 
        // tb_34590
        // 
        this.tb_34590.AutoSize = true;
        this.tb_34590.Font = new System.Drawing.Font(StringResources.GetString(1031706560), 18F);
        this.tb_34590.ForeColor = System.Drawing.Color.Lime;
        this.tb_34590.Location = new System.Drawing.Point(10, 90);
        this.tb_34590.Name = StringResources.GetString(1031674689);
        this.tb_34590.Size = new System.Drawing.Size(34, 24);
        this.tb_34590.TabIndex = 7;
        this.tb_34590.Text = StringResources.GetString(1031674710);
        // 
        // tb_34589
        // 
        this.tb_34589.AutoSize = true;
        this.tb_34589.Font = new System.Drawing.Font(StringResources.GetString(1031706560), 18F);
        this.tb_34589.ForeColor = System.Drawing.Color.Lime;
        this.tb_34589.Location = new System.Drawing.Point(10, 57);
        this.tb_34589.Name = StringResources.GetString(1031674676);
        this.tb_34589.Size = new System.Drawing.Size(34, 24);
        this.tb_34589.TabIndex = 6;
        this.tb_34589.Text = StringResources.GetString(1031674710);
        // 
        // tb_16039
        // 
        this.tb_16039.AutoSize = true;
        this.tb_16039.Font = new System.Drawing.Font(StringResources.GetString(1031706560), 18F);
        this.tb_16039.ForeColor = System.Drawing.Color.Lime;
        this.tb_16039.Location = new System.Drawing.Point(10, 21);
        this.tb_16039.Name = StringResources.GetString(1031674651);
        this.tb_16039.Size = new System.Drawing.Size(34, 24);
        this.tb_16039.TabIndex = 5;
        this.tb_16039.Text = StringResources.GetString(1031674710);
        // 
        // groupBox3
        // 
        this.groupBox3.Controls.Add(this.btnHttpReq);
        this.groupBox3.Controls.Add(this.btn_16029);
        this.groupBox3.ForeColor = System.Drawing.Color.White;
        this.groupBox3.Location = new System.Drawing.Point(9, 170);
        this.groupBox3.Name = StringResources.GetString(1031674638);
        this.groupBox3.Size = new System.Drawing.Size(167, 91);
        this.groupBox3.TabIndex = 6;
        this.groupBox3.TabStop = false;
        this.groupBox3.Text = StringResources.GetString(1031674875);
        // 
        // btnHttpReq
        // 
        this.btnHttpReq.ForeColor = System.Drawing.Color.Black;
        this.btnHttpReq.Location = new System.Drawing.Point(15, 52);
        this.btnHttpReq.Name = StringResources.GetString(1031675141);
        this.btnHttpReq.Size = new System.Drawing.Size(135, 30);
        this.btnHttpReq.TabIndex = 1;
        this.btnHttpReq.Text = StringResources.GetString(1031674856);
        this.btnHttpReq.UseVisualStyleBackColor = true;
        this.btnHttpReq.Click += new System.EventHandler(this.btn_16029_Click);
        // 
        // btn_16029
        // 
        this.btn_16029.ForeColor = System.Drawing.Color.Black;
        this.btn_16029.Location = new System.Drawing.Point(15, 18);
        this.btn_16029.Name = StringResources.GetString(1031675161);
        this.btn_16029.Size = new System.Drawing.Size(135, 30);
        this.btn_16029.TabIndex = 0;
        this.btn_16029.Text = StringResources.GetString(1031674853);
        this.btn_16029.UseVisualStyleBackColor = true;
        this.btn_16029.Click += new System.EventHandler(this.btn_16029_Click);
        // 
        // groupBoxALL
        // 
        this.groupBoxALL.Controls.Add(this.btnAllOn);
        this.groupBoxALL.Controls.Add(this.btnAllOff);
        this.groupBoxALL.ForeColor = System.Drawing.Color.White;
        this.groupBoxALL.Location = new System.Drawing.Point(9, 267);
        this.groupBoxALL.Name = StringResources.GetString(1031674846);
        this.groupBoxALL.Size = new System.Drawing.Size(167, 91);
        this.groupBoxALL.TabIndex = 7;
        this.groupBoxALL.TabStop = false;
        this.groupBoxALL.Text = StringResources.GetString(1031674827);
        // 
        // btnAllOn
        // 
        this.btnAllOn.ForeColor = System.Drawing.Color.Black;
        this.btnAllOn.Location = new System.Drawing.Point(15, 52);
        this.btnAllOn.Name = StringResources.GetString(1031675340);
        this.btnAllOn.Size = new System.Drawing.Size(135, 30);
        this.btnAllOn.TabIndex = 1;
        this.btnAllOn.Text = StringResources.GetString(1031674856);
        this.btnAllOn.UseVisualStyleBackColor = true;
        this.btnAllOn.Click += new System.EventHandler(this.btn_16029_Click);
        // 
        // btnAllOff
        // 
        this.btnAllOff.ForeColor = System.Drawing.Color.Black;
        this.btnAllOff.Location = new System.Drawing.Point(15, 18);
        this.btnAllOff.Name = StringResources.GetString(1031675360);
        this.btnAllOff.Size = new System.Drawing.Size(135, 30);
        this.btnAllOff.TabIndex = 0;
        this.btnAllOff.Text = StringResources.GetString(1031674853);
        this.btnAllOff.UseVisualStyleBackColor = true;
        this.btnAllOff.Click += new System.EventHandler(this.btn_16029_Click);
        // 
        // groupAll
        // 
        this.groupAll.Controls.Add(this.btnAlarmAllON);
        this.groupAll.Controls.Add(this.btnAlarmAll);
        this.groupAll.ForeColor = System.Drawing.Color.White;
        this.groupAll.Location = new System.Drawing.Point(7, 461);
        this.groupAll.Name = StringResources.GetString(1031674808);
        this.groupAll.Size = new System.Drawing.Size(167, 91);
        this.groupAll.TabIndex = 9;
        this.groupAll.TabStop = false;
        this.groupAll.Text = StringResources.GetString(1031674805);
        // 
        // btnAlarmAllON
        // 
        this.btnAlarmAllON.ForeColor = System.Drawing.Color.Black;
        this.btnAlarmAllON.Location = new System.Drawing.Point(15, 52);
        this.btnAlarmAllON.Name = StringResources.GetString(1031675526);
        this.btnAlarmAllON.Size = new System.Drawing.Size(135, 30);
        this.btnAlarmAllON.TabIndex = 1;
        this.btnAlarmAllON.Text = StringResources.GetString(1031674784);
        this.btnAlarmAllON.UseVisualStyleBackColor = true;
        this.btnAlarmAllON.Click += new System.EventHandler(this.btn_16029_Click);
        // 
        // btnAlarmAll
        // 
        this.btnAlarmAll.ForeColor = System.Drawing.Color.Black;
        this.btnAlarmAll.Location = new System.Drawing.Point(15, 18);
        this.btnAlarmAll.Name = StringResources.GetString(1031675538);
        this.btnAlarmAll.Size = new System.Drawing.Size(135, 30);
        this.btnAlarmAll.TabIndex = 0;
        this.btnAlarmAll.Text = StringResources.GetString(1031674781);
        this.btnAlarmAll.UseVisualStyleBackColor = true;
        this.btnAlarmAll.Click += new System.EventHandler(this.btn_16029_Click);
        // 
        // groupBox25
        // 
        this.groupBox25.Controls.Add(this.btnRedOff);
        this.groupBox25.Controls.Add(this.btnRedOn);
        this.groupBox25.ForeColor = System.Drawing.Color.White;
        this.groupBox25.Location = new System.Drawing.Point(7, 364);
        this.groupBox25.Name = StringResources.GetString(1031674774);
        this.groupBox25.Size = new System.Drawing.Size(167, 91);
        this.groupBox25.TabIndex = 8;
        this.groupBox25.TabStop = false;
        this.groupBox25.Text = StringResources.GetString(1031674755);
        // 
        // btnRedOff
        // 
        this.btnRedOff.ForeColor = System.Drawing.Color.Black;
        this.btnRedOff.Location = new System.Drawing.Point(15, 52);
        this.btnRedOff.Name = StringResources.GetString(1031675567);
        this.btnRedOff.Size = new System.Drawing.Size(135, 30);
        this.btnRedOff.TabIndex = 1;
        this.btnRedOff.Text = StringResources.GetString(1031674784);
        this.btnRedOff.UseVisualStyleBackColor = true;
        this.btnRedOff.Click += new System.EventHandler(this.btn_16029_Click);
        // 
        // btnRedOn
        // 
        this.btnRedOn.ForeColor = System.Drawing.Color.Black;
        this.btnRedOn.Location = new System.Drawing.Point(15, 18);
        this.btnRedOn.Name = StringResources.GetString(1031675579);
        this.btnRedOn.Size = new System.Drawing.Size(135, 30);
        this.btnRedOn.TabIndex = 0;
        this.btnRedOn.Text = StringResources.GetString(1031674781);
        this.btnRedOn.UseVisualStyleBackColor = true;
        this.btnRedOn.Click += new System.EventHandler(this.btn_16029_Click);
        // 
        // timer1
        // 
        this.timer1.Interval = 1000;
        this.timer1.Tick += new System.EventHandler(Timer1_Tick);
        // 
        // groupBoxReadDown
        // 
        this.groupBoxReadDown.Controls.Add(this.btnReadDown);
        this.groupBoxReadDown.ForeColor = System.Drawing.Color.White;
        this.groupBoxReadDown.Location = new System.Drawing.Point(6, 567);
        this.groupBoxReadDown.Name = StringResources.GetString(1031709091);
        this.groupBoxReadDown.Size = new System.Drawing.Size(167, 91);
        this.groupBoxReadDown.TabIndex = 10;
        this.groupBoxReadDown.TabStop = false;
        this.groupBoxReadDown.Text = StringResources.GetString(1031674494);
        // 
        // btnReadDown
        // 
        this.btnReadDown.ForeColor = System.Drawing.Color.Black;
        this.btnReadDown.Location = new System.Drawing.Point(15, 18);
        this.btnReadDown.Name = StringResources.GetString(1031675307);
        this.btnReadDown.Size = new System.Drawing.Size(135, 30);
        this.btnReadDown.TabIndex = 0;
        this.btnReadDown.Text = StringResources.GetString(1031674494);
        this.btnReadDown.UseVisualStyleBackColor = true;
        // 
        // WeighbridgeForm
        // 

        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.ClientSize = new System.Drawing.Size(185, 636);

        this.Controls.Add(this.groupBoxReadDown);
        this.Controls.Add(this.groupAll);
        this.Controls.Add(this.groupBox25);
        this.Controls.Add(this.groupBoxALL);
        this.Controls.Add(this.groupBox3);
        this.Controls.Add(this.groupBox53);

        this.Font = new System.Drawing.Font(StringResources.GetString(1031706560), 10F);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.KeyPreview = true;
        this.Location = new System.Drawing.Point(500, 300);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResources.GetString(1031674475);
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = StringResources.GetString(1031674458);
        this.Load += new System.EventHandler(this.WeighbridgeForm_Load);


        this.groupBox53.ResumeLayout(false);
        this.groupBox53.PerformLayout();
        this.groupBox3.ResumeLayout(false);
        this.groupBoxALL.ResumeLayout(false);
        this.groupAll.ResumeLayout(false);
        this.groupBox25.ResumeLayout(false);
        this.groupBoxReadDown.ResumeLayout(false);
        this.ResumeLayout(false);

    }
}
