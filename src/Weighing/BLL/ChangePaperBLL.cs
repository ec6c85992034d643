/*
 * Tracks printer paper use. The single instance copies paper settings from SysOptions at
 * construction, and UpdateSetting writes all of them back and saves every option. Setting
 * CurrentPaperCnt saves just that value, raises PaperCountChange with the remaining count, and
 * raises PaperAlarm when the remainder is at or below NotifyPaperCnt. The alarm is flagged as
 * first when the change crossed that threshold. Both events run their handlers on a thread-pool
 * task.
 */
using System;
using System.Threading.Tasks;
using Weighing.Entity;

namespace Weighing.BLL
{
    public class ChangePaperBLL
    {
        #region 属性及字段
        /// <summary>
        /// Created eagerly when the type is initialized.
        /// </summary>
        private static ChangePaperBLL changePaperBLL = new ChangePaperBLL();
        private readonly SysOptions sysOpt = SysOptions.Instance;
        public event EventHandler<PaperCountChangeEventArgs> PaperCountChange;
        public event EventHandler<PaperAlarmEventArgs> PaperAlarm;
        private PaperSettings paperSettings = new PaperSettings();
        #endregion

        #region 构造方法

        /// <summary>
        /// 构造方法，初始化。
        /// </summary>
        private ChangePaperBLL()
        {
            // Field initializers run before this body, so sysOpt and paperSettings already exist
            // when LoadSetting reads into them.
            LoadSetting();
        }
        #endregion

        #region 属性方法
        public static ChangePaperBLL Instance
        {
            get
            {
                return changePaperBLL;
            }
        }

        public PaperSettings PaperSettings
        {
            get { return this.paperSettings; }
        }
        #endregion

        #region 私有方法
        private void LoadSetting()
        {
            this.paperSettings.EnabledNotification = sysOpt.EnablePaperNotification;
            this.paperSettings.PaperLength = sysOpt.PN_PaperLength;
            this.paperSettings.ReceiptLength = sysOpt.PN_ReceiptLength;
            this.paperSettings.NotifyPaperCnt = sysOpt.PN_NotifyRemainderNum;
            this.paperSettings.TotalPaperCnt = sysOpt.PN_TotalPaperCnt;
            this.paperSettings.CurrentPaperCnt = sysOpt.PN_CurrentPaperCnt;
        }
        #endregion

        #region public

        /// <summary>
        /// 保存配置
        /// </summary>
        public void UpdateSetting()
        {
            sysOpt.EnablePaperNotification = this.paperSettings.EnabledNotification;
            sysOpt.PN_PaperLength = this.paperSettings.PaperLength;
            sysOpt.PN_ReceiptLength = this.paperSettings.ReceiptLength;
            sysOpt.PN_NotifyRemainderNum = this.paperSettings.NotifyPaperCnt;
            sysOpt.PN_TotalPaperCnt = this.paperSettings.TotalPaperCnt;
            sysOpt.PN_CurrentPaperCnt = this.paperSettings.CurrentPaperCnt;
            // Persists every option held in sysOpt, not just the paper ones.
            OptionsHelper.SaveAllOptions(sysOpt);
        }

        public int CurrentPaperCnt
        {
            get
            {
                return this.paperSettings.CurrentPaperCnt;
            }
            set
            {
                // Setting the same value does nothing: nothing is saved and no event is raised.
                if (value != this.paperSettings.CurrentPaperCnt)
                {
                    // The remainder is read before and after the change so the alarm can tell
                    // whether this change crossed the threshold. With NotifyPaperCnt 10, a
                    // remainder going 11 to 10 alarms as first; 10 to 9 alarms again, not first.
                    int prevalue = this.paperSettings.RemainPaperCnt;
                    this.paperSettings.CurrentPaperCnt = value;
                    // Saves only PN_CurrentPaperCnt; the other settings wait for UpdateSetting.
                    OptionsHelper.SaveOption<SysOptions, int>(sysOpt, o => o.PN_CurrentPaperCnt, value);
                    int currentValue = this.paperSettings.RemainPaperCnt;

                    this.RaisePaperNumberChangeEvent(new PaperCountChangeEventArgs(currentValue));
                    if (currentValue <= this.paperSettings.NotifyPaperCnt)
                    {
                        bool firstRrigger = prevalue > this.paperSettings.NotifyPaperCnt;
                        this.RaisePaperAlarmEvent(new PaperAlarmEventArgs(currentValue, firstRrigger));
                    }
                }
            }
        }

        /// <summary>
        /// 引发纸张数量变换底部的事件。
        /// </summary>
        /// <param name="e"></param>
        public void RaisePaperNumberChangeEvent(PaperCountChangeEventArgs e)
        {
            try
            {
                // Returns before handlers finish, so handlers of successive raises may run
                // concurrently and off the caller's thread.
                Task.Run(() =>
                 {
                     PaperCountChange?.Invoke(this, e);
                 });
            }
            catch (Exception ex)
            {
                LogHelper.Trace(ex.Message);
            }
        }

        /// <summary>
        /// 引发纸张数量报警
        /// </summary>
        /// <param name="e"></param>
        public void RaisePaperAlarmEvent(PaperAlarmEventArgs e)
        {
            try
            {
                Task.Run(() =>
                 {
                     PaperAlarm?.Invoke(this, e);
                 });
            }
            catch (Exception ex)
            {
                LogHelper.Trace(ex.Message);
            }
        }
        #endregion

        #region InnerClass

        /// <summary>
        /// 参数变换事件参数。
        /// </summary>
        public class PaperCountChangeEventArgs : EventArgs
        {
            private int currentpaper;

            public PaperCountChangeEventArgs(int currentPaper)
            {
                this.CurrentPaper = currentPaper;
            }

            public int CurrentPaper
            {
                get { return currentpaper; }
                set { currentpaper = value; }
            }
        }

        /// <summary>
        /// Carries the remaining paper count and whether this alarm is the one that crossed the
        /// threshold.
        /// </summary>
        public class PaperAlarmEventArgs : EventArgs
        {
            private int remainPaper;
            private bool firstAlarm;
            public PaperAlarmEventArgs(int remainPaper, bool isFirst)
            {
                this.RemainPapers = remainPaper;
                this.IsFirtAlarm = isFirst;
            }

            public int RemainPapers
            {
                get { return remainPaper; }
                set { remainPaper = value; }
            }

            public bool IsFirtAlarm
            {
                get { return firstAlarm; }
                set { firstAlarm = value; }
            }

        }

        #endregion

    }
}
