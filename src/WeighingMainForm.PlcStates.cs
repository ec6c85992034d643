/*
 * Reacts to PLC signals for the weighing form and keeps the last seen input, status and mode bit
 * masks in ErrorCount, SuccessCount and SkipCount. Each Apply call first acts on the current bit
 * levels, where that method has level handling, then compares the new mask with the stored one to
 * act on edges, and stores the new mask last so the next call sees the right previous value. Input
 * edges start camera recording or mark entries in captureRequested. The rest writes customer
 * deduction records, mirrors raw bytes as hex into an open settings form, passes PLC key presses
 * to the goods selector, and evaluates configured up and down expressions for the selected
 * weighbridge.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Weighbridge;
using Weighing;
using Weighing.BLL;
using Weighing.BLL.Process;
using Weighing.Entity;
using DeviceKit.Device;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    /// <summary>
    /// Returns false after showing a message when the customer name has no match or when the
    /// statement affects no rows, and true otherwise. The balance written into the record is the
    /// recharge entry's CurrentAmount, or 0 when no entry matches both code and name.
    /// </summary>
    private bool SaveDeductionRecord(string recordNo, string custName, decimal amount)
    {
        string custCode;
        CustInfoModel custInfo;
        string sql;
        string deductionText = StringResources.gwx(1031727494);
        custInfo = cardPresetService.GetCustInfoByName(custName);
        if (custInfo == null)
        {
            MessageBox.Show(StringResources.gwx(1031798303));
            return false;
        }
        custCode = custInfo.CustCode;
        decimal balance;
        balance = 0M;
        RechangeInfoEntity recharge = RechangeInfoBLL.Instance.Get(x => x.CustNumber == custCode && x.CustName == custName);
        if (recharge != null)
        {
            balance = recharge.CurrentAmount.ToDecimal();
        }
        // A positive amount uses one format whose arguments leave out the amount, with recordNo
        // appended after the formatted text. Zero or a negative amount goes to the other format,
        // which takes recordNo and amount as arguments. For example, amount 0 takes the second
        // form.
        sql = string.Empty;
        if (amount > 0M)
        {
            sql = StringResources.gwx(1031798518) + string.Format(StringResources.gwx(1031798108), new object[] { SqlEscape(custCode), SqlEscape(custName), balance, deductionText, DateTime.Now.ToString(StringResources.gwx(1031703269)), UserLoginManager.UserName }) + StringResources.gwx(1031798255) + SqlEscape(recordNo) + StringResources.gwx(1031722182);
        }
        else
        {
            sql = StringResources.gwx(1031798518) + string.Format(StringResources.gwx(1031798218), new object[] { SqlEscape(recordNo), SqlEscape(custCode), SqlEscape(custName), amount, balance, deductionText, DateTime.Now.ToString(StringResources.gwx(1031703269)), UserLoginManager.UserName });
        }
        // Execute's return value is taken as the affected row count, so 0 is treated as failure.
        if (T_ConsigneeDeductionRecordBLL.Instance.Execute(sql, new object[0]) == 0)
        {
            MessageBox.Show(StringResources.gwx(1031798154));
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns the input mask stored by the last ApplyInputState call, or the field's initial value
    /// before any call.
    /// </summary>
    public int GetInputState()
    {
        return this.ErrorCount;
    }

    /// <summary>
    /// SelectedMode gates every bit: a bit that is not enabled there is ignored in both the level
    /// pass and the edge pass. In the level pass, an axle channel is switched only when its
    /// deviceId equals the identifier tied to that bit. For example, with SelectedMode 0x41, a
    /// stored mask of 0 and state 0x01, channels matching bit 0 start weighing and InputStates[0]
    /// becomes true. If IsOpenInfraRed is off, channels matching bit 0x40 also start weighing,
    /// because that bit is clear.
    /// </summary>
    public void ApplyInputState(int state)
    {
        // For bit 1, channel weighing follows the bit level directly. Setting it raises one flag
        // and clears another. Clearing it reverses those two and also raises a third flag.
        if ((this.SelectedMode & 1) > 0)
        {
            if (this.LeftAxleChannel.deviceId == StringResources.gwx(1031670981))
            {
                this.LeftAxleChannel.SetWeighing((state & 1) > 0);
            }
            if (this.RightAxleChannel.deviceId == StringResources.gwx(1031670981))
            {
                this.RightAxleChannel.SetWeighing((state & 1) > 0);
            }
            if ((state & 1) > 0)
            {
                this.StatusFlags[StringResources.gwx(1031780696)] = true;
                this.StatusFlags[StringResources.gwx(1031780685)] = false;
                this.InputStates[0] = true;
            }
            else
            {
                this.StatusFlags[StringResources.gwx(1031780696)] = false;
                this.StatusFlags[StringResources.gwx(1031780685)] = true;
                this.StatusFlags[StringResources.gwx(1031780658)] = true;
                this.InputStates[0] = false;
            }
        }
        // Bits 2 and 4 only drive matching channels; they touch no StatusFlags or InputStates
        // entry.
        if ((this.SelectedMode & 2) > 0)
        {
            if (this.LeftAxleChannel.deviceId == StringResources.gwx(1031670964))
            {
                this.LeftAxleChannel.SetWeighing((state & 2) > 0);
            }
            if (this.RightAxleChannel.deviceId == StringResources.gwx(1031670964))
            {
                this.RightAxleChannel.SetWeighing((state & 2) > 0);
            }
        }
        if ((this.SelectedMode & 4) > 0)
        {
            if (this.LeftAxleChannel.deviceId == StringResources.gwx(1031670934))
            {
                this.LeftAxleChannel.SetWeighing((state & 4) > 0);
            }
            if (this.RightAxleChannel.deviceId == StringResources.gwx(1031670934))
            {
                this.RightAxleChannel.SetWeighing((state & 4) > 0);
            }
        }
        // Bit 8 mirrors bit 1's handling but writes InputStates[1].
        if ((this.SelectedMode & 8) > 0)
        {
            if (this.LeftAxleChannel.deviceId == StringResources.gwx(1031670951))
            {
                this.LeftAxleChannel.SetWeighing((state & 8) > 0);
            }
            if (this.RightAxleChannel.deviceId == StringResources.gwx(1031670951))
            {
                this.RightAxleChannel.SetWeighing((state & 8) > 0);
            }
            if ((state & 8) > 0)
            {
                this.StatusFlags[StringResources.gwx(1031797865)] = true;
                this.StatusFlags[StringResources.gwx(1031780623)] = false;
                this.InputStates[1] = true;
            }
            else
            {
                this.StatusFlags[StringResources.gwx(1031797865)] = false;
                this.InputStates[1] = false;
                this.StatusFlags[StringResources.gwx(1031780623)] = true;
                this.StatusFlags[StringResources.gwx(1031780852)] = true;
            }
        }
        // The infrared bits are normalised first: IsOpenInfraRed inverts the raw level. Matching
        // channels then weigh only while the normalised value is false. A true value raises one
        // flag and sets InputStates[6] false, while false clears that flag, raises another and
        // sets InputStates[6] true.
        if ((this.SelectedMode & 0x40) > 0)
        {
            bool infraredOne = (state & 0x40) > 0;
            if (sysOptions.IsOpenInfraRed)
            {
                infraredOne = !infraredOne;
            }
            if (this.LeftAxleChannel.deviceId == StringResources.gwx(1031670649))
            {
                this.LeftAxleChannel.SetWeighing(!infraredOne);
            }
            if (this.RightAxleChannel.deviceId == StringResources.gwx(1031670649))
            {
                this.RightAxleChannel.SetWeighing(!infraredOne);
            }
            if (infraredOne)
            {
                this.StatusFlags[StringResources.gwx(1031780817)] = true;
                this.InputStates[6] = false;
            }
            else
            {
                this.StatusFlags[StringResources.gwx(1031780817)] = false;
                this.StatusFlags[StringResources.gwx(1031780801)] = true;
                this.InputStates[6] = true;
            }
        }
        // Same handling as bit 0x40, but for the second infrared bit, its own channel identifier,
        // and InputStates[7].
        if ((this.SelectedMode & 0x80) > 0)
        {
            bool infraredTwo = (state & 0x80) > 0;
            if (sysOptions.IsOpenInfraRed)
            {
                infraredTwo = !infraredTwo;
            }
            if (this.LeftAxleChannel.deviceId == StringResources.gwx(1031670632))
            {
                this.LeftAxleChannel.SetWeighing(!infraredTwo);
            }
            if (this.RightAxleChannel.deviceId == StringResources.gwx(1031670632))
            {
                this.RightAxleChannel.SetWeighing(!infraredTwo);
            }
            if (infraredTwo)
            {
                this.StatusFlags[StringResources.gwx(1031780639)] = true;
                this.InputStates[7] = false;
            }
            else
            {
                this.StatusFlags[StringResources.gwx(1031780639)] = false;
                this.StatusFlags[StringResources.gwx(1031780776)] = true;
                this.InputStates[7] = true;
            }
        }
        Logger logger = LogManager.GetLogger(StringResources.gwx(1031702616));
        // ErrorCount still holds the previous mask here, so each XOR-style comparison below sees
        // only bits that changed in this call. An unchanged mask skips all edge handling.
        if (this.ErrorCount != state)
        {
            DataRow[] cameras;
            // Rising edge on bit 1 starts recording on the cameras selected for the current
            // weighbridge and this input. The falling edge instead marks each of those cameras in
            // captureRequested.
            if (((state & 1) != (this.ErrorCount & 1)) && ((this.SelectedMode & 1) > 0))
            {
                // The DataTable.Select filter is built by concatenating Weighbridge_Clicked
                // between two fixed fragments. The suffix differs per input bit, which picks that
                // input's camera rows.
                cameras = this.weighParams.CaptureCamera.Select(StringResources.gwx(1031797850) + this.weighParams.Weighbridge_Clicked.ToString() + StringResources.gwx(1031797801));
                if ((state & 1) > 0)
                {
                    logger.Trace(StringResources.gwx(1031797910));
                    ProcessRealPlayRecords(cameras, StringResources.gwx(1031797623), false);
                }
                else
                {
                    logger.Trace(StringResources.gwx(1031797599));
                    for (int i = 0; i < cameras.Length; i++)
                    {
                        // The camera slot comes from a column value with a fixed substring
                        // removed, parsed as an integer, minus 1. For example, a remaining "3"
                        // gives slot 2. Text that is not numeric after the removal throws
                        // FormatException, and a slot outside captureRequested throws
                        // IndexOutOfRangeException.
                        int index = Convert.ToInt32(cameras[i][StringResources.gwx(1031793304)].ToString().Replace(StringResources.gwx(1031797564), string.Empty)) - 1;
                        this.captureRequested[index] = true;
                    }
                }
            }
            // Bits 2, 4 and 8 repeat the bit 1 pattern: rising edges start recording and falling
            // edges mark capture, each with its own filter suffix.
            if (((state & 2) != (this.ErrorCount & 2)) && ((this.SelectedMode & 2) > 0))
            {
                cameras = this.weighParams.CaptureCamera.Select(StringResources.gwx(1031797850) + this.weighParams.Weighbridge_Clicked.ToString() + StringResources.gwx(1031797546));
                if ((state & 2) > 0)
                {
                    logger.Trace(StringResources.gwx(1031797643));
                    ProcessRealPlayRecords(cameras, StringResources.gwx(1031797623), false);
                }
                else
                {
                    logger.Trace(StringResources.gwx(1031797352));
                    for (int i = 0; i < cameras.Length; i++)
                    {
                        int index = Convert.ToInt32(cameras[i][StringResources.gwx(1031793304)].ToString().Replace(StringResources.gwx(1031797564), string.Empty)) - 1;
                        this.captureRequested[index] = true;
                    }
                }
            }
            if (((state & 4) != (this.ErrorCount & 4)) && ((this.SelectedMode & 4) > 0))
            {
                cameras = this.weighParams.CaptureCamera.Select(StringResources.gwx(1031797850) + this.weighParams.Weighbridge_Clicked.ToString() + StringResources.gwx(1031797321));
                if ((state & 4) > 0)
                {
                    logger.Trace(StringResources.gwx(1031797430));
                    ProcessRealPlayRecords(cameras, StringResources.gwx(1031797623), false);
                }
                else
                {
                    logger.Trace(StringResources.gwx(1031797399));
                    for (int i = 0; i < cameras.Length; i++)
                    {
                        int index = Convert.ToInt32(cameras[i][StringResources.gwx(1031793304)].ToString().Replace(StringResources.gwx(1031797564), string.Empty)) - 1;
                        this.captureRequested[index] = true;
                    }
                }
            }
            if (((state & 8) != (this.ErrorCount & 8)) && ((this.SelectedMode & 8) > 0))
            {
                cameras = this.weighParams.CaptureCamera.Select(StringResources.gwx(1031797850) + this.weighParams.Weighbridge_Clicked.ToString() + StringResources.gwx(1031797108));
                if ((state & 8) > 0)
                {
                    logger.Trace(StringResources.gwx(1031797205));
                    ProcessRealPlayRecords(cameras, StringResources.gwx(1031797623), false);
                }
                else
                {
                    logger.Trace(StringResources.gwx(1031797170));
                    for (int i = 0; i < cameras.Length; i++)
                    {
                        int index = Convert.ToInt32(cameras[i][StringResources.gwx(1031793304)].ToString().Replace(StringResources.gwx(1031797564), string.Empty)) - 1;
                        this.captureRequested[index] = true;
                    }
                }
            }
            // Bits 0x10 and 0x20 only produce a trace on their rising edge; they drive no cameras.
            if (((state & 0x10) != (this.ErrorCount & 0x10)) && ((this.SelectedMode & 0x10) > 0) && ((state & 0x10) > 0))
            {
                logger.Trace(StringResources.gwx(1031797139));
            }
            if (((state & 0x20) != (this.ErrorCount & 0x20)) && ((this.SelectedMode & 0x20) > 0) && ((state & 0x20) > 0))
            {
                logger.Trace(StringResources.gwx(1031796860));
            }
            // For infrared bits the edge roles are the reverse of bits 1 to 8. After
            // IsOpenInfraRed normalisation, a true value marks capture and a false value starts
            // recording.
            if (((state & 0x40) != (this.ErrorCount & 0x40)) && ((this.SelectedMode & 0x40) > 0))
            {
                cameras = this.weighParams.CaptureCamera.Select(StringResources.gwx(1031797850) + this.weighParams.Weighbridge_Clicked.ToString() + StringResources.gwx(1031796825));
                bool blocked = (state & 0x40) > 0;
                if (this.sysOptions.IsOpenInfraRed)
                {
                    blocked = !blocked;
                }
                if (blocked)
                {
                    logger.Trace(StringResources.gwx(1031796934));
                    for (int i = 0; i < cameras.Length; i++)
                    {
                        int index = Convert.ToInt32(cameras[i][StringResources.gwx(1031793304)].ToString().Replace(StringResources.gwx(1031797564), string.Empty)) - 1;
                        this.captureRequested[index] = true;
                    }
                }
                else
                {
                    logger.Trace(StringResources.gwx(1031796903));
                    ProcessRealPlayRecords(cameras, StringResources.gwx(1031797623), false);
                }
            }
            if (((state & 0x80) != (this.ErrorCount & 0x80)) && ((this.SelectedMode & 0x80) > 0))
            {
                cameras = this.weighParams.CaptureCamera.Select(StringResources.gwx(1031797850) + this.weighParams.Weighbridge_Clicked.ToString() + StringResources.gwx(1031796868));
                bool blocked = (state & 0x80) > 0;
                if (this.sysOptions.IsOpenInfraRed)
                {
                    blocked = !blocked;
                }
                if (blocked)
                {
                    logger.Trace(StringResources.gwx(1031735269));
                    for (int i = 0; i < cameras.Length; i++)
                    {
                        int index = Convert.ToInt32(cameras[i][StringResources.gwx(1031793304)].ToString().Replace(StringResources.gwx(1031797564), string.Empty)) - 1;
                        this.captureRequested[index] = true;
                    }
                }
                else
                {
                    logger.Trace(StringResources.gwx(1031735234));
                    ProcessRealPlayRecords(cameras, StringResources.gwx(1031797623), false);
                }
            }
        }
        // Storing the mask last is what makes the comparisons above edge-triggered; moving it
        // earlier would hide every change.
        this.ErrorCount = state;
    }

    /// <summary>
    /// Returns the status mask stored by the last ApplyStatusState call.
    /// </summary>
    public int GetStatusState()
    {
        return this.SuccessCount;
    }

    /// <summary>
    /// Bits 1 to 8 act only when set: each raises a flag and clears one bool, and a cleared bit
    /// resets nothing. Bits 0x10 and 0x20 act on both levels, writing InputStates[2] and
    /// InputStates[3] either way. For example, state 0x10 raises one flag, clears IsPrinting and
    /// sets InputStates[2] true. Because 0x20 is clear, another flag is raised, InputStates[3]
    /// becomes false and IsUnderload is cleared.
    /// </summary>
    public void ApplyStatusState(int state)
    {
        if ((state & 1) > 0)
        {
            this.StatusFlags[StringResources.gwx(1031789873)] = true;
            this.IsDebug = false;
        }
        if ((state & 2) > 0)
        {
            this.StatusFlags[StringResources.gwx(1031789845)] = true;
            this.IsManualMode = false;
        }
        if ((state & 4) > 0)
        {
            this.StatusFlags[StringResources.gwx(1031786515)] = true;
            this.IsAutoWeigh = false;
        }
        if ((state & 8) > 0)
        {
            this.StatusFlags[StringResources.gwx(1031790045)] = true;
            this.IsLocked = false;
        }
        if ((state & 0x10) > 0)
        {
            this.StatusFlags[StringResources.gwx(1031781036)] = true;
            this.IsPrinting = false;
            this.InputStates[2] = true;
        }
        else
        {
            this.StatusFlags[StringResources.gwx(1031781058)] = true;
            this.IsAlarm = false;
            this.InputStates[2] = false;
        }
        if ((state & 0x20) > 0)
        {
            this.StatusFlags[StringResources.gwx(1031780721)] = true;
            this.InputStates[3] = true;
            this.IsOverload = false;
        }
        else
        {
            this.StatusFlags[StringResources.gwx(1031781015)] = true;
            this.InputStates[3] = false;
            this.IsUnderload = false;
        }
        Logger logger = LogManager.GetLogger(StringResources.gwx(1031702616));
        if (this.SuccessCount != state)
        {
            // Only bits 1 to 8 check IsTraceEnabled, and they trace only on a rising edge. Bits
            // 0x10 and 0x20 trace both edges.
            if ((((state & 1) != (this.SuccessCount & 1)) && ((state & 1) > 0)) && logger.IsTraceEnabled)
            {
                logger.Trace(StringResources.gwx(1031735203));
            }
            if ((((state & 2) != (this.SuccessCount & 2)) && ((state & 2) > 0)) && logger.IsTraceEnabled)
            {
                logger.Trace(StringResources.gwx(1031735168));
            }
            if ((((state & 4) != (this.SuccessCount & 4)) && ((state & 4) > 0)) && logger.IsTraceEnabled)
            {
                logger.Trace(StringResources.gwx(1031734881));
            }
            if ((((state & 8) != (this.SuccessCount & 8)) && ((state & 8) > 0)) && logger.IsTraceEnabled)
            {
                logger.Trace(StringResources.gwx(1031734862));
            }
            if ((state & 0x10) != (this.SuccessCount & 0x10))
            {
                if ((state & 0x10) > 0)
                {
                    logger.Trace(StringResources.gwx(1031734831));
                }
                else
                {
                    logger.Trace(StringResources.gwx(1031734792));
                }
            }
            if ((state & 0x20) != (this.SuccessCount & 0x20))
            {
                if ((state & 0x20) > 0)
                {
                    logger.Trace(StringResources.gwx(1031735029));
                }
                else
                {
                    logger.Trace(StringResources.gwx(1031735006));
                }
            }
        }
        // Stored last so the next call compares against this mask.
        this.SuccessCount = state;
    }

    /// <summary>
    /// Returns the mode mask stored by the last ApplyModeState call; EvaluateConditions reads bits
    /// 1 and 2 of it through this method.
    /// </summary>
    public int GetModeState()
    {
        return this.SkipCount;
    }

    /// <summary>
    /// Acts only on rising edges of bits 1, 2, 4 and 8; a mask that is unchanged or only falling
    /// does nothing beyond being stored.
    /// </summary>
    public void ApplyModeState(int state)
    {
        Logger logger = LogManager.GetLogger(StringResources.gwx(1031702616));
        if (this.SkipCount != state)
        {
            if (((state & 1) != (this.SkipCount & 1)) && ((state & 1) > 0))
            {
                logger.Trace(StringResources.gwx(1031734971));
                // AxleFlags[0] makes the tag reload happen once. It is cleared after
                // LoadColumnSettings fills the five-slot ChannelOneTags array, so later rising
                // edges skip the reload until the flag is set true again.
                if (this.AxleFlags[0])
                {
                    this.ChannelOneTags = new string[] { "", "", "", "", "" };
                    LoadColumnSettings(StringResources.gwx(1031669008), this.StatusFlags, ref this.ChannelOneTags);
                    this.AxleFlags[0] = false;
                    logger.Trace(StringResources.gwx(1031734936));
                }
                // The flag is raised only when IsReady is set and no car slot is active, which
                // ActiveCarSlot marks with -1.
                if (this.IsReady && (this.ActiveCarSlot == -1))
                {
                    this.IsMuted = true;
                }
            }
            if (((state & 2) != (this.SkipCount & 2)) && ((state & 2) > 0))
            {
                logger.Trace(StringResources.gwx(1031734593));
            }
            // Same as the bit 1 branch but with a different column-settings key, and it sets
            // IsSpeaking instead of IsMuted.
            if (((state & 4) != (this.SkipCount & 4)) && ((state & 4) > 0))
            {
                logger.Trace(StringResources.gwx(1031734574));
                if (this.AxleFlags[0])
                {
                    this.ChannelOneTags = new string[] { "", "", "", "", "" };
                    LoadColumnSettings(StringResources.gwx(1031705532), this.StatusFlags, ref this.ChannelOneTags);
                    this.AxleFlags[0] = false;
                    logger.Trace(StringResources.gwx(1031734543));
                }
                if (this.IsReady && (this.ActiveCarSlot == -1))
                {
                    this.IsSpeaking = true;
                }
            }
            if (((state & 8) != (this.SkipCount & 8)) && ((state & 8) > 0))
            {
                logger.Trace(StringResources.gwx(1031734708));
            }
        }
        this.SkipCount = state;
    }

    private void OnIndicatorsChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
    }

    /// <summary>
    /// Traces the message with a fixed prefix only when state is 0; any other value is ignored.
    /// </summary>
    public void LogZeroState(int state, string message)
    {
        if (state == 0)
        {
            LogHelper.Trace(StringResources.gwx(1031734677) + message);
        }
    }

    /// <summary>
    /// The receive time is updated under lockObject before anything else, so it changes even when
    /// no settings form is open or the display step throws. Exceptions are logged and not rethrown.
    /// </summary>
    public void AppendHexToLog(byte[] data)
    {
        try
        {
            lock (this.lockObject)
            {
                this.lastDataTime = DateTime.Now;
            }
            // BitConverter.ToString joins bytes as hyphen-separated pairs before the Replace; for
            // example, {0x0A, 0x1B} gives "0A-1B".
            string hex = BitConverter.ToString(data).Replace(StringResources.gwx(1031728674), string.Empty);
            PlcSettingsForm form = FormHelper.FindOpenedForm<PlcSettingsForm>();
            if (form != null)
            {
                // Once the box holds more than 1000 characters it is emptied before the next
                // append, so its length stays near 1000 plus one entry.
                if (form.logTextBox.Text.Length > 0x3e8)
                {
                    // Control.Invoke runs the update synchronously on the control's UI thread when
                    // the caller is on another thread.
                    if (form.logTextBox.InvokeRequired)
                    {
                        Action<string> setText = delegate (string text) {
                            form.logTextBox.Text = text;
                        };
                        form.logTextBox.Invoke(setText, new object[] { string.Empty });
                    }
                    else
                    {
                        form.logTextBox.Text = string.Empty;
                    }
                }
                if (form.logTextBox.InvokeRequired)
                {
                    Action<string> appendText = delegate (string text) {
                        form.logTextBox.AppendText(text);
                    };
                    form.logTextBox.Invoke(appendText, new object[] { (hex + StringResources.gwx(1031709456)) });
                }
                else
                {
                    form.logTextBox.AppendText(hex + StringResources.gwx(1031709456));
                }
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(StringResources.gwx(1031734670) + ex.ToString());
        }
    }

    /// <summary>
    /// Every key event is tracked. The key code is passed to the selector only when the selector is
    /// in Selecting status, the key is pressed and the key name matches one fixed value. After a
    /// successful pick with non-null goods, the goods name is shown through OnControlMouseMove.
    /// </summary>
    public void TrackSelection(string key, int code, bool pressed)
    {
        try
        {
            LogHelper.Track(string.Format(StringResources.gwx(1031734379), new object[] { key, code, pressed, this.goodsSelector.SelectStatus }));
            if ((this.goodsSelector.SelectStatus == ActionStatus.Selecting) && (pressed && (key == StringResources.gwx(1031734308))))
            {
                string selection = code.ToString();
                this.goodsSelector.PLCSelect(selection);
                if (this.goodsSelector.GoodsSelected && (this.goodsSelector.SelectedGoods != null))
                {
                    OnControlMouseMove(StringResources.gwx(1031674187), this.goodsSelector.SelectedGoods.GoodsName);
                }
            }
        }
        catch (Exception ex)
        {
            // On any failure, the operator is informed through the message box, the message queue
            // and the LED. The first gate's weighing state is then reset using CarContextOne and
            // the packet, frame and record counters passed by ref.
            LogHelper.Error(StringResources.gwx(1031734300) + ex.ToString());
            ShowMsg(StringResources.gwx(1031734279));
            this.messageQueue.Enqueue(StringResources.gwx(1031734498));
            LedDisplay(this.CarContextOne.GetCarInfo().CarNumber, StringResources.gwx(1031794744), StringResources.gwx(1031734441), StringResources.gwx(1031794707));
            ResetWeighingState(this.GateIds[0], this.CarContextOne, ref this.ErrorPackets, ref this.LinePackets, ref this.FrameStack, ref this.RecordCount, ref this.ActiveCarSlot, this.StatusFlags);
        }
    }

    /// <summary>
    /// Every flag is cleared first, so the recording check below passes whenever its key is present
    /// in flags. A key missing from the dictionary throws KeyNotFoundException. Condition tokens
    /// are matched with IndexOf, so a token inside longer text also matches.
    /// </summary>
    public void ResetAndCapture(string conditions, int channel, ref Dictionary<string, bool> flags, string prefix)
    {
        // Copying the keys into a list lets the loop assign values without enumerating the
        // dictionary's live key collection.
        foreach (string flagKey in new List<string>(flags.Keys))
        {
            flags[flagKey] = false;
        }
        DataRow[] cameras = this.weighParams.CaptureCamera.Select(StringResources.gwx(1031797850) + this.weighParams.Weighbridge_Clicked.ToString() + StringResources.gwx(1031734438));
        if ((conditions.IndexOf(StringResources.gwx(1031734133)) > -1) && !flags[StringResources.gwx(1031734133)])
        {
            ProcessRealPlayRecords(cameras, prefix + StringResources.gwx(1031694623), false);
            flags[StringResources.gwx(1031734133)] = true;
        }
        if (conditions.IndexOf(StringResources.gwx(1031734119)) > -1)
        {
            // With no matching cameras the method returns before raising the capture flag, so that
            // flag stays false from the clearing loop.
            if (cameras.Length < 1)
            {
                return;
            }
            for (int i = 0; i < cameras.Length; i++)
            {
                int index = Convert.ToInt32(cameras[i][StringResources.gwx(1031793304)].ToString().Replace(StringResources.gwx(1031797564), string.Empty)) - 1;
                this.captureRequested[index] = true;
            }
            flags[StringResources.gwx(1031734119)] = true;
        }
    }

    /// <summary>
    /// Only the result keys whose tokens appear in conditions are written, and any other entries in
    /// results are left as they were.
    /// </summary>
    public void EvaluateConditions(string conditions, ref Dictionary<string, bool> results)
    {
        // Weighbridge_Clicked values 1 to 4 select the bridge; any other value keeps
        // weighbridgeOne.
        Weighbridge.Weighbridge bridge = this.weighbridgeOne;
        switch (this.weighParams.Weighbridge_Clicked)
        {
            case 1:
                bridge = this.weighbridgeOne;
                break;

            case 2:
                bridge = this.weighbridgeTwo;
                break;

            case 3:
                bridge = this.weighbridgeThree;
                break;

            case 4:
                bridge = this.weighbridgeFour;
                break;
        }
        if (conditions.IndexOf(StringResources.gwx(1031734102)) > -1)
        {
            // The three up checks are: analysis result equals 6, the first instrument signal
            // exceeds Morethan1, and bit 1 of the stored mode mask is set.
            bool[] upChecks = new bool[3];
            if (this.GetDataAnalysisResult() == 6)
            {
                upChecks[0] = true;
            }
            else
            {
                upChecks[0] = false;
            }
            if (Convert.ToDouble(bridge.InstrumentSignal[0]) > this.weighParams.Morethan1)
            {
                upChecks[1] = true;
            }
            else
            {
                upChecks[1] = false;
            }
            if ((this.GetModeState() & 1) > 0)
            {
                upChecks[2] = true;
            }
            else
            {
                upChecks[2] = false;
            }
            // Placeholders in the GoUpcondition template are replaced one after another, each by
            // "True" or "False", and then the whole string is lowercased. For example, checks
            // true, false, true turn into "true", "false" and "true" in the expression that is
            // evaluated. Each later Replace searches the text left by the earlier ones.
            string upExpression = this.sysOptions.GoUpcondition.Replace(StringResources.gwx(1031705532), upChecks[0].ToString()).Replace(StringResources.gwx(1031669008), upChecks[1].ToString()).Replace(StringResources.gwx(1031684004), upChecks[2].ToString()).ToLower();
            if (this.EvaluateBoolExpression(upExpression, string.Empty))
            {
                results[StringResources.gwx(1031734102)] = true;
            }
            else
            {
                results[StringResources.gwx(1031734102)] = false;
            }
        }
        if (conditions.IndexOf(StringResources.gwx(1031734083)) > -1)
        {
            // The four down checks are: analysis result equals 5, the first signal is below
            // Lessthan1, the last continuous reading has fallen under three quarters of the stable
            // maximum, and bit 2 of the mode mask is set.
            bool[] downChecks = new bool[4];
            if (this.GetDataAnalysisResult() == 5)
            {
                downChecks[0] = true;
            }
            else
            {
                downChecks[0] = false;
            }
            if (Convert.ToDouble(bridge.InstrumentSignal[0]) < this.weighParams.Lessthan1)
            {
                downChecks[1] = true;
            }
            else
            {
                downChecks[1] = false;
            }
            // The Count guard keeps Max from throwing on an empty list; ContinuousValue1 must hold
            // at least one element. For example, a stable maximum of 40 gives a threshold of 30,
            // so a last reading of 25 sets the check true.
            if ((this.weighParams.StableValue1.Count > 0) && (this.weighParams.ContinuousValue1[this.weighParams.ContinuousValue1.Length - 1] < ((this.weighParams.StableValue1.Max() * 3.0) / 4.0)))
            {
                downChecks[2] = true;
            }
            else
            {
                downChecks[2] = false;
            }
            if ((this.GetModeState() & 2) > 0)
            {
                downChecks[3] = true;
            }
            else
            {
                downChecks[3] = false;
            }
            // This uses the same sequential substitution as the up expression, with a fourth
            // placeholder for the mode bit.
            string downExpression = this.sysOptions.GoDowncondition.Replace(StringResources.gwx(1031705532), downChecks[0].ToString()).Replace(StringResources.gwx(1031669008), downChecks[1].ToString()).Replace(StringResources.gwx(1031684004), downChecks[2].ToString()).Replace(StringResources.gwx(1031699569), downChecks[3].ToString()).ToLower();
            if (this.EvaluateBoolExpression(downExpression, string.Empty))
            {
                results[StringResources.gwx(1031734083)] = true;
            }
            else
            {
                results[StringResources.gwx(1031734083)] = false;
            }
        }
    }
}
