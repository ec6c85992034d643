/*
 * Declares the layout numbers, control-name fragments and cron tokens that the rest of the partial
 * class relies on, and the constructor that builds the form. The event handlers find controls by
 * checking whether a control's Name contains one of these fragments, so renaming a designer
 * control can silently break that matching. Selections on the tabs write cron tokens into the
 * per-field text boxes. Those boxes are joined into cronTextBox, and FormOK stores a valid
 * expression in QuartzCron.
 */
using Quartz;
using System;
using System.Windows.Forms;
using Quartz.Spi;

namespace SydaDor.Scheduler
{
    /// <summary>
    /// cron表达式条件选择界面
    /// </summary>
    public partial class QuartzForm : Form
    {
        #region private delcare

        #region const val
        /// <summary>
        /// 显示checkbox所需要的临时中间值（格式为美观刻意修改）   
        /// </summary>
        readonly int SPACE = 48;

        /// <summary>
        /// checkbox第一行控件等y坐标值（格式为美观刻意修改） 
        /// </summary>
        readonly int FIRSTLOCATION = 135;

        /// <summary>
        /// checkbox第一行控件x的起始坐标
        /// </summary>
        readonly int STARTLOCTION = 35;
        #endregion

        #region control name
        /// <summary>
        /// 控件名称中的类型标识
        /// </summary>
        private const string CHECKBOX = "C_";
        /// <summary>
        /// Matched with Contains. For example, "SecondAnyRB" counts as a radio button, and "C_S_5"
        /// counts as a generated checkbox.
        /// </summary>
        private const string RADIO_BUTTON = "RB";
        private const string NUMERIC = "NU";

        /// <summary>
        /// 控件名称中的选项标识
        /// </summary>
        private const string SPECIFIED = "Specified";
        private const string ANY = "Any";
        private const string NONE = "None";
        private const string YEAR = "Year";
        private const string RANGE = "Range";
        private const string RANGE_RADIO = "RangeRB";
        private const string RANGE_START = "RangeStart";
        private const string RANGE_END = "RangeEnd";
        private const string STEP = "Step";
        private const string STEP_RADIO = "StepRB";
        private const string STEP_START = "StepStart";
        private const string STEP_EVERY = "StepEvery";
        /// <summary>
        /// START matches "StepStart", "RangeStart" and "IndexStart", so each use of it is first
        /// narrowed by STEP or NTH_NUMERIC.
        /// </summary>
        private const string START = "Start";
        private const string LAST = "Last";
        private const string LAST_RADIO = "LastRB";
        /// <summary>
        /// Compared with ==. Only the week tab has this control, so the day field yields "L" and
        /// the week field yields, for example, "6L".
        /// </summary>
        private const string WEEK_LAST_NUMERIC = "WeekLastNU";
        private const string NTH = "Nth";
        private const string NTH_RADIO = "NthRB";
        /// <summary>
        /// When the week field "5#3" is parsed, WeekIndexStartNthNU gets 3 and WeekDayNthNU gets 5.
        /// </summary>
        private const string NTH_NUMERIC = "NthNU";
        private const string NTH_INDEX = "Index";
        private const string NTH_DAY = "DayNth";
        private const string WORK = "Work";
        private const string WORK_RADIO = "WorkRB";
        /// <summary>
        /// RadioChanged uses these so that day-of-month and day-of-week exclude each other.
        /// Checking WeekRangeRB, for example, sets DayTextBox to "?".
        /// </summary>
        private const string WEEK = "Week";
        private const string DAY = "Day";

        /// <summary>
        /// 选项卡名称
        /// </summary>
        private const string SECOND_DISPLAY = "SecondTab";
        private const string MIN_DISPLAY = "MinuteTab";
        private const string HOUR_DISPLAY = "HourTab";
        private const string DATE_DISPLAY = "DayTab";
        private const string MONTH_DISPLAY = "MonthTab";
        private const string WEEK_DISPLAY = "WeekTab";
        private const string YEAR_DISPLAY = "YearTab";

        /// <summary>
        /// 表达式各字段文本框名称
        /// </summary>
        private const string SELF_TEXTBOX_SECOND = "SecondTextBox";
        private const string SELF_TEXTBOX_MIN = "MinuteTextBox";
        private const string SELF_TEXTBOX_HOUR = "HourTextBox";
        private const string SELF_TEXTBOX_DATE = "DayTextBox";
        private const string SELF_TEXTBOX_MONTH = "MonthTextBox";
        private const string SELF_TEXTBOX_WEEK = "WeekTextBox";
        private const string SELF_TEXTBOX_YEAR = "YearTextBox";
        #endregion

        #region cron value
        /// <summary>
        /// 表达式中的特殊字符
        /// </summary>
        private const string NOT_SPECIFIC_VALUE = "*";
        /// <summary>
        /// Also the fallback that GetCheckBoxValue returns when no checkbox is checked.
        /// </summary>
        private const string DEFAULT_VALUE = "?";
        private const string LAST_VALUE = "L";
        private const string WORK_VALUE = "W";
        private const string SPLIT_COMA = ",";
        private const string HYPHEN = "-";
        private const string SLASH = "/";
        private const string HASH = "#";
        #endregion

        #endregion

        #region public delcare
        /// <summary>
        /// Assigned only by FormOK, and only after CronExpression.IsValidExpression accepts the
        /// text.
        /// </summary>
        public string QuartzCron;
        #endregion
        /// <summary>
        /// 进入加载项
        /// </summary>
        /// <param name="cron"></param>
        public QuartzForm(string cron)
        {
            InitializeComponent();
            // Adds the generated checkboxes before handlers are wired, so that AddCheckedEvent
            // reaches them too.
            AddContolListen();
            // Year numerics must get their current-year bounds before parsing assigns year values
            // to them.
            InitControlValue();
            AddCheckedEvent(this.Controls);
            cronTextBox.Text = cron;
            // Returns silently on empty input and shows a message on an invalid expression.
            // Otherwise it fills the field boxes and the tab controls.
            UpdateCronDisplay(cron);
        }
    }
}
