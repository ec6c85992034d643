/*
 * Carries process messages to the operator and forwards device events to the form. ShowProcessMsg
 * posts a message to a notice window on the UI thread, queues a filled-in copy for the poll tick's
 * worker and splits it into at most four LED lines. HidePaymentPanel closes the notice windows
 * that ShowMessagePanel opened. Vehicle sizes, max weight and weighbridge-one frames go to the
 * display, the car session and Port1. Mouse handlers reset retryDelay, the idle count that the
 * poll tick raises toward auto-lock.
 */
using DeviceKit.Device;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Data.Entity.Core.EntityClient;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL.Process;
using Weighing.Entity;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    /// <summary>
    /// Blank or whitespace messages do nothing. Otherwise the message goes either to a notice
    /// window on the UI thread (isShowOne) or to ShowMsg, and it is always queued and sent to the
    /// LED.
    /// </summary>
    public void ShowProcessMsg(string message, bool isShowOne)
    {
        if (!string.IsNullOrWhiteSpace(message))
        {
            if (isShowOne)
            {
                ShowMsgOnUiThread(message);
            }
            else
            {
                ShowMsg(message);
            }
            messageQueue.Enqueue(FillTemplate(message));
            // Splits on ASCII and full-width commas, periods and semicolons, and on spaces,
            // keeping empty pieces, so "A, B" yields "A", "" and "B". Missing pieces become empty
            // strings, and pieces after the fourth never reach the LED.
            string[] msgArr = message.Split(new char[] { ',', '，', '.', '。', ';', '；', ' ' });
            string text = (msgArr.Length > 0) ? msgArr[0] : string.Empty;
            string text2 = (msgArr.Length > 1) ? msgArr[1] : string.Empty;
            string text3 = (msgArr.Length > 2) ? msgArr[2] : string.Empty;
            string text4 = (msgArr.Length > 3) ? msgArr[3] : string.Empty;
            LedDisplay(text, text2, text3, text4);
        }
    }

    public void HideProcessMsg()
    {
        if (sysOptions.PaymentEnabled)
        {
            HideMsgOnUiThread();
        }
    }

    /// <summary>
    /// BeginInvoke returns at once and runs ShowMessagePanel on the form's UI thread, so process
    /// code on a worker thread can open a window without touching controls itself.
    /// </summary>
    private void ShowMsgOnUiThread(string str)
    {
        MessageInvoker meg = new MessageInvoker(ShowMessagePanel);
        BeginInvoke(meg, new object[] { str });
    }

    private void HideMsgOnUiThread()
    {
        PaymentHideInvoker d = new PaymentHideInvoker(HidePaymentPanel);
        BeginInvoke(d);
    }

    /// <summary>The vehicle-size service's reading: its dimensions are shown.</summary>
    private void OnVehicleInfoReceived(object sender, Vehicle vehicle)
    {
        ShowVehicleDimensions(vehicle);
    }

    private void ShowVehicleDimensions(Vehicle vehicle)
    {
        try
        {
            LogHelper.Track("卡口识别信息:" + Json.ToJson(vehicle));
            // Sizes are divided by 1000 and formatted to one decimal before the 米 suffix, so a
            // length of 4260 shows as "4.3米". Slot 3 and above show nothing.
            if (ActiveCarSlot < 3)
            {
                OnControlMouseMove("IMG_Length", (vehicle.Length / 1000M).ToString("0.0") + "米");
                OnControlMouseMove("IMG_Width", (vehicle.Width / 1000M).ToString("0.0") + "米");
                OnControlMouseMove("IMG_Height", (vehicle.Height / 1000M).ToString("0.0") + "米");
            }
        }
        catch (Exception ex)
        {
            // Exceptions are logged rather than rethrown to the event's raiser.
            LogHelper.Error("摄像头绑定信息报错:" + ex.ToString());
        }
    }

    /// <summary>The payment terminal's daily check-in (PayHelper.CheckIn saves the day it ran).</summary>
    private void PerformDailyCheckIn()
    {
        SydaDor.BLL.PayHelper.CheckIn();
    }

    private void OnCheckInTimer(object sender, EventArgs e)
    {
        bool checkedStatus = false;
        // Check-in runs only while the saved LastCheckIn text differs from today's date in
        // yyyy-MM-dd form. It runs on a background thread, so the timer tick doesn't wait and the
        // thread doesn't keep the process alive at exit.
        if (!sysOptions.LastCheckIn.Equals(DateTime.Now.ToString("yyyy-MM-dd")) && !checkedStatus)
        {
            checkedStatus = true;
            new Thread(new ThreadStart(PerformDailyCheckIn)) { IsBackground = true }.Start();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// All timers and the tooltip are created with components as their container, so Dispose
    /// releases them. statusTimer starts enabled. cleanupTimer gets an 18000 ms interval (0x4650)
    /// and drives the daily check-in.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager manager = new ComponentResourceManager(typeof(WeighingMainForm));
        this.clockTimer = new System.Windows.Forms.Timer(this.components);
        this.toolTip = new ToolTip(this.components);
        this.contextMenu2 = new ContextMenuStrip(this.components);
        this.entityCommand = new EntityCommand();
        this.pollTimer = new System.Windows.Forms.Timer(this.components);
        this.statusTimer = new System.Windows.Forms.Timer(this.components);
        this.alarmTimer = new System.Windows.Forms.Timer(this.components);
        this.syncTimer = new System.Windows.Forms.Timer(this.components);
        this.cleanupTimer = new System.Windows.Forms.Timer(this.components);
        this.SuspendLayout();
        this.clockTimer.Tick += new EventHandler(this.OnTimerTick);
        this.toolTip.Popup += new PopupEventHandler(this.OnToolTipPopupHandled);
        this.contextMenu2.ImageScalingSize = new Size(20, 20);
        this.contextMenu2.Name = "JdhDgv_Menu_Clear";
        this.contextMenu2.Size = new Size(0x3d, 4);
        this.entityCommand.CommandTimeout = 0;
        this.entityCommand.CommandTree = null;
        this.entityCommand.Connection = null;
        this.entityCommand.EnablePlanCaching = true;
        this.entityCommand.Transaction = null;
        this.pollTimer.Tick += new EventHandler(this.OnRefreshTimerTick2);
        this.statusTimer.Enabled = true;
        this.statusTimer.Tick += new EventHandler(this.OnSecondTimerTick);
        this.cleanupTimer.Interval = 0x4650;
        this.cleanupTimer.Tick += new EventHandler(this.OnCheckInTimer);
        base.AutoScaleDimensions = new SizeF(6f, 12f);
        base.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.FromArgb(0, 9, 40);
        base.ClientSize = new Size(0x552, 0x2e6);
        base.Icon = (Icon)manager.GetObject("$this.Icon");
        base.KeyPreview = true;
        base.Name = "F_Main";
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "ICE_15WB";
        base.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
        base.Load += new EventHandler(this.OnMainWindowLoad);
        base.Shown += new EventHandler(this.OnMainFormShown);
        base.SizeChanged += new EventHandler(this.OnFormResize);
        base.Resize += new EventHandler(this.OnWindowStateChanged);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// The field is passed by reference, so ReceiveFromSocket can replace the socket stored in
    /// DeviceSocket; ResetCounterB does the same for PlcSocket.
    /// </summary>
    private void ResetCounterA()
    {
        ReceiveFromSocket(ref DeviceSocket);
    }

    private void ResetCounterB()
    {
        ReceiveFromSocket(ref PlcSocket);
    }

    /// <summary>
    /// Only frames from weighbridge one are answered. After BuildResponseFrame, a first byte of 255
    /// writes the frame to Port1, and every other first byte writes nothing. A frame whose third
    /// byte is 2 goes out only while sendResult is set, and a write made while sendResult is set
    /// clears it, so each setting lets one such frame through.
    /// </summary>
    private void HandleWeighbridgeData(Weighbridge.Weighbridge wb, byte[] data)
    {
        if (wb == weighbridgeOne)
        {
            byte[] RecvBytes = BuildResponseFrame(data);
            switch (RecvBytes[0])
            {
                case 0:
                case 5:
                    break;

                case 9:
                    break;

                default:
                    if (255 == RecvBytes[0])
                    {
                        if ((2 != RecvBytes[2]) || weighParams.sendResult)
                        {
                            Port1.Write(RecvBytes, 0, RecvBytes.Length);
                            if (weighParams.sendResult)
                            {
                                weighParams.sendResult = !weighParams.sendResult;
                            }
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Returns -1 for null, empty or unparsable input, because TryParse leaves 0 in output when it
    /// fails. For example, "12.5" gives 12.5 and "abc" gives -1, while a parsed negative such as
    /// "-3" comes back unchanged.
    /// </summary>
    private decimal ParseDecimalOrDefault(object value)
    {
        decimal output = -1M;
        if (((value != null) && (value.ToString() != string.Empty)) && !decimal.TryParse(value.ToString(), out output))
        {
            output = -1M;
        }
        return output;
    }

    private void UpdateMaxWeight(Weighbridge.Weighbridge wb, decimal maxWeight)
    {
        if (wb == weighbridgeOne)
        {
            // An empty CarInfo is created first, so the max weight always has a target.
            if (CarContextOne.GetCarInfo() == null)
            {
                CarContextOne.SetCarInfo(new CarInfo());
            }
            CarContextOne.GetCarInfo().MaxWeight = (float)maxWeight;
        }
    }

    private void OnDataDateChanged(object sender, EventArgs e)
    {
        // Only the index is saved, so the stored choice depends on the combo's item order.
        sysOptions.DataDateSelected = customerComboBox.SelectedIndex;
        OptionsHelper.SaveOption(new string[] { "Options" });
    }

    private void OnDataTypeChanged(object sender, EventArgs e)
    {
        sysOptions.DataTypeSelected = filterCombo.SelectedIndex;
        OptionsHelper.SaveOption(new string[] { "Options" });
    }

    private void OnMenuItemClick2(object sender, EventArgs e)
    {
        StartBackgroundMessage((sender as ToolStripMenuItem).Text);
    }

    private void ClearCachedSource(object sender, EventArgs e)
    {
        contextMenu = null;
    }

    private void OnOpenByInputClick(object sender, EventArgs e)
    {
        string input = InputDialog.ShowInputDialog("Input", "Please enter a value", string.Empty).Trim();
        // Input that is empty after trimming starts nothing.
        if (!string.IsNullOrEmpty(input))
        {
            StartBackgroundMessage(input);
        }
    }

    internal static void OpenSettingsDialog(object sender, EventArgs e)
    {
        VersionExportForm exportForm = new VersionExportForm();
        exportForm.ShowDialog();
    }

    internal static void OnDecompressFileClick(object sender, EventArgs e)
    {
        OpenFileDialog openfile = new OpenFileDialog
        {
            Filter = "二进制格式的桌面文件|*.jetconfig|All Files|*.*"
        };
        if (openfile.ShowDialog() == DialogResult.OK)
        {
            try
            {
                // The output goes beside the input under an appended suffix, so "a.jetconfig"
                // becomes "a.jetconfig_gunzip.xml". Failures are shown in a message box, not
                // thrown.
                string path = openfile.FileName + "_gunzip.xml";
                GZipUtils.Decompress(openfile.FileName, path);
                TimeoutMessageBox.Show("压缩文件已生成：" + path, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 0x1388);
            }
            catch (Exception ex)
            {
                TimeoutMessageBox.Show("生成压缩文件错误：" + ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 0x1388);
            }
        }
    }

    internal static void OnCompressFileClick(object sender, EventArgs e)
    {
        OpenFileDialog openfile = new OpenFileDialog
        {
            Filter = "压缩的XML文件（.xml）|*.xml|All Files|*.*"
        };
        if (openfile.ShowDialog() == DialogResult.OK)
        {
            try
            {
                // Likewise "a.xml" becomes "a.xml_gzip.jetconfig".
                string path = openfile.FileName + "_gzip.jetconfig";
                GZipUtils.Compress(openfile.FileName, path);
                TimeoutMessageBox.Show("二进制格式的桌面文件已生成：" + path, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 0x1388);
            }
            catch (Exception ex)
            {
                TimeoutMessageBox.Show("生成压缩文件错误：" + ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 0x1388);
            }
        }
    }

    private void ResetIdleTimer(object sender, MouseEventArgs e)
    {
        // Restarts the idle count that OnRefreshTimerTick2 raises toward AutoLockTime.
        retryDelay = 0;
    }

    private void OnMouseMoveActivity(object sender, MouseEventArgs e)
    {
        // The count resets only while detailPanel is hidden and only when the screen position
        // moved since the last reset, so repeated events at one point don't hold off the lock.
        if (!detailPanel.Visible)
        {
            Point point = MousePosition;
            if (anchorPoint != point)
            {
                retryDelay = 0;
                anchorPoint = point;
            }
        }
    }

    private void ShowDataTable(DataTable table)
    {
        BindGridData(table);
    }

    private void OnShowReportClick(object sender, EventArgs e)
    {
        ApplyFormulaFields("出厂日期", false);
    }

    private void ForwardWeight(Weighbridge.Weighbridge wb, double weight, int signal)
    {
        SetScaleSignal(weight, signal);
    }

    private delegate void MessageInvoker(string message);

    private delegate void PaymentHideInvoker();

    /// <summary>Shows a process message in a notice window.</summary>
    private void ShowMessagePanel(string message)
    {
        ShowNoticeWindow(message);
    }

    /// <summary>Closes the notice windows that process messages opened.</summary>
    private void HidePaymentPanel()
    {
        // ToList copies the open forms first, because closing a form removes it from
        // Application.OpenForms while the loop would still be enumerating that collection.
        foreach (NotificationPopup popup in Application.OpenForms.OfType<NotificationPopup>().ToList())
        {
            popup.Close();
        }
    }
}
