/*
 * Highlights rows in a weighing-record grid when the vehicle left through the exit gate more than
 * a configured number of minutes ago. MarkWeightData walks the grid rows and keeps those with a
 * recent serial number and, when the grid has a confirm-status column, a confirmed status. For
 * each completed weighing it looks up the matching exit record by plate and weighing time. The
 * timeout and the highlight color are options that FormSetting edits through the shared singleton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;

namespace Customize.CyneRex
{
    [CustomizeKey("DF99B1AE-F377-4716-82DD-5D826476BC64", "示例工地")]
    public class DQCyneRex : CustomizerBase
    {
        /// <summary>
        /// Minutes allowed between gate exit and now; any value below 1 turns marking off.
        /// </summary>
        private int _WeightTimeout = 10;
        /// <summary>
        /// Kept as a packed ARGB integer so it can be stored as an option and rebuilt with
        /// Color.FromArgb.
        /// </summary>
        private int _TimeoutForeColor = Color.Magenta.ToArgb();

        private DQCyneRex()
        {
        }
        public static DQCyneRex Instance => Singleton<DQCyneRex>.Instance;

        #region 可配置

        [Option("DzZnjWeightTimeout")]
        public int WeightTimeout
        {
            get => _WeightTimeout;
            set => _WeightTimeout = value;
        }

        [Option("DzZnjWeightTimeoutForeColor")]
        public int TimeoutForeColor
        {
            get => _TimeoutForeColor;
            set => _TimeoutForeColor = value;
        }
        #endregion

        public override Form SettingForm => new FormSetting();

        public override void MarkWeightData(DataGridView dgv, bool isMainPage)
        {
            try
            {
                if (WeightTimeout < 1) return;

                if (dgv.Columns.Contains(WeightInfoShowHelper.I.cnSerialNumber))
                {
                    var confirmedDefault = MultiLanguage.Instance.Trans(GlobalStatus.DEFAULT_CONFIRMED, null); //已确认

                    var hasConfirmColumn = dgv.Columns.Contains(WeightInfoShowHelper.I.cnConfirmStatus);

                    var curTime = DateTime.Now;

                    // Rows whose serial number sorts after this formatted time count as recent; a
                    // null serial number sorts before any string and is skipped.
                    var lastDayTime = curTime.AddHours(-12).ToString(GlobalStatus.FormatDateTimeR);

                    foreach (DataGridViewRow dr in dgv.Rows)
                    {
                        var serialNumber = dr.Cells[WeightInfoShowHelper.I.cnSerialNumber].Value?.ToString();

                        if (string.Compare(serialNumber, lastDayTime) > 0) //时间在最近12小时之后的 页面显示的记录少一些
                        {
                            bool checkConfirmedStatus = true;

                            // Without a confirm-status column, every recent row goes on to the
                            // record lookup.
                            if (hasConfirmColumn)
                                checkConfirmedStatus =
                                    dr.Cells[WeightInfoShowHelper.I.cnConfirmStatus]?.Value?.ToString() == confirmedDefault;

                            if (checkConfirmedStatus)
                            {
                                var CurWi =
                                    weight_informationBLL.Instance.GetModelByNo(
                                        serialNumber);
                                if (CurWi != null && CurWi.data_status.ToEnum<WeighDataStatus>() ==
                                    WeighDataStatus.WeightedCompleted)
                                {
                                    var plate = CurWi.car_number;
                                    var time = CurWi.weighing_time.ToDateTime();

                                    var entranceGuardInfo = EntranceGuardInfoBLL.Instance.MatchExitRecord(plate, time);

                                    if (entranceGuardInfo != null)
                                    {
                                        DateTime.TryParse(entranceGuardInfo.out_time, out var exitTime);

                                        // Example: with a timeout of 10 and an exit at 08:00, a
                                        // grid refreshed at 08:11 is past 08:10, so the row is
                                        // marked; at 08:09 it is left as is.
                                        if (curTime > exitTime.AddMinutes(WeightTimeout))
                                        {
                                            dr.DefaultCellStyle.ForeColor = Color.FromArgb(TimeoutForeColor);
                                            // Style is only ever applied here, never reset, so a
                                            // row keeps an earlier highlight if it is reused.
                                            dr.DefaultCellStyle.Font = new Font(dgv.Font, FontStyle.Bold);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception stops the walk over the remaining rows; it is logged, not rethrown.
                this.ErrorLog("mark超重量 ex " + e.Message);
            }
        }
    }
}
