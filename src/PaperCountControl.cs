/*
 * Shows the remaining printer-paper count from a shared settings object and flashes the count red
 * when it falls below a threshold. A two-second Forms timer drives it. Each tick stops the timer,
 * refreshes the label, toggles or clears the flash, and restarts the timer if notifications are
 * still enabled. Two buttons open a settings dialog and, after confirmation, zero the count held
 * by the shared ChangePaperBLL instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Weighing;

public sealed partial class PaperCountControl : UserControl
{
    readonly Timer timerFlash = new Timer() { Enabled = false, Interval = 2000 };
    readonly Weighing.BLL.ChangePaperBLL tcpbll = Weighing.BLL.ChangePaperBLL.Instance;

    public PaperCountControl()
    {
        this.InitializeComponent();
        this.timerFlash.Tick += this.TimerFlash_Tick;
        // The timer starts only if notifications are on at construction; within this control,
        // apart from this line, only the tick handler's finally enables it.
        this.timerFlash.Enabled = this.tcpbll.PaperSettings.EnabledNotification;
    }

    private void TimerFlash_Tick(object sender, EventArgs e)
    {
        try
        {
            // The timer is stopped while handling and the finally re-reads EnabledNotification.
            // Turning notifications off therefore ends the cycle after the current tick, and a
            // tick that throws still reschedules.
            timerFlash.Enabled = false;

            //通知换打印纸
            this.NotifyCange();
        }
        catch (Exception ex)
        {
            LogHelper.Error("RemainPaperView时" + ex.Message);
        }
        finally
        {
            timerFlash.Enabled = this.tcpbll.PaperSettings.EnabledNotification;
        }
    }

    /// <summary>
    /// 通知换纸
    /// </summary>
    private void NotifyCange()
    {
        int tpc = this.tcpbll.PaperSettings.RemainPaperCnt;
        this.UpdateRemainPaperCnt(tpc);
        // The comparison is strict: with NotifyPaperCnt at 50, a count of 49 flashes and a count
        // of 50 shows normally.
        if (tpc < this.tcpbll.PaperSettings.NotifyPaperCnt)
        {
            this.StarFlash();
        }
        else
        {
            this.StopFlash();
        }
    }

    private void UpdateRemainPaperCnt(int remaindPaperCnt)
    {
        var method = new Action<int>(this.DoUpdateRemainPaperCnt);
        
        // Both branches run the action directly on the calling thread; the Forms timer raises Tick
        // on the UI thread.
        if (this.lblRemainPaperNum.InvokeRequired)
        {
            method.Invoke(remaindPaperCnt);
        }
        else
        {
            method.Invoke(remaindPaperCnt);
        }
    }

    private void StarFlash()
    {
        var method = new Action(this.DoStarFlash);
        
        if (this.lblRemainPaperNum.InvokeRequired)
        {
            method.Invoke();
        }
        else
        {
            method.Invoke();
        }
    }

    private void StopFlash()
    {
        var method = new Action(this.DoNormalShow);
       
        if (this.lblRemainPaperNum.InvokeRequired)
        {
            method.Invoke();
        }
        else
        {
            method.Invoke();
        }
    }

    private void BtnSetRemainPaperSettings_Click(object sender, EventArgs e)
    {
        PaperSettingsForm itsf = new PaperSettingsForm();
        // Shown modally and owned by the form hosting this control.
        itsf.ShowDialog(this.ParentForm);
    }

    private void BtnResetPaperCnt_Click(object sender, EventArgs e)
    {
        try
        {
            if (MessageBox.Show("是否要执行换纸操作？", "注意", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // The label is not refreshed here; it picks up the new count on the next timer
                // tick.
                this.tcpbll.CurrentPaperCnt = 0;
                MessageBox.Show("换纸操作成功！");
            }
        }
        catch(Exception ex)
        {
            LogHelper.Error("执行换纸时出错:" + ex.ToString());
        }
    }

    /// <summary>
    /// 设置显示的字符
    /// </summary>
    /// <param name="remaindPaperCnt"></param>
    private void DoUpdateRemainPaperCnt(int remaindPaperCnt)
    {
        this.lblRemainPaperNum.Text = remaindPaperCnt.ToString();
    }

    /// <summary>
    /// 显示闪烁状态
    /// </summary>
    private void DoStarFlash()
    {
        
        // Each call flips between red and the normal blue, so at one call per 2-second tick the
        // label alternates colour every 2 seconds while the count stays low.
        if (this.lblRemainPaperNum.BackColor == System.Drawing.Color.Red)
        {
            this.lblRemainPaperNum.BackColor = System.Drawing.Color.FromArgb(24, 70, 132);
            this.lblRemainPaperNum.ForeColor = System.Drawing.Color.White;
        }
        else
        {
            this.lblRemainPaperNum.BackColor = System.Drawing.Color.Red;
            this.lblRemainPaperNum.ForeColor = System.Drawing.Color.White;
        }
    }

    /// <summary>
    /// 回复正常状态显示
    /// </summary>
    private void DoNormalShow()
    {
        this.lblRemainPaperNum.BackColor = System.Drawing.Color.FromArgb(24, 70, 132);
        this.lblRemainPaperNum.ForeColor = System.Drawing.Color.White;
    }
}
