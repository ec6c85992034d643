/*
 * Edits a Quartz cron expression through a form with seven tabs, one per field from seconds to
 * year, and previews the next 50 fire times. The constructor builds the designer controls, adds
 * checkbox grids, sets the year spinner ranges, then wires handlers on every checkbox, radio and
 * spinner before loading the passed expression. Each control edit is routed by a tag inside the
 * control's Name to a builder that writes one field box, found by Name through Set_Value; the
 * seven boxes are then joined into txt_cron and previewed. Parsing runs the other way: cron_gen
 * validates, splits the text into the boxes and sets each tab's controls, which fires the same
 * handlers. The OK button stores a valid expression in ExpressionResult and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Quartz;
using Quartz.Spi;

public sealed partial class CronEditorForm : Form
{
    /// <summary>
    /// Stays null unless the OK button is pressed with an expression that Quartz accepts; callers
    /// read it after the form closes.
    /// </summary>
    public string ExpressionResult;   //传出值的

    private IContainer components;
    private TabControl tabMain;
    private TabPage tabSecond;
    private TabPage tabMinute;
    private TabPage tabHour;
    private TabPage tabMonthDay;
    private TabPage tabMonth;
    private TabPage tabWeek;
    private TabPage tabYear;
    private GroupBox grpExpression;
    private Label lblMinuteTitle;
    private Label lblHourTitle;
    private Label lblDayTitle;
    private Label lblMonthTitle;
    private Label lblWeekTitle;
    private Label lblYearTitle;
    private Label lblSecondTitle;
    private Label lblFields;
    /// <summary>
    /// These seven read-only boxes hold the expression fields, and their designer Names are the
    /// keys Set_Value looks up. The variable names do not match: txt_week holds seconds, txt_month
    /// minutes, txt_days hours, txt_hour day-of-month, txt_OutTime month, txt_InTime day-of-week
    /// and txt_year the year.
    /// </summary>
    private TextBox txt_year;
    private TextBox txt_OutTime;
    private TextBox txt_InTime;
    private TextBox txt_hour;
    private TextBox txt_days;
    private TextBox txt_month;
    private TextBox txt_week;
    private Button btnParse;
    private Button btnOk;
    private TextBox txt_cron;
    private Label lblCron;
    private Label lblRecentTimes;
    /// <summary>
    /// Multiline box that GetCron fills with one fire time per line, or with an error message.
    /// </summary>
    private TextBox txt_time;

    private RadioButton rdAnySecond;
    private Label lblAnySecond;
    private Label lblSpecifySecond;
    private RadioButton rdSpecifySecond;
    private Label lblCycleTailSecond;
    private NumericUpDown nudCycleIntervalSecond;
    private Label lblCycleMidSecond;
    private NumericUpDown nudCycleStartSecond;
    private Label lblCycleFromSecond;
    private RadioButton rdCycleSecond;
    private Label lblRangeUnitSecond;
    private NumericUpDown nudRangeEndSecond;
    private Label lblRangeDashSecond;
    private NumericUpDown nudRangeStartSecond;
    private Label lblRangeFromSecond;
    private RadioButton rdRangeSecond;

    private Label lblSpecifyMinute;
    private RadioButton rdSpecifyMinute;
    private Label lblCycleTailMinute;
    private NumericUpDown nudCycleIntervalMinute;
    private Label lblCycleMidMinute;
    private NumericUpDown nudCycleStartMinute;
    private Label lblCycleFromMinute;
    private RadioButton rdCycleMinute;
    private Label lblRangeUnitMinute;
    private NumericUpDown nudRangeEndMinute;
    private Label lblRangeDashMinute;
    private NumericUpDown nudRangeStartMinute;
    private Label lblRangeFromMinute;
    private RadioButton rdRangeMinute;
    private Label lblAnyMinute;
    private RadioButton rdAnyMinute;

    private Label lblSpecifyHour;
    private RadioButton rdSpecifyHour;
    private Label lblCycleTailHour;
    private NumericUpDown nudCycleIntervalHour;
    private Label lblCycleMidHour;
    private NumericUpDown nudCycleStartHour;
    private Label lblCycleFromHour;
    private RadioButton rdCycleHour;
    private Label lblRangeUnitHour;
    private NumericUpDown nudRangeEndHour;
    private Label lblRangeDashHour;
    private NumericUpDown nudRangeStartHour;
    private Label lblRangeFromHour;
    private RadioButton rdRangeHour;
    private Label lblAnyHour;
    private RadioButton rdAnyHour;

    private Label lblAnyDay;
    private Label lblRangeUnitDay;
    private NumericUpDown nudRangeEndDay;
    private Label lblRangeDashDay;
    private NumericUpDown nudRangeStartDay;
    private Label lblRangeFromDay;
    private RadioButton rdRangeDay;
    private Label lblSpecifyDay;
    private RadioButton rdSpecifyDay;
    private Label lblCycleTailDay;
    private NumericUpDown nudCycleIntervalDay;
    private Label lblCycleMidDay;
    private NumericUpDown nudCycleStartDay;
    private Label lblCycleFromDay;
    private RadioButton rdCycleDay;
    private RadioButton rdAnyDay;
    private Label lblLastDay;
    private RadioButton rdLastDay;
    private Label lblWorkdayTail;
    private NumericUpDown nudWorkday;
    private Label lblWorkdayHead;
    private RadioButton rdWorkday;

    private Label lblSpecifyMonth;
    private RadioButton rdSpecifyMonth;
    private Label lblCycleTailMonth;
    private NumericUpDown nudCycleIntervalMonth;
    private Label lblCycleMidMonth;
    private NumericUpDown nudCycleStartMonth;
    private Label lblCycleFromMonth;
    private RadioButton rdCycleMonth;
    private Label lblRangeUnitMonth;
    private NumericUpDown nudRangeEndMonth;
    private Label lblRangeDashMonth;
    private NumericUpDown nudRangeStartMonth;
    private Label lblRangeFromMonth;
    private RadioButton rdRangeMonth;
    private Label lblAnyMonth;
    private RadioButton rdAnyMonth;

    private Label lblAnyWeek;
    private RadioButton rdAnyWeek;
    private NumericUpDown nudNthWeekDay;
    private Label lblNthMid;
    private NumericUpDown nudNthWeek;
    private Label lblNthHead;
    private RadioButton rdNthWeek;
    private Label lblRangeDashWeek;
    private NumericUpDown nudRangeEndWeek;
    private NumericUpDown nudRangeStartWeek;
    private Label lblRangeFromWeek;
    private RadioButton rdRangeWeek;
    private Label lblNoneWeek;
    private RadioButton rdNoneWeek;
    private Label lblSpecifyWeek;
    private RadioButton rdSpecifyWeek;
    private NumericUpDown nudLastWeekDay;
    private Label lblLastWeekDay;
    private RadioButton rdLastWeekDay;

    private Label lblRangeUnitYear;
    private Label lblRangeDashYear;
    /// <summary>
    /// The year tab's spinners: nmcron_year2 and nmcron_year3 are the range start and end, and
    /// nmcron_year1 is the cycle start. Their Minimum and Maximum come from InitYearSpinners, not
    /// from the designer.
    /// </summary>
    private NumericUpDown nmcron_year3;
    private NumericUpDown nmcron_year2;
    private Label lblRangeFromYear;
    private RadioButton rdRangeYear;
    private Label lblNoneYear;
    private RadioButton rdNoneYear;
    private Label lblAnyYear;
    private RadioButton rdAnyYear;
    private Label lblCycleTailYear;
    private NumericUpDown nudCycleIntervalYear;
    private Label lblCycleMidYear;
    private NumericUpDown nmcron_year1;
    private Label lblCycleFromYear;
    private RadioButton rdCycleYear;

    /// <summary>
    /// Grid layout for the generated checkboxes: each box sits at x = itemW * column + itemD and y
    /// = itemH + row offset. For example, seconds box 13 is in row 1, column 3, so x = 48 * 3 + 35
    /// = 179 and y = 135 + 25 = 160.
    /// </summary>
    private readonly int itemW = 48;
    private readonly int itemH = 135;
    private readonly int itemD = 35;

    /// <summary>
    /// Order matters: the checkboxes must exist before IsMatch_cron_OtherCheck wires handlers, the
    /// year spinners need their range before any parsed year is set, and cron_gen runs last so
    /// parsing goes through the wired handlers.
    /// </summary>
    public CronEditorForm(string str)
    {
        InitializeComponent();
        StartUp();
        InitYearSpinners();
        // The walk starts at the form's own Controls and recurses, so it reaches the designer
        // controls and also the checkboxes that StartUp just added to the tabs.
        IsMatch_cron_OtherCheck(this.Controls);
        // Writing txt_cron does not regenerate anything, because no handler is attached to it.
        txt_cron.Text = str;
        // An empty or null string returns at once, so the form opens with the designer defaults "*
        // * * * * ?".
        cron_gen(str);
    }

    /// <summary>
    /// Any field holding a digit from 1 to 9 is treated as a list of specified values. A field made
    /// only of zeros is treated as a list only when it is exactly "0" or also contains a comma.
    /// </summary>
    public bool MatchesPattern(string cron)
    {
        // True when the string holds any digit from 1 to 9 anywhere. For example, "10-20" and
        // "0/15" both match, while "0", "*" and "L" do not.
        return Regex.IsMatch(cron, "[1-9]");
    }

    /// <summary>
    /// 动态年份绑定
    /// </summary>
    public void InitYearSpinners()
    {
        // The range follows the local clock: the current year up to 100 years ahead. A parsed year
        // outside it makes the Value assignment in IntervalInquire throw, and cron_gen shows that
        // message in the fire-time box.
        int nowyear = DateTime.Now.Year;
        nmcron_year1.Minimum = nowyear;
        nmcron_year1.Maximum = nowyear + 100;
        nmcron_year1.Value = nowyear;

        nmcron_year2.Minimum = nowyear;
        nmcron_year2.Maximum = nowyear + 100;
        nmcron_year2.Value = nowyear;

        nmcron_year3.Minimum = nowyear;
        nmcron_year3.Maximum = nowyear + 100;
        nmcron_year3.Value = nowyear;
    }

    /// <summary>
    /// 动态Checkbox
    /// </summary>
    private void StartUp()
    {
        // Each grid names its boxes "cbx<unit>_<index>" and adds them after the designer controls.
        // Cron_CheckBox_Add and IntervalInquire find the boxes by the "cbx" prefix and use their
        // Text as the cron value.
        CheckBox_秒();
        CheckBox_分();
        CheckBox_时();
        CheckBox_日();
        CheckBox_月();
        CheckBox_周();
    }

    /// <summary>
    /// 秒
    /// </summary>
    private void CheckBox_秒()
    {
        // aw is the column and Height the row offset. The grid has 60 boxes in rows of 10,
        // labelled 0 to 59.
        int aw = 0;
        int Height = 0;
        for (int i = 0; i < 60; i++)
        {
            // A new row starts at every tenth box. For example, box 10 goes to column 0 at y =
            // itemH + 25.
            if (i > 0 && i % 10 == 0)
            {
                aw = 0;
                Height += 25;
            }
            // Text is the literal field value, so checking boxes 5 and 10 yields "5,10".
            CheckBox cbxItem = new CheckBox()
            {
                Text = i.ToString(),
                Name = "cbx秒_" + i.ToString(),
                Size = new System.Drawing.Size(itemW, 20),
                Location = new System.Drawing.Point(itemW * aw + itemD, itemH + Height)
            };
            this.tabSecond.Controls.Add(cbxItem);
            aw++;
        }
    }

    /// <summary>
    /// 分
    /// </summary>
    private void CheckBox_分()
    {
        // Same 6 x 10 grid as seconds, for minutes 0 to 59.
        int aw = 0;
        int Height = 0;
        for (int i = 0; i < 60; i++)
        {
            if (i > 0 && i % 10 == 0)
            {
                aw = 0;
                Height += 25;
            }
            CheckBox cbxItem = new CheckBox()
            {
                Text = i.ToString(),
                Name = "cbx分_" + i.ToString(),
                Size = new System.Drawing.Size(itemW, 20),
                Location = new System.Drawing.Point(itemW * aw + itemD, itemH + Height)
            };
            this.tabMinute.Controls.Add(cbxItem);
            aw++;
        }
    }
    /// <summary>
    /// 时
    /// </summary>
    private void CheckBox_时()
    {
        // Hours 0 to 23 in rows of 10: 0–9, 10–19, then 20–23 on a short third row.
        int aw = 0;
        int Height = 0;
        for (int i = 0; i < 24; i++)
        {
            if (i > 0 && i % 10 == 0)
            {
                aw = 0;
                Height += 25;
            }
            CheckBox cbxItem = new CheckBox()
            {
                Text = i.ToString(),
                Name = "cbx时_" + i.ToString(),
                Size = new System.Drawing.Size(itemW, 20),
                Location = new System.Drawing.Point(itemW * aw + itemD, itemH + Height)
            };
            this.tabHour.Controls.Add(cbxItem);
            aw++;
        }
    }

    /// <summary>
    /// 日
    /// </summary>
    private void CheckBox_日()
    {
        // Days 1 to 31 in rows of 10: 1–10, 11–20, 21–30, and 31 alone.
        int aw = 0;
        // This tab starts 60 px lower than the others because the workday, last-day and specify
        // rows sit above the grid.
        int Height = 60;
        for (int i = 0; i < 31; i++)
        {
            if (i > 0 && i % 10 == 0)
            {
                aw = 0;
                Height += 25;
            }
            CheckBox cbxItem = new CheckBox()
            {
                Text = (i + 1).ToString(),
                Name = "cbx日_" + i.ToString(),
                Size = new System.Drawing.Size(itemW, 20),
                Location = new System.Drawing.Point(itemW * aw + itemD, itemH + Height)
            };
            this.tabMonthDay.Controls.Add(cbxItem);
            aw++;
        }
    }
    /// <summary>
    /// 月
    /// </summary>
    private void CheckBox_月()
    {
        int aw = 0;
        int Height = 0;
        for (int i = 0; i < 12; i++)
        {
            // The break fires only at i = 10. Months 1 to 10 fill the first row and 11 and 12
            // start a second row.
            if ((i + 1) % 11 == 0)
            {
                aw = 0;
                Height += 25;
            }
            CheckBox cbxItem = new CheckBox()
            {
                Text = (i + 1).ToString(),
                Name = "cbx月_" + i.ToString(),
                Size = new System.Drawing.Size(itemW, 20),
                Location = new System.Drawing.Point(itemW * aw + itemD, itemH + Height)
            };
            this.tabMonth.Controls.Add(cbxItem);
            aw++;
        }
    }
    /// <summary>
    /// 周
    /// </summary>
    private void CheckBox_周()
    {
        // Weekdays 1 to 7 in a single row: (i + 1) % 11 is never 0 for i below 7. The row starts
        // 70 px lower, under the nth-week and last-weekday rows.
        int aw = 0;
        int Height = 70;
        for (int i = 0; i < 7; i++)
        {
            if ((i + 1) % 11 == 0)
            {
                aw = 0;
                Height += 25;
            }
            CheckBox cbxItem = new CheckBox()
            {
                Text = (i + 1).ToString(),
                Name = "cbx周_" + i.ToString(),
                Size = new System.Drawing.Size(itemW, 20),
                Location = new System.Drawing.Point(itemW * aw + itemD, itemH + Height)
            };
            this.tabWeek.Controls.Add(cbxItem);
            aw++;
        }
    }

    /// <summary>
    /// Walks the control tree recursively. A NumericUpDown has child controls, so it is reached
    /// through its children: each child whose Parent is a NumericUpDown hooks that parent. The
    /// parent therefore gets one set of handlers per child, and every one of them fires.
    /// </summary>
    private void IsMatch_cron_OtherCheck(Control.ControlCollection objlist)
    {
        foreach (Control subObj in objlist)
        {
            // Containers such as the tab control, the tab pages and the group box are only
            // recursed into; no handler is attached to the container itself.
            if (subObj.HasChildren)
            {
                IsMatch_cron_OtherCheck(subObj.Controls);
                continue;
            }
            CheckBox cbtn = subObj as CheckBox;
            if (cbtn != null)
            {
                // Multicast handlers run in subscription order. The field value is written first,
                // and then the whole expression is rebuilt from the updated boxes.
                cbtn.CheckedChanged += new EventHandler(IsMatch_cron_OthersTbx_CheckedChanged);
                cbtn.CheckedChanged += new EventHandler(Cron_OtherTbx_CheckedChanged);
            }
            // The handlers go on the parent NumericUpDown, not on the child, so that sender is the
            // spinner whose Name carries the mode tag.
            NumericUpDown nudtime = subObj.Parent as NumericUpDown;

            if (nudtime != null)
            {
                // Typing, and clicks on the spinner itself, both route through the same pair:
                // select the mode radio and write the field, then rebuild the expression.
                nudtime.TextChanged += new EventHandler(Cron_CycleRange_nudtime_ValueChanged);
                nudtime.MouseDown += new MouseEventHandler(Cron_CycleRange_nudtime_ValueChanged);
                nudtime.MouseUp += new MouseEventHandler(Cron_CycleRange_nudtime_ValueChanged);
                nudtime.TextChanged += new EventHandler(Cron_OtherTbx_CheckedChanged);
                nudtime.MouseDown += new MouseEventHandler(Cron_OtherTbx_CheckedChanged);
                nudtime.MouseUp += new MouseEventHandler(Cron_OtherTbx_CheckedChanged);
            }
            RadioButton rdt = subObj as RadioButton;
            if (rdt != null)
            {
                // Radio handlers follow the same order: dispatch on the radio's Name tag to write
                // the field, then regenerate txt_cron and the preview.
                rdt.CheckedChanged += new EventHandler(CheckBoxAll_CheckedChanged);
                rdt.CheckedChanged += new EventHandler(Cron_OtherTbx_CheckedChanged);
            }
        }
    }

    /// <summary>
    /// Builds the expression in Quartz field order: seconds, minutes, hours, day-of-month, month,
    /// day-of-week, year. The text box variables are named differently from the fields they hold;
    /// each box's Name is the field it shows. With no year the string ends in a trailing space.
    /// </summary>
    private string WeekWrit()
    {
        return string.Empty + txt_week.Text + " " + txt_month.Text + " " + txt_days.Text + " " + txt_hour.Text + " " + txt_OutTime.Text + " " + txt_InTime.Text + " " + txt_year.Text;
    }

    /// <summary>
    /// Checking a value box selects that tab's "指定" radio, then rebuilds the tab's field from all
    /// checked boxes.
    /// </summary>
    private void IsMatch_cron_OthersTbx_CheckedChanged(object sender, EventArgs e)
    {
        // Checking a box sets the "指定" radio. If that radio was not already selected, its own
        // handler runs CheckBoxAll_CheckedChanged, which also rebuilds this field.
        CheckBox cb = (CheckBox)sender;
        Control con = cb.Parent;
        if (cb.Checked == true)
        {
            foreach (Control item in con.Controls)
            {
                if (item.Name.Contains("rd指定"))
                {
                    ((RadioButton)item).Checked = true;
                }
            }
        }
        // This also runs on uncheck. Clearing the last checked box leaves no values, so the field
        // becomes "?".
        var chbobj = AddCronModules(con, Cron_CheckBox_Add);
        foreach (var item in chbobj)
        {
            Set_Value(item.Key, item.Value);
        }
    }

    /// <summary>
    /// Every change regenerates the whole expression and refreshes the preview of fire times.
    /// </summary>
    private void Cron_OtherTbx_CheckedChanged(object sender, EventArgs e)
    {
        // Called after every edit. A combination that Quartz rejects ends in GetCron's catch, so
        // the error text replaces the fire-time list.
        txt_cron.Text = WeekWrit();
        this.GetCron(txt_cron.Text);
    }

    /// <summary>
    /// The spinner's Name carries the mode tag (区间, 周期, 最后, 第几, 工作日). Editing a spinner selects the
    /// matching radio on the same tab and writes that mode's field value.
    /// </summary>
    private void Cron_CycleRange_nudtime_ValueChanged(object sender, EventArgs e) //数值框相关操作
    {
        // Only spinners reach here, because IsMatch_cron_OtherCheck attaches this handler to
        // NumericUpDown parents. con is the tab page whose siblings are searched.
        NumericUpDown nuds = (NumericUpDown)sender;
        Control con = nuds.Parent;

        // The outer loop checks every sibling; only a radio carrying the same tag as the spinner
        // is acted on. For example, editing "nud区间起始_Second" selects "rd区间_Second" and writes
        // start-end into Seconds.
        foreach (Control item in con.Controls)
        {
            if (nuds.Name.Contains("区间"))
            {
                if (item.Name.Contains("rd区间"))
                {
                    ((RadioButton)item).Checked = true;
                    // Written here, not left to the radio handler, because setting Checked on a
                    // radio that is already checked raises no CheckedChanged.
                    var chbobj = AddCronModules(con, Cron_CycleRange_Add);
                    foreach (var t in chbobj)
                    {
                        Set_Value(t.Key, t.Value);
                    }
                }
            }
            if (nuds.Name.Contains("周期"))
            {
                if (item.Name.Contains("rd周期"))
                {
                    ((RadioButton)item).Checked = true;
                    var chbobj = AddCronModules(con, Cron_Cycle_Add);
                    foreach (var t in chbobj)
                    {
                        Set_Value(t.Key, t.Value);
                    }
                }
            }
            if (nuds.Name.Contains("最后"))
            {
                if (item.Name.Contains("rd最后"))
                {
                    ((RadioButton)item).Checked = true;
                    var chbobj = AddCronModules(con, Cron_LastDay_Add);
                    foreach (var t in chbobj)
                    {
                        Set_Value(t.Key, t.Value);
                    }
                }
            }
            if (nuds.Name.Contains("第几"))
            {
                if (item.Name.Contains("rd第几"))
                {
                    ((RadioButton)item).Checked = true;
                    // On the week tab the nth spinners are named "cbox第几…" but still carry the 第几
                    // tag, so they select "rd第几_Week".
                    var chbobj = AddCronModules(con, Cron_NthWeekDay_Add);
                    foreach (var t in chbobj)
                    {
                        Set_Value(t.Key, t.Value);
                    }
                }
            }
            if (nuds.Name.Contains("工作日"))
            {
                if (item.Name.Contains("rd工作日"))
                {
                    ((RadioButton)item).Checked = true;
                    // Cron_RecentWorkDay_Add reads nudWorkday directly, e.g. 15 gives "15W".
                    var chbobj = AddCronModules(con, Cron_RecentWorkDay_Add);
                    foreach (var t in chbobj)
                    {
                        Set_Value(t.Key, t.Value);
                    }
                }
            }
        }
    }

    /// <summary>
    /// cron激活按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CheckBoxAll_CheckedChanged(object sender, EventArgs e)
    {
        // Dispatch relies on tags inside the radio Name, so a renamed radio stops producing its
        // field.
        RadioButton rdb_all = (RadioButton)sender;
        Control con = rdb_all.Parent;
        // Both the radio being unchecked and the one being checked raise this event; only the
        // newly checked one does anything.
        if (rdb_all.Checked)
        {
            // When the specify mode is chosen and no box is checked, the first box is checked so
            // that the field is not left empty ("?").
            if (rdb_all.Name.Contains("rd指定"))
            {
                // cbb is the first "cbx" control in the tab's collection order. That is the lowest
                // value, because the grid boxes were added in ascending order after the designer
                // controls: 0 on the seconds tab and 1 on the day tab.
                int i = 0;
                CheckBox cbb = new CheckBox();
                bool bools = false;
                foreach (Control items in con.Controls)
                {
                    if (items.Name.Contains("cbx"))
                    {
                        CheckBox cbx = (CheckBox)items;
                        if (i == 0)
                        {
                            cbb = cbx;
                        }
                        if (cbx.Checked)
                        {
                            bools = cbx.Checked;
                        }
                        i++;
                    }
                }

                if (!bools)
                {
                    cbb.Checked = true;
                }
                var chbobj = AddCronModules(con, Cron_CheckBox_Add);
                foreach (var item in chbobj)
                {
                    Set_Value(item.Key, item.Value);
                }
            }
            if (rdb_all.Name.Contains("任意"))
            {
                // "*" for the any mode, whatever the tab's controls hold.
                var chbobj = AddCronModules(con, CheckedTextSelector);
                foreach (var item in chbobj)
                {
                    Set_Value(item.Key, item.Value);
                }
            }
            if (rdb_all.Name.Contains("不指定"))
            {
                // Only the year and week tabs have a "不指定" radio. Year gets an empty field, which
                // drops it from the expression; week gets "?".
                var chbobj = rdb_all.Name.Contains("Year") ? AddCronModules(con, FirstTextSelector) : AddCronModules(con, SecondTextSelector);
                foreach (var item in chbobj)
                {
                    Set_Value(item.Key, item.Value);
                }
            }
            if (rdb_all.Name.Contains("区间"))
            {
                var chbobj = AddCronModules(con, Cron_CycleRange_Add);
                foreach (var item in chbobj)
                {
                    Set_Value(item.Key, item.Value);
                }
            }
            if (rdb_all.Name.Contains("周期"))
            {
                var chbobj = AddCronModules(con, Cron_Cycle_Add);
                foreach (var item in chbobj)
                {
                    Set_Value(item.Key, item.Value);
                }
            }
            if (rdb_all.Name.Contains("最后"))
            {
                var chbobj = AddCronModules(con, Cron_LastDay_Add);
                foreach (var item in chbobj)
                {
                    Set_Value(item.Key, item.Value);
                }
            }
            if (rdb_all.Name.Contains("第几"))
            {
                var chbobj = AddCronModules(con, Cron_NthWeekDay_Add);
                foreach (var item in chbobj)
                {
                    Set_Value(item.Key, item.Value);
                }
            }
            if (rdb_all.Name.Contains("工作日"))
            {
                // Gives the same "nW" text as the spinner path, from nudWorkday's current value.
                var chbobj = AddCronModules(con, Cron_RecentWorkDay_Check);
                foreach (var item in chbobj)
                {
                    Set_Value(item.Key, item.Value);
                }
            }
            // Quartz does not accept day-of-month and day-of-week both set. Choosing a week mode
            // clears the day tab and writes "?" to day-of-month.
            if (rdb_all.Name.Contains("Week") && !rdb_all.Name.Contains("不指定"))
            {
                // Unchecking the day radios raises their events with Checked false, so they write
                // nothing. Only the explicit "?" below changes DayOfMonth.
                CheckBox_Clear_月();
                Set_Value("DayOfMonth", "?");
            }
            // Choosing a day mode does the reverse: it selects the week tab's "不指定" and writes "?"
            // to day-of-week. The 不指定 radios are excluded so these two rules do not trigger each
            // other.
            if (rdb_all.Name.Contains("Day") && !rdb_all.Name.Contains("不指定"))
            {
                // Checking the week tab's "不指定" runs this handler again for that radio. It writes
                // "?" through the 不指定 branch and is excluded from the week/day rules.
                CheckBox_Clear_日();
                Set_Value("DayOfWeek", "?");
            }
        }
    }

    /// <summary>
    /// 清空日页卡的单选框
    /// </summary>
    private void CheckBox_Clear_月()
    {
        // The cast relies on radios being the only controls on this tab whose Name contains "rd".
        // The labels and spinners here are named lbl…, nud… and cbx日_….
        foreach (Control items in tabMonthDay.Controls)
        {
            if (items.Name.Contains("rd"))
            {
                RadioButton Rdb = (RadioButton)items;
                if (Rdb.Checked)
                {
                    Rdb.Checked = false;
                }
            }
        }
    }

    /// <summary>
    /// 清空周页卡的单选框并选中不指定
    /// </summary>
    private void CheckBox_Clear_日()
    {
        // After this, the week tab's only checked radio is "不指定". Setting it fires its handler,
        // which writes "?" to DayOfWeek and regenerates.
        foreach (Control items in tabWeek.Controls)
        {
            if (items.Name.Contains("rd"))
            {
                RadioButton Rdb = (RadioButton)items;
                if (Rdb.Checked)
                {
                    Rdb.Checked = false;
                }
                if (Rdb.Name.Contains("不指定"))
                {
                    Rdb.Checked = true;
                }
            }
        }
    }

    // Field values for the "任意" (any) and "不指定" (not specified) choices: any is "*"; not
    // specified is empty for the optional year and "?" for the other fields.
    private static readonly Func<Control, string> CheckedTextSelector = c => "*";
    /// <summary>
    /// The control argument is ignored; these selectors only give AddCronModules a fixed value for
    /// the field.
    /// </summary>
    private static readonly Func<Control, string> FirstTextSelector = c => string.Empty;
    private static readonly Func<Control, string> SecondTextSelector = c => "?";

    /// <summary>
    /// Maps a tab to the Name of its field text box and pairs it with the value that fu builds from
    /// the tab's controls. An unknown tab maps to the empty key.
    /// </summary>
    private Dictionary<string, string> AddCronModules(Control conus, Func<Control, string> fu)
    {
        // Always holds exactly one pair, so callers' loops make a single Set_Value call. For
        // example, tabSecond with Cron_Cycle_Add gives {"Seconds": "0/5"}.
        Dictionary<string, string> VobjDic = new Dictionary<string, string>();
        string S_M_H_DoM_M_DoW = string.Empty;
        string str_Name = conus.Name;
        // The keys are the designer Names of the field text boxes. "DayOfMonth", for example, is
        // the Name of txt_hour.
        switch (str_Name)
        {
            case "tabSecond":
                S_M_H_DoM_M_DoW = "Seconds";
                break;

            case "tabMinute":
                S_M_H_DoM_M_DoW = "Minutes";
                break;

            case "tabHour":
                S_M_H_DoM_M_DoW = "Hours";
                break;

            case "tabMonthDay":
                S_M_H_DoM_M_DoW = "DayOfMonth";
                break;

            case "tabMonth":
                S_M_H_DoM_M_DoW = "Month";
                break;

            case "tabWeek":
                S_M_H_DoM_M_DoW = "DayOfWeek";
                break;

            case "tabYear":
                S_M_H_DoM_M_DoW = "Year";
                break;
        }
        // fu gets the whole tab page and reads what it needs from that tab's controls.
        VobjDic.Add(S_M_H_DoM_M_DoW, fu(conus));
        return VobjDic;
    }

    /// <summary>
    /// cron_勾选生成
    /// </summary>
    /// <param name="conus">面板</param>
    /// <returns></returns>
    private string Cron_CheckBox_Add(Control conus)
    {
        // Joins the Text of the checked boxes with commas, e.g. "5,10,15". With none checked it
        // returns "?".
        string str_chbstrList = string.Empty;
        // The list follows the collection order, which is ascending because the grids were added
        // in order. Checking 15, then 5, still gives "5,15".
        foreach (Control items in conus.Controls)
        {
            if (items.Name.Contains("cbx"))
            {
                CheckBox cbx = ((CheckBox)items);
                if (cbx.Checked)
                {
                    str_chbstrList += cbx.Text + ",";
                }
            }
        }
        if (string.IsNullOrEmpty(str_chbstrList)) { str_chbstrList = "?"; } else { str_chbstrList = str_chbstrList.Substring(0, str_chbstrList.Length - 1); }
        return str_chbstrList;
    }

    /// <summary>
    /// cron_区间生成
    /// </summary>
    /// <param name="conus">面板</param>
    /// <returns></returns>
    private string Cron_CycleRange_Add(Control conus)
    {
        // The spinners are matched by the 区间起始 and 区间结束 tags and their Text is used as shown. For
        // example, start 10 and end 20 give "10-20"; on the year tab, "2030-2035".
        string str_Start = string.Empty;
        string str_End = string.Empty;
        foreach (Control items in conus.Controls)
        {
            if (items.Name.Contains("区间起始"))
            {
                str_Start = items.Text;
            }
            if (items.Name.Contains("区间结束"))
            {
                str_End = items.Text;
            }
        }
        return str_Start + '-' + str_End;
    }

    /// <summary>
    /// cron_周期生成
    /// </summary>
    /// <param name="conus">面板</param>
    /// <returns></returns>
    private string Cron_Cycle_Add(Control conus)
    {
        // Start and interval come from the 周期开始 and 周期间隔 spinners. For example, start 5 and
        // interval 15 give "5/15", meaning every 15 units from 5.
        string str_Start = string.Empty;
        string str_End = string.Empty;
        foreach (Control items in conus.Controls)
        {
            if (items.Name.Contains("周期开始"))
            {
                str_Start = items.Text;
            }
            if (items.Name.Contains("周期间隔"))
            {
                str_End = items.Text;
            }
        }
        return str_Start + '/' + str_End;
    }

    /// <summary>
    /// cron_最后一天/最后一个星期几生成
    /// </summary>
    /// <param name="conus">面板</param>
    /// <returns></returns>
    private string Cron_LastDay_Add(Control conus)
    {
        // The match is by exact Name, and only the week tab has "nud最后_Week". The day tab
        // therefore yields a plain "L", and the week tab prefixes the weekday, e.g. weekday 6
        // gives "6L".
        string str_CornWeek = "L";
        foreach (Control items in conus.Controls)
        {
            if (items.Name == "nud最后_Week")
            {
                str_CornWeek = items.Text + str_CornWeek;
            }
        }
        return str_CornWeek;
    }

    /// <summary>
    /// cron_第几周的星期几生成
    /// </summary>
    /// <param name="conus">面板</param>
    /// <returns></returns>
    private string Cron_NthWeekDay_Add(Control conus)
    {
        // "第几周" matches only the week-number spinner and "第几星期" only the weekday spinner, so the
        // two values do not overwrite each other.
        string str_Start = string.Empty;
        string str_End = string.Empty;
        foreach (Control items in conus.Controls)
        {
            if (items.Name.Contains("第几周"))
            {
                str_Start = items.Text;
            }
            if (items.Name.Contains("第几星期"))
            {
                str_End = items.Text;
            }
        }
        // On the week tab the weekday goes first. For example, week number 3 and weekday 6 give
        // "6#3".
        if (conus.Name.Contains("Week"))
        {
            return str_End + "#" + str_Start;
        }
        return str_Start + "#" + str_End;
    }

    /// <summary>
    /// cron_最近工作日生成
    /// </summary>
    /// <param name="conus">面板</param>
    /// <returns></returns>
    private string Cron_RecentWorkDay_Add(Control conus)
    {
        // Produces day-of-month "nW", e.g. "15W" for the weekday nearest the 15th.
        return nudWorkday.Value.ToString() + "W";
    }

    /// <summary>
    /// cron_最近工作日生成(单选框)
    /// </summary>
    /// <param name="conus">面板</param>
    /// <returns></returns>
    private string Cron_RecentWorkDay_Check(Control conus)
    {
        return nudWorkday.Value.ToString() + "W";
    }

    /// <summary>
    /// cron_生成表达式
    /// </summary>
    /// <param name="cron">表达式从文本框</param>
    private void cron_gen(string cron)
    {
        // An empty string leaves the tabs and boxes as they are, without any message.
        if (string.IsNullOrEmpty(cron))
        {
            return;
        }
        // Quartz's own validator gates parsing. A rejected string shows a message and changes
        // nothing on the form.
        if (!CronExpression.IsValidExpression(cron))
        {
            MessageBox.Show("表达式填写错误.");
            return;
        }
        // The preview runs first, from the raw text, before any control is touched.
        GetCron(cron);
        // cron_Format fills the field boxes directly. IntervalInquire then sets radios, boxes and
        // spinners, whose wired handlers rewrite those boxes and txt_cron from the tab state as
        // they go.
        var lastcron = cron_Format(cron);
        if (lastcron != null)
        {
            try
            {
                // Parse errors, such as a malformed range, are shown in the fire-time box instead
                // of being raised.
                IntervalInquire(lastcron);
            }
            catch (Exception ex)
            {
                txt_time.Text = ex.Message;
            }
        }
    }

    /// <summary>
    /// 确认输出文本
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cron_gens(object sender, EventArgs e)
    {
        // txt_cron can be edited by hand, so this text may differ from the tabs and field boxes;
        // it is validated as typed.
        string cron = txt_cron.Text;
        //判断表达式
        if (!CronExpression.IsValidExpression(cron))
        {
            MessageBox.Show("表达式填写错误.");
            return;
        }
        this.ExpressionResult = cron;
        this.Close();
    }

    #region 正则编辑
    /// <summary>
    /// 获取正则框列表
    /// </summary>
    /// <returns></returns>
    private List<string> cron_Format(string cron)
    {
        // Splits on single spaces, so repeated spaces create empty fields and change the count.
        List<string> cron_list = cron.Split(' ').ToList();
        // Quartz expressions have 6 fields, or 7 with a year. Any other count returns null, and
        // cron_gen then leaves the tabs as they are.
        if (cron_list.Count >= 6 && cron_list.Count <= 7)
        {

            // The order is seconds, minutes, hours, day-of-month, month, day-of-week; see the
            // field box mapping at the declarations.
            txt_week.Text = cron_list[0];
            txt_month.Text = cron_list[1];
            txt_days.Text = cron_list[2];
            txt_hour.Text = cron_list[3];
            txt_OutTime.Text = cron_list[4];
            txt_InTime.Text = cron_list[5];
            // A 6-field expression clears any earlier year.
            txt_year.Text = string.Empty;
            if (cron_list.Count == 7)
            {
                txt_year.Text = cron_list[6];
            }

        }
        else
        {
            return null;
        }
        return cron_list;
    }

    /// <summary>
    /// 获取当前cron表达式时间
    /// </summary>
    /// <param name="cron"></param>
    private void GetCron(string cron)
    {

        // The box is cleared first, so each call replaces the previous list instead of appending
        // to it.
        txt_time.Text = string.Empty;
        try
        {
            // 50 matches the "最近50次" caption above the box.
            var times = ComputeFireTimes(cron, 50);
            foreach (var item in times)
            {
                // The string from ComputeFireTimes is parsed back with the current culture and
                // rewritten as yyyy-MM-dd HH:mm:ss, so every line has the same layout.
                var times1 = Convert.ToDateTime(item).ToString("yyyy-MM-dd HH:mm:ss");
                txt_time.Text += times1 + Environment.NewLine;
            }

        }
        catch (Exception ex)
        {

            txt_time.Text = "发生错误:" + ex.Message;
        }

    }

    /// <summary>
    /// 按表达式各字段设置页卡控件
    /// </summary>
    /// <param name="cron_list">表达式各字段</param>
    private void IntervalInquire(List<string> cron_list)
    {
        // Field i is applied to tab i. This depends on the tabs being added in field order:
        // seconds, minutes, hours, day, month, week, year.
        TabControl.TabPageCollection tabpages = tabMain.TabPages;
        // The checks below are separate ifs, so one field can hit several. For example, "0/15"
        // contains a 1–9 digit, so the checkbox branch clears every box (no Text equals "0/15"),
        // and then the "/" branch sets the cycle spinners.
        for (int i = 0; i < cron_list.Count; i++)
        {
            var tabctrol = tabpages[i];
            var ctrolllist = tabctrol.Controls;
            // "*" selects the 任意 radio and unchecks every other radio on the tab.
            if (cron_list[i] == "*")
            {
                foreach (Control items in ctrolllist)
                {
                    if (items.Name.Contains("rd"))
                    {
                        RadioButton Rd = (RadioButton)items;
                        Rd.Checked = Rd.Name.Contains("任意");
                    }
                }
            }
            // Besides plain lists this also matches ranges, cycles, "6L", "15W" and "6#3". In
            // those cases the whole string matches no box Text, so this branch only clears the
            // grid.
            if (cron_list[i].Contains(",") || MatchesPattern(cron_list[i]) || cron_list[i] == "0")
            {
                // Matching is by exact string. "5,10" checks the boxes with Text "5" and "10",
                // while "05" would match no box.
                string[] Cboxlist = cron_list[i].Split(',');
                foreach (Control items in ctrolllist)
                {
                    if (items.Name.Contains("cbx"))
                    {
                        CheckBox Cbox = (CheckBox)items;
                        Cbox.Checked = false;
                        foreach (var cbox in Cboxlist)
                        {
                            if (Cbox.Text == cbox)
                            {
                                Cbox.Checked = true;
                            }
                        }
                    }
                }
            }
            // The parts are converted with Convert.ToDecimal. A value outside a spinner's range
            // makes the Value setter throw, and cron_gen catches it.
            if (cron_list[i].Contains("-"))
            {
                string[] Ranae = cron_list[i].Split('-');
                if (Ranae.Length != 2)
                {
                    // A range such as "1-2-3" throws here. cron_gen catches it, and tabs after
                    // this field are left unset.
                    throw new Exception("区间范围有误.");
                }
                foreach (Control items in ctrolllist)
                {
                    if (items.Name.Contains("nud"))
                    {
                        if (items.Name.Contains("区间"))
                        {
                            NumericUpDown nud = (NumericUpDown)items;
                            if (nud.Name.Contains("起始"))
                            {
                                nud.Value = Convert.ToDecimal(Ranae[0]);
                            }
                            if (nud.Name.Contains("结束"))
                            {
                                nud.Value = Convert.ToDecimal(Ranae[1]);
                            }
                        }
                    }
                }
            }
            if (cron_list[i].Contains("/"))
            {
                string[] Cycle = cron_list[i].Split('/');
                if (Cycle.Length != 2)
                {
                    throw new Exception("周期范围有误.");
                }
                foreach (Control items in ctrolllist)
                {
                    if (items.Name.Contains("nud"))
                    {
                        if (items.Name.Contains("周期"))
                        {
                            NumericUpDown nud = (NumericUpDown)items;
                            if (nud.Name.Contains("开始"))
                            {
                                nud.Value = Cycle[0] == "*" ? nud.Minimum : Convert.ToDecimal(Cycle[0]);
                            }
                            if (nud.Name.Contains("周期间隔"))
                            {
                                nud.Value = Convert.ToDecimal(Cycle[1]);
                            }
                        }
                    }
                }
            }
            // "?" selects the 不指定 radio. Tabs without one, such as the day tab, are left with no
            // radio selected.
            if (cron_list[i] == "?")
            {
                foreach (Control items in ctrolllist)
                {
                    if (items.Name.Contains("rd"))
                    {
                        RadioButton Rd = (RadioButton)items;
                        Rd.Checked = Rd.Name.Contains("不指定");
                    }
                }
            }
            if (cron_list[i].Contains("L"))
            {
                // Only the first character is used as the weekday, e.g. "6L" gives 6. For a plain
                // "L" it defaults to 1.
                char[] Wlist = cron_list[i].ToCharArray();
                foreach (Control items in ctrolllist)
                {
                    if (items.Name.Contains("最后"))
                    {
                        if (items.Name.Contains("nud"))
                        {
                            ((NumericUpDown)items).Value = MatchesPattern(Wlist[0].ToString()) ? Convert.ToDecimal(Wlist[0].ToString()) : 1;
                        }
                        else if (items.Name.Contains("rd"))
                        {
                            RadioButton Rd = (RadioButton)items;
                            Rd.Checked = Rd.Name.Contains("最后");
                        }
                    }
                }
            }
            if (cron_list[i].Contains("W"))
            {
                // Drops the trailing "W", e.g. "15W" gives 15. A bare "W" leaves the spinner
                // unchanged.
                string week = cron_list[i].Substring(0, cron_list[i].Length - 1);
                if (week.Length > 0)
                {
                    foreach (Control items in ctrolllist)
                    {
                        if (items.Name.Contains("工作日"))
                        {
                            if (items.Name.Contains("nud"))
                            {
                                ((NumericUpDown)items).Value = Convert.ToDecimal(week);
                            }
                        }
                    }
                }
            }
            // The nth-week spinners are named with a "cbox" prefix, so they are found by that
            // prefix rather than by "nud".
            if (cron_list[i].Contains("#"))
            {
                // "a#b": a is the weekday and b the week number, the reverse of their order on
                // screen.
                string[] Weekoflist = cron_list[i].Split('#');
                if (Weekoflist.Length == 2)
                {
                    foreach (Control items in ctrolllist)
                    {
                        if (items.Name.Contains("cbox"))
                        {
                            NumericUpDown nud = (NumericUpDown)items;
                            if (nud.Name.Contains("开始"))
                            {
                                nud.Value = Convert.ToDecimal(Weekoflist[1]);
                            }
                            if (nud.Name.Contains("Day"))
                            {
                                nud.Value = Convert.ToDecimal(Weekoflist[0]);
                            }
                        }
                    }
                }
            }
        }
        // Without a year field, the year tab is reset to "不指定".
        if (cron_list.Count < 7)
        {
            // tabpages[6] is the year tab; its 不指定 radio writes an empty Year field through its
            // handler.
            foreach (Control items in tabpages[6].Controls)
            {
                if (items.Name.Contains("rd"))
                {
                    RadioButton Rd = (RadioButton)items;
                    Rd.Checked = Rd.Name.Contains("不指定");
                }
            }
        }
    }

    /// <summary>
    /// Controls.Find searches all nested controls, so every control named name gets the value,
    /// whether it is a field box or a radio.
    /// </summary>
    private void Set_Value(string name, string val)
    {
        // A key with no matching control makes the loop do nothing.
        foreach (var con in Controls.Find(name, true))
        {
            con.Text = val;
        }
    }
    #endregion

    #region 生成表达式

    /// <summary>
    /// Computes fire times from now. Each UTC time is converted to local time and returned as a
    /// string. count must not be negative.
    /// </summary>
    public static List<string> ComputeFireTimes(string cron, int count)
    {
        // A negative count is rejected before any Quartz call.
        if (count < 0)
        {
            throw new Exception("count < 0.");
        }
        // The cron text is parsed here, so an invalid expression throws from this call; GetCron
        // shows the message.
        IOperableTrigger trigger = TriggerBuilder.Create().WithCronSchedule(cron).Build() as IOperableTrigger;
        // Passing null as the calendar means no dates are excluded; up to count times are
        // returned, starting from now.
        IReadOnlyList<DateTimeOffset> dateTimes = TriggerUtils.ComputeFireTimes(trigger, null, count);
        List<string> list = new List<string>();
        foreach (DateTimeOffset dateTime in dateTimes)
        {
            // dateTime.DateTime drops the offset, so the value is treated as UTC before the
            // conversion to local time.
            list.Add(TimeZoneInfo.ConvertTimeFromUtc(dateTime.DateTime, TimeZoneInfo.Local).ToString());
        }
        return list;
    }

    /// <summary>
    /// 反解析表达式按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnParse_Click(object sender, EventArgs e)
    {
        // Reparses whatever is currently typed in txt_cron and rebuilds the tabs from it.
        string cron = txt_cron.Text;
        cron_gen(cron);
    }
    #endregion

    protected override void Dispose(bool disposing)
    {
        // Releases the designer component container; base.Dispose then releases the form and its
        // child controls.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The Names set here carry the tags the handlers parse, such as
    /// "nud区间起始_Second" with 区间 and 起始, so renaming a control changes what it produces. Default
    /// choices (任意 for seconds to month, 不指定 for week and year) match the initial boxes "* * * * *
    /// ?" with an empty year, and they are set before any handler is wired.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(CronEditorForm));
        this.tabMain = new TabControl();
        this.tabSecond = new TabPage();
        this.lblSpecifySecond = new Label();
        this.rdSpecifySecond = new RadioButton();
        this.lblCycleTailSecond = new Label();
        this.nudCycleIntervalSecond = new NumericUpDown();
        this.lblCycleMidSecond = new Label();
        this.nudCycleStartSecond = new NumericUpDown();
        this.lblCycleFromSecond = new Label();
        this.rdCycleSecond = new RadioButton();
        this.lblRangeUnitSecond = new Label();
        this.nudRangeEndSecond = new NumericUpDown();
        this.lblRangeDashSecond = new Label();
        this.nudRangeStartSecond = new NumericUpDown();
        this.lblRangeFromSecond = new Label();
        this.rdRangeSecond = new RadioButton();
        this.lblAnySecond = new Label();
        this.rdAnySecond = new RadioButton();
        this.tabMinute = new TabPage();
        this.lblSpecifyMinute = new Label();
        this.rdSpecifyMinute = new RadioButton();
        this.lblCycleTailMinute = new Label();
        this.nudCycleIntervalMinute = new NumericUpDown();
        this.lblCycleMidMinute = new Label();
        this.nudCycleStartMinute = new NumericUpDown();
        this.lblCycleFromMinute = new Label();
        this.rdCycleMinute = new RadioButton();
        this.lblRangeUnitMinute = new Label();
        this.nudRangeEndMinute = new NumericUpDown();
        this.lblRangeDashMinute = new Label();
        this.nudRangeStartMinute = new NumericUpDown();
        this.lblRangeFromMinute = new Label();
        this.rdRangeMinute = new RadioButton();
        this.lblAnyMinute = new Label();
        this.rdAnyMinute = new RadioButton();
        this.tabHour = new TabPage();
        this.lblSpecifyHour = new Label();
        this.rdSpecifyHour = new RadioButton();
        this.lblCycleTailHour = new Label();
        this.nudCycleIntervalHour = new NumericUpDown();
        this.lblCycleMidHour = new Label();
        this.nudCycleStartHour = new NumericUpDown();
        this.lblCycleFromHour = new Label();
        this.rdCycleHour = new RadioButton();
        this.lblRangeUnitHour = new Label();
        this.nudRangeEndHour = new NumericUpDown();
        this.lblRangeDashHour = new Label();
        this.nudRangeStartHour = new NumericUpDown();
        this.lblRangeFromHour = new Label();
        this.rdRangeHour = new RadioButton();
        this.lblAnyHour = new Label();
        this.rdAnyHour = new RadioButton();
        this.tabMonthDay = new TabPage();
        this.lblWorkdayTail = new Label();
        this.nudWorkday = new NumericUpDown();
        this.lblWorkdayHead = new Label();
        this.rdWorkday = new RadioButton();
        this.lblLastDay = new Label();
        this.rdLastDay = new RadioButton();
        this.lblSpecifyDay = new Label();
        this.rdSpecifyDay = new RadioButton();
        this.lblCycleTailDay = new Label();
        this.nudCycleIntervalDay = new NumericUpDown();
        this.lblCycleMidDay = new Label();
        this.nudCycleStartDay = new NumericUpDown();
        this.lblCycleFromDay = new Label();
        this.rdCycleDay = new RadioButton();
        this.lblRangeUnitDay = new Label();
        this.nudRangeEndDay = new NumericUpDown();
        this.lblRangeDashDay = new Label();
        this.nudRangeStartDay = new NumericUpDown();
        this.lblRangeFromDay = new Label();
        this.rdRangeDay = new RadioButton();
        this.lblAnyDay = new Label();
        this.rdAnyDay = new RadioButton();
        this.tabMonth = new TabPage();
        this.lblSpecifyMonth = new Label();
        this.rdSpecifyMonth = new RadioButton();
        this.lblCycleTailMonth = new Label();
        this.nudCycleIntervalMonth = new NumericUpDown();
        this.lblCycleMidMonth = new Label();
        this.nudCycleStartMonth = new NumericUpDown();
        this.lblCycleFromMonth = new Label();
        this.rdCycleMonth = new RadioButton();
        this.lblRangeUnitMonth = new Label();
        this.nudRangeEndMonth = new NumericUpDown();
        this.lblRangeDashMonth = new Label();
        this.nudRangeStartMonth = new NumericUpDown();
        this.lblRangeFromMonth = new Label();
        this.rdRangeMonth = new RadioButton();
        this.lblAnyMonth = new Label();
        this.rdAnyMonth = new RadioButton();
        this.tabWeek = new TabPage();
        this.lblSpecifyWeek = new Label();
        this.rdSpecifyWeek = new RadioButton();
        this.nudLastWeekDay = new NumericUpDown();
        this.lblLastWeekDay = new Label();
        this.rdLastWeekDay = new RadioButton();
        this.nudNthWeekDay = new NumericUpDown();
        this.lblNthMid = new Label();
        this.nudNthWeek = new NumericUpDown();
        this.lblNthHead = new Label();
        this.rdNthWeek = new RadioButton();
        this.lblRangeDashWeek = new Label();
        this.nudRangeEndWeek = new NumericUpDown();
        this.nudRangeStartWeek = new NumericUpDown();
        this.lblRangeFromWeek = new Label();
        this.rdRangeWeek = new RadioButton();
        this.lblNoneWeek = new Label();
        this.rdNoneWeek = new RadioButton();
        this.lblAnyWeek = new Label();
        this.rdAnyWeek = new RadioButton();
        this.tabYear = new TabPage();
        this.lblCycleTailYear = new Label();
        this.nudCycleIntervalYear = new NumericUpDown();
        this.lblCycleMidYear = new Label();
        this.nmcron_year1 = new NumericUpDown();
        this.lblCycleFromYear = new Label();
        this.rdCycleYear = new RadioButton();
        this.lblRangeUnitYear = new Label();
        this.lblRangeDashYear = new Label();
        this.nmcron_year3 = new NumericUpDown();
        this.nmcron_year2 = new NumericUpDown();
        this.lblRangeFromYear = new Label();
        this.rdRangeYear = new RadioButton();
        this.lblNoneYear = new Label();
        this.rdNoneYear = new RadioButton();
        this.lblAnyYear = new Label();
        this.rdAnyYear = new RadioButton();
        this.grpExpression = new GroupBox();
        this.btnParse = new Button();
        this.btnOk = new Button();
        this.txt_cron = new TextBox();
        this.lblCron = new Label();
        this.txt_year = new TextBox();
        this.txt_OutTime = new TextBox();
        this.txt_InTime = new TextBox();
        this.txt_hour = new TextBox();
        this.txt_days = new TextBox();
        this.txt_month = new TextBox();
        this.txt_week = new TextBox();
        this.lblMinuteTitle = new Label();
        this.lblHourTitle = new Label();
        this.lblDayTitle = new Label();
        this.lblMonthTitle = new Label();
        this.lblWeekTitle = new Label();
        this.lblYearTitle = new Label();
        this.lblSecondTitle = new Label();
        this.lblFields = new Label();
        this.lblRecentTimes = new Label();
        this.txt_time = new TextBox();
        this.tabMain.SuspendLayout();
        this.tabSecond.SuspendLayout();
        ((ISupportInitialize)(this.nudCycleIntervalSecond)).BeginInit();
        ((ISupportInitialize)(this.nudCycleStartSecond)).BeginInit();
        ((ISupportInitialize)(this.nudRangeEndSecond)).BeginInit();
        ((ISupportInitialize)(this.nudRangeStartSecond)).BeginInit();
        this.tabMinute.SuspendLayout();
        ((ISupportInitialize)(this.nudCycleIntervalMinute)).BeginInit();
        ((ISupportInitialize)(this.nudCycleStartMinute)).BeginInit();
        ((ISupportInitialize)(this.nudRangeEndMinute)).BeginInit();
        ((ISupportInitialize)(this.nudRangeStartMinute)).BeginInit();
        this.tabHour.SuspendLayout();
        ((ISupportInitialize)(this.nudCycleIntervalHour)).BeginInit();
        ((ISupportInitialize)(this.nudCycleStartHour)).BeginInit();
        ((ISupportInitialize)(this.nudRangeEndHour)).BeginInit();
        ((ISupportInitialize)(this.nudRangeStartHour)).BeginInit();
        this.tabMonthDay.SuspendLayout();
        ((ISupportInitialize)(this.nudWorkday)).BeginInit();
        ((ISupportInitialize)(this.nudCycleIntervalDay)).BeginInit();
        ((ISupportInitialize)(this.nudCycleStartDay)).BeginInit();
        ((ISupportInitialize)(this.nudRangeEndDay)).BeginInit();
        ((ISupportInitialize)(this.nudRangeStartDay)).BeginInit();
        this.tabMonth.SuspendLayout();
        ((ISupportInitialize)(this.nudCycleIntervalMonth)).BeginInit();
        ((ISupportInitialize)(this.nudCycleStartMonth)).BeginInit();
        ((ISupportInitialize)(this.nudRangeEndMonth)).BeginInit();
        ((ISupportInitialize)(this.nudRangeStartMonth)).BeginInit();
        this.tabWeek.SuspendLayout();
        ((ISupportInitialize)(this.nudLastWeekDay)).BeginInit();
        ((ISupportInitialize)(this.nudNthWeekDay)).BeginInit();
        ((ISupportInitialize)(this.nudNthWeek)).BeginInit();
        ((ISupportInitialize)(this.nudRangeEndWeek)).BeginInit();
        ((ISupportInitialize)(this.nudRangeStartWeek)).BeginInit();
        this.tabYear.SuspendLayout();
        ((ISupportInitialize)(this.nudCycleIntervalYear)).BeginInit();
        ((ISupportInitialize)(this.nmcron_year1)).BeginInit();
        ((ISupportInitialize)(this.nmcron_year3)).BeginInit();
        ((ISupportInitialize)(this.nmcron_year2)).BeginInit();
        this.grpExpression.SuspendLayout();
        this.SuspendLayout();
        // 
        // tabMain
        // 
        this.tabMain.Controls.Add(this.tabSecond);
        this.tabMain.Controls.Add(this.tabMinute);
        this.tabMain.Controls.Add(this.tabHour);
        this.tabMain.Controls.Add(this.tabMonthDay);
        this.tabMain.Controls.Add(this.tabMonth);
        this.tabMain.Controls.Add(this.tabWeek);
        this.tabMain.Controls.Add(this.tabYear);
        this.tabMain.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        this.tabMain.Location = new Point(3, 3);
        this.tabMain.Name = "tabMain";
        this.tabMain.SelectedIndex = 0;
        this.tabMain.Size = new Size(514, 326);
        this.tabMain.TabIndex = 0;
        // 
        // tabSecond
        // 
        this.tabSecond.Controls.Add(this.lblSpecifySecond);
        this.tabSecond.Controls.Add(this.rdSpecifySecond);
        this.tabSecond.Controls.Add(this.lblCycleTailSecond);
        this.tabSecond.Controls.Add(this.nudCycleIntervalSecond);
        this.tabSecond.Controls.Add(this.lblCycleMidSecond);
        this.tabSecond.Controls.Add(this.nudCycleStartSecond);
        this.tabSecond.Controls.Add(this.lblCycleFromSecond);
        this.tabSecond.Controls.Add(this.rdCycleSecond);
        this.tabSecond.Controls.Add(this.lblRangeUnitSecond);
        this.tabSecond.Controls.Add(this.nudRangeEndSecond);
        this.tabSecond.Controls.Add(this.lblRangeDashSecond);
        this.tabSecond.Controls.Add(this.nudRangeStartSecond);
        this.tabSecond.Controls.Add(this.lblRangeFromSecond);
        this.tabSecond.Controls.Add(this.rdRangeSecond);
        this.tabSecond.Controls.Add(this.lblAnySecond);
        this.tabSecond.Controls.Add(this.rdAnySecond);
        this.tabSecond.Location = new Point(4, 28);
        this.tabSecond.Name = "tabSecond";
        this.tabSecond.Padding = new Padding(3, 3, 3, 3);
        this.tabSecond.Size = new Size(506, 294);
        this.tabSecond.TabIndex = 0;
        this.tabSecond.Text = "秒";
        this.tabSecond.UseVisualStyleBackColor = true;
        // 
        // lblSpecifySecond
        // 
        this.lblSpecifySecond.AutoSize = true;
        this.lblSpecifySecond.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblSpecifySecond.Location = new Point(33, 108);
        this.lblSpecifySecond.Name = "lblSpecifySecond";
        this.lblSpecifySecond.Size = new Size(37, 20);
        this.lblSpecifySecond.TabIndex = 16;
        this.lblSpecifySecond.Text = "指定";
        // 
        // rdSpecifySecond
        // 
        this.rdSpecifySecond.AutoSize = true;
        this.rdSpecifySecond.Location = new Point(13, 112);
        this.rdSpecifySecond.Name = "rd指定_Second";
        this.rdSpecifySecond.Size = new Size(14, 13);
        this.rdSpecifySecond.TabIndex = 15;
        this.rdSpecifySecond.UseVisualStyleBackColor = true;
        // 
        // lblCycleTailSecond
        // 
        this.lblCycleTailSecond.AutoSize = true;
        this.lblCycleTailSecond.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblCycleTailSecond.Location = new Point(248, 77);
        this.lblCycleTailSecond.Name = "lblCycleTailSecond";
        this.lblCycleTailSecond.Size = new Size(79, 20);
        this.lblCycleTailSecond.TabIndex = 14;
        this.lblCycleTailSecond.Text = "秒执行一次";
        // 
        // nudCycleIntervalSecond
        // 
        this.nudCycleIntervalSecond.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudCycleIntervalSecond.Location = new Point(193, 73);
        this.nudCycleIntervalSecond.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
        this.nudCycleIntervalSecond.Name = "nud周期间隔_Second";
        this.nudCycleIntervalSecond.Size = new Size(53, 26);
        this.nudCycleIntervalSecond.TabIndex = 13;
        // 
        // lblCycleMidSecond
        // 
        this.lblCycleMidSecond.AutoSize = true;
        this.lblCycleMidSecond.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblCycleMidSecond.Location = new Point(112, 77);
        this.lblCycleMidSecond.Name = "lblCycleMidSecond";
        this.lblCycleMidSecond.Size = new Size(79, 20);
        this.lblCycleMidSecond.TabIndex = 12;
        this.lblCycleMidSecond.Text = "秒开始,每";
        // 
        // nudCycleStartSecond
        // 
        this.nudCycleStartSecond.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudCycleStartSecond.Location = new Point(56, 73);
        this.nudCycleStartSecond.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
        this.nudCycleStartSecond.Name = "nud周期开始_Second";
        this.nudCycleStartSecond.Size = new Size(55, 26);
        this.nudCycleStartSecond.TabIndex = 11;
        // 
        // lblCycleFromSecond
        // 
        this.lblCycleFromSecond.AutoSize = true;
        this.lblCycleFromSecond.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblCycleFromSecond.Location = new Point(33, 76);
        this.lblCycleFromSecond.Name = "lblCycleFromSecond";
        this.lblCycleFromSecond.Size = new Size(23, 20);
        this.lblCycleFromSecond.TabIndex = 10;
        this.lblCycleFromSecond.Text = "从";
        // 
        // rdCycleSecond
        // 
        this.rdCycleSecond.AutoSize = true;
        this.rdCycleSecond.Location = new Point(13, 78);
        this.rdCycleSecond.Name = "rd周期_Second";
        this.rdCycleSecond.Size = new Size(14, 13);
        this.rdCycleSecond.TabIndex = 9;
        this.rdCycleSecond.UseVisualStyleBackColor = true;
        // 
        // lblRangeUnitSecond
        // 
        this.lblRangeUnitSecond.AutoSize = true;
        this.lblRangeUnitSecond.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblRangeUnitSecond.Location = new Point(223, 43);
        this.lblRangeUnitSecond.Name = "lblRangeUnitSecond";
        this.lblRangeUnitSecond.Size = new Size(23, 20);
        this.lblRangeUnitSecond.TabIndex = 8;
        this.lblRangeUnitSecond.Text = "秒";
        // 
        // nudRangeEndSecond
        // 
        this.nudRangeEndSecond.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudRangeEndSecond.Location = new Point(164, 39);
        this.nudRangeEndSecond.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
        this.nudRangeEndSecond.Name = "nud区间结束_Second";
        this.nudRangeEndSecond.Size = new Size(58, 26);
        this.nudRangeEndSecond.TabIndex = 7;
        // 
        // lblRangeDashSecond
        // 
        this.lblRangeDashSecond.AutoSize = true;
        this.lblRangeDashSecond.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblRangeDashSecond.Location = new Point(139, 43);
        this.lblRangeDashSecond.Name = "lblRangeDashSecond";
        this.lblRangeDashSecond.Size = new Size(24, 20);
        this.lblRangeDashSecond.TabIndex = 6;
        this.lblRangeDashSecond.Text = "-";
        // 
        // nudRangeStartSecond
        // 
        this.nudRangeStartSecond.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudRangeStartSecond.Location = new Point(84, 39);
        this.nudRangeStartSecond.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
        this.nudRangeStartSecond.Name = "nud区间起始_Second";
        this.nudRangeStartSecond.Size = new Size(55, 26);
        this.nudRangeStartSecond.TabIndex = 5;
        // 
        // lblRangeFromSecond
        // 
        this.lblRangeFromSecond.AutoSize = true;
        this.lblRangeFromSecond.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblRangeFromSecond.Location = new Point(33, 43);
        this.lblRangeFromSecond.Name = "lblRangeFromSecond";
        this.lblRangeFromSecond.Size = new Size(51, 20);
        this.lblRangeFromSecond.TabIndex = 4;
        this.lblRangeFromSecond.Text = "周期从";
        // 
        // rdRangeSecond
        // 
        this.rdRangeSecond.AutoSize = true;
        this.rdRangeSecond.Location = new Point(13, 46);
        this.rdRangeSecond.Name = "rd区间_Second";
        this.rdRangeSecond.Size = new Size(14, 13);
        this.rdRangeSecond.TabIndex = 3;
        this.rdRangeSecond.UseVisualStyleBackColor = true;
        // 
        // lblAnySecond
        // 
        this.lblAnySecond.AutoSize = true;
        this.lblAnySecond.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblAnySecond.Location = new Point(33, 13);
        this.lblAnySecond.Name = "lblAnySecond";
        this.lblAnySecond.Size = new Size(168, 20);
        this.lblAnySecond.TabIndex = 2;
        this.lblAnySecond.Text = "每秒 允许的通配符[, - * /]";
        // 
        // rdAnySecond
        // 
        this.rdAnySecond.AutoSize = true;
        this.rdAnySecond.Checked = true;
        this.rdAnySecond.Location = new Point(13, 16);
        this.rdAnySecond.Name = "rd任意_Second";
        this.rdAnySecond.Size = new Size(14, 13);
        this.rdAnySecond.TabIndex = 0;
        this.rdAnySecond.TabStop = true;
        this.rdAnySecond.UseVisualStyleBackColor = true;
        // 
        // tabMinute
        // 
        this.tabMinute.Controls.Add(this.lblSpecifyMinute);
        this.tabMinute.Controls.Add(this.rdSpecifyMinute);
        this.tabMinute.Controls.Add(this.lblCycleTailMinute);
        this.tabMinute.Controls.Add(this.nudCycleIntervalMinute);
        this.tabMinute.Controls.Add(this.lblCycleMidMinute);
        this.tabMinute.Controls.Add(this.nudCycleStartMinute);
        this.tabMinute.Controls.Add(this.lblCycleFromMinute);
        this.tabMinute.Controls.Add(this.rdCycleMinute);
        this.tabMinute.Controls.Add(this.lblRangeUnitMinute);
        this.tabMinute.Controls.Add(this.nudRangeEndMinute);
        this.tabMinute.Controls.Add(this.lblRangeDashMinute);
        this.tabMinute.Controls.Add(this.nudRangeStartMinute);
        this.tabMinute.Controls.Add(this.lblRangeFromMinute);
        this.tabMinute.Controls.Add(this.rdRangeMinute);
        this.tabMinute.Controls.Add(this.lblAnyMinute);
        this.tabMinute.Controls.Add(this.rdAnyMinute);
        this.tabMinute.Location = new Point(4, 28);
        this.tabMinute.Name = "tabMinute";
        this.tabMinute.Padding = new Padding(3, 3, 3, 3);
        this.tabMinute.Size = new Size(506, 294);
        this.tabMinute.TabIndex = 1;
        this.tabMinute.Text = "分钟";
        this.tabMinute.UseVisualStyleBackColor = true;
        // 
        // lblSpecifyMinute
        // 
        this.lblSpecifyMinute.AutoSize = true;
        this.lblSpecifyMinute.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblSpecifyMinute.Location = new Point(33, 108);
        this.lblSpecifyMinute.Name = "lblSpecifyMinute";
        this.lblSpecifyMinute.Size = new Size(37, 20);
        this.lblSpecifyMinute.TabIndex = 32;
        this.lblSpecifyMinute.Text = "指定";
        // 
        // rdSpecifyMinute
        // 
        this.rdSpecifyMinute.AutoSize = true;
        this.rdSpecifyMinute.Location = new Point(13, 112);
        this.rdSpecifyMinute.Name = "rd指定_Minute";
        this.rdSpecifyMinute.Size = new Size(14, 13);
        this.rdSpecifyMinute.TabIndex = 31;
        this.rdSpecifyMinute.UseVisualStyleBackColor = true;
        // 
        // lblCycleTailMinute
        // 
        this.lblCycleTailMinute.AutoSize = true;
        this.lblCycleTailMinute.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblCycleTailMinute.Location = new Point(257, 77);
        this.lblCycleTailMinute.Name = "lblCycleTailMinute";
        this.lblCycleTailMinute.Size = new Size(93, 20);
        this.lblCycleTailMinute.TabIndex = 30;
        this.lblCycleTailMinute.Text = "分钟执行一次";
        // 
        // nudCycleIntervalMinute
        // 
        this.nudCycleIntervalMinute.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudCycleIntervalMinute.Location = new Point(203, 73);
        this.nudCycleIntervalMinute.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
        this.nudCycleIntervalMinute.Name = "nud周期间隔_Minute";
        this.nudCycleIntervalMinute.Size = new Size(53, 26);
        this.nudCycleIntervalMinute.TabIndex = 29;
        // 
        // lblCycleMidMinute
        // 
        this.lblCycleMidMinute.AutoSize = true;
        this.lblCycleMidMinute.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblCycleMidMinute.Location = new Point(112, 77);
        this.lblCycleMidMinute.Name = "lblCycleMidMinute";
        this.lblCycleMidMinute.Size = new Size(93, 20);
        this.lblCycleMidMinute.TabIndex = 28;
        this.lblCycleMidMinute.Text = "分钟开始,每";
        // 
        // nudCycleStartMinute
        // 
        this.nudCycleStartMinute.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudCycleStartMinute.Location = new Point(56, 73);
        this.nudCycleStartMinute.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
        this.nudCycleStartMinute.Name = "nud周期开始_Minute";
        this.nudCycleStartMinute.Size = new Size(55, 26);
        this.nudCycleStartMinute.TabIndex = 27;
        // 
        // lblCycleFromMinute
        // 
        this.lblCycleFromMinute.AutoSize = true;
        this.lblCycleFromMinute.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblCycleFromMinute.Location = new Point(33, 76);
        this.lblCycleFromMinute.Name = "lblCycleFromMinute";
        this.lblCycleFromMinute.Size = new Size(23, 20);
        this.lblCycleFromMinute.TabIndex = 26;
        this.lblCycleFromMinute.Text = "从";
        // 
        // rdCycleMinute
        // 
        this.rdCycleMinute.AutoSize = true;
        this.rdCycleMinute.Location = new Point(13, 78);
        this.rdCycleMinute.Name = "rd周期_Minute";
        this.rdCycleMinute.Size = new Size(14, 13);
        this.rdCycleMinute.TabIndex = 25;
        this.rdCycleMinute.UseVisualStyleBackColor = true;
        // 
        // lblRangeUnitMinute
        // 
        this.lblRangeUnitMinute.AutoSize = true;
        this.lblRangeUnitMinute.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblRangeUnitMinute.Location = new Point(223, 43);
        this.lblRangeUnitMinute.Name = "lblRangeUnitMinute";
        this.lblRangeUnitMinute.Size = new Size(37, 20);
        this.lblRangeUnitMinute.TabIndex = 24;
        this.lblRangeUnitMinute.Text = "分钟";
        // 
        // nudRangeEndMinute
        // 
        this.nudRangeEndMinute.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudRangeEndMinute.Location = new Point(164, 39);
        this.nudRangeEndMinute.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
        this.nudRangeEndMinute.Name = "nud区间结束_Minute";
        this.nudRangeEndMinute.Size = new Size(58, 26);
        this.nudRangeEndMinute.TabIndex = 23;
        // 
        // lblRangeDashMinute
        // 
        this.lblRangeDashMinute.AutoSize = true;
        this.lblRangeDashMinute.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblRangeDashMinute.Location = new Point(139, 43);
        this.lblRangeDashMinute.Name = "lblRangeDashMinute";
        this.lblRangeDashMinute.Size = new Size(24, 20);
        this.lblRangeDashMinute.TabIndex = 22;
        this.lblRangeDashMinute.Text = "-";
        // 
        // nudRangeStartMinute
        // 
        this.nudRangeStartMinute.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudRangeStartMinute.Location = new Point(84, 39);
        this.nudRangeStartMinute.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
        this.nudRangeStartMinute.Name = "nud区间起始_Minute";
        this.nudRangeStartMinute.Size = new Size(55, 26);
        this.nudRangeStartMinute.TabIndex = 21;
        // 
        // lblRangeFromMinute
        // 
        this.lblRangeFromMinute.AutoSize = true;
        this.lblRangeFromMinute.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblRangeFromMinute.Location = new Point(33, 43);
        this.lblRangeFromMinute.Name = "lblRangeFromMinute";
        this.lblRangeFromMinute.Size = new Size(51, 20);
        this.lblRangeFromMinute.TabIndex = 20;
        this.lblRangeFromMinute.Text = "周期从";
        // 
        // rdRangeMinute
        // 
        this.rdRangeMinute.AutoSize = true;
        this.rdRangeMinute.Location = new Point(13, 46);
        this.rdRangeMinute.Name = "rd区间_Minute";
        this.rdRangeMinute.Size = new Size(14, 13);
        this.rdRangeMinute.TabIndex = 19;
        this.rdRangeMinute.UseVisualStyleBackColor = true;
        // 
        // lblAnyMinute
        // 
        this.lblAnyMinute.AutoSize = true;
        this.lblAnyMinute.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblAnyMinute.Location = new Point(33, 13);
        this.lblAnyMinute.Name = "lblAnyMinute";
        this.lblAnyMinute.Size = new Size(182, 20);
        this.lblAnyMinute.TabIndex = 18;
        this.lblAnyMinute.Text = "每分钟 允许的通配符[, - * /]";
        // 
        // rdAnyMinute
        // 
        this.rdAnyMinute.AutoSize = true;
        this.rdAnyMinute.Checked = true;
        this.rdAnyMinute.Location = new Point(13, 16);
        this.rdAnyMinute.Name = "rd任意_Minute";
        this.rdAnyMinute.Size = new Size(14, 13);
        this.rdAnyMinute.TabIndex = 17;
        this.rdAnyMinute.TabStop = true;
        this.rdAnyMinute.UseVisualStyleBackColor = true;
        // 
        // tabHour
        // 
        this.tabHour.Controls.Add(this.lblSpecifyHour);
        this.tabHour.Controls.Add(this.rdSpecifyHour);
        this.tabHour.Controls.Add(this.lblCycleTailHour);
        this.tabHour.Controls.Add(this.nudCycleIntervalHour);
        this.tabHour.Controls.Add(this.lblCycleMidHour);
        this.tabHour.Controls.Add(this.nudCycleStartHour);
        this.tabHour.Controls.Add(this.lblCycleFromHour);
        this.tabHour.Controls.Add(this.rdCycleHour);
        this.tabHour.Controls.Add(this.lblRangeUnitHour);
        this.tabHour.Controls.Add(this.nudRangeEndHour);
        this.tabHour.Controls.Add(this.lblRangeDashHour);
        this.tabHour.Controls.Add(this.nudRangeStartHour);
        this.tabHour.Controls.Add(this.lblRangeFromHour);
        this.tabHour.Controls.Add(this.rdRangeHour);
        this.tabHour.Controls.Add(this.lblAnyHour);
        this.tabHour.Controls.Add(this.rdAnyHour);
        this.tabHour.Location = new Point(4, 28);
        this.tabHour.Name = "tabHour";
        this.tabHour.Size = new Size(506, 294);
        this.tabHour.TabIndex = 2;
        this.tabHour.Text = "小时";
        this.tabHour.UseVisualStyleBackColor = true;
        // 
        // lblSpecifyHour
        // 
        this.lblSpecifyHour.AutoSize = true;
        this.lblSpecifyHour.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblSpecifyHour.Location = new Point(33, 108);
        this.lblSpecifyHour.Name = "lblSpecifyHour";
        this.lblSpecifyHour.Size = new Size(37, 20);
        this.lblSpecifyHour.TabIndex = 48;
        this.lblSpecifyHour.Text = "指定";
        // 
        // rdSpecifyHour
        // 
        this.rdSpecifyHour.AutoSize = true;
        this.rdSpecifyHour.Location = new Point(13, 112);
        this.rdSpecifyHour.Name = "rd指定_Hour";
        this.rdSpecifyHour.Size = new Size(14, 13);
        this.rdSpecifyHour.TabIndex = 47;
        this.rdSpecifyHour.UseVisualStyleBackColor = true;
        // 
        // lblCycleTailHour
        // 
        this.lblCycleTailHour.AutoSize = true;
        this.lblCycleTailHour.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblCycleTailHour.Location = new Point(257, 77);
        this.lblCycleTailHour.Name = "lblCycleTailHour";
        this.lblCycleTailHour.Size = new Size(93, 20);
        this.lblCycleTailHour.TabIndex = 46;
        this.lblCycleTailHour.Text = "小时执行一次";
        // 
        // nudCycleIntervalHour
        // 
        this.nudCycleIntervalHour.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudCycleIntervalHour.Location = new Point(203, 73);
        this.nudCycleIntervalHour.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
        this.nudCycleIntervalHour.Name = "nud周期间隔_Hour";
        this.nudCycleIntervalHour.Size = new Size(53, 26);
        this.nudCycleIntervalHour.TabIndex = 45;
        // 
        // lblCycleMidHour
        // 
        this.lblCycleMidHour.AutoSize = true;
        this.lblCycleMidHour.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblCycleMidHour.Location = new Point(112, 77);
        this.lblCycleMidHour.Name = "lblCycleMidHour";
        this.lblCycleMidHour.Size = new Size(93, 20);
        this.lblCycleMidHour.TabIndex = 44;
        this.lblCycleMidHour.Text = "小时开始,每";
        // 
        // nudCycleStartHour
        // 
        this.nudCycleStartHour.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudCycleStartHour.Location = new Point(56, 73);
        this.nudCycleStartHour.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
        this.nudCycleStartHour.Name = "nud周期开始_Hour";
        this.nudCycleStartHour.Size = new Size(55, 26);
        this.nudCycleStartHour.TabIndex = 43;
        // 
        // lblCycleFromHour
        // 
        this.lblCycleFromHour.AutoSize = true;
        this.lblCycleFromHour.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblCycleFromHour.Location = new Point(33, 76);
        this.lblCycleFromHour.Name = "lblCycleFromHour";
        this.lblCycleFromHour.Size = new Size(23, 20);
        this.lblCycleFromHour.TabIndex = 42;
        this.lblCycleFromHour.Text = "从";
        // 
        // rdCycleHour
        // 
        this.rdCycleHour.AutoSize = true;
        this.rdCycleHour.Location = new Point(13, 78);
        this.rdCycleHour.Name = "rd周期_Hour";
        this.rdCycleHour.Size = new Size(14, 13);
        this.rdCycleHour.TabIndex = 41;
        this.rdCycleHour.UseVisualStyleBackColor = true;
        // 
        // lblRangeUnitHour
        // 
        this.lblRangeUnitHour.AutoSize = true;
        this.lblRangeUnitHour.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblRangeUnitHour.Location = new Point(223, 43);
        this.lblRangeUnitHour.Name = "lblRangeUnitHour";
        this.lblRangeUnitHour.Size = new Size(37, 20);
        this.lblRangeUnitHour.TabIndex = 40;
        this.lblRangeUnitHour.Text = "小时";
        // 
        // nudRangeEndHour
        // 
        this.nudRangeEndHour.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudRangeEndHour.Location = new Point(164, 39);
        this.nudRangeEndHour.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
        this.nudRangeEndHour.Name = "nud区间结束_Hour";
        this.nudRangeEndHour.Size = new Size(58, 26);
        this.nudRangeEndHour.TabIndex = 39;
        // 
        // lblRangeDashHour
        // 
        this.lblRangeDashHour.AutoSize = true;
        this.lblRangeDashHour.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblRangeDashHour.Location = new Point(139, 43);
        this.lblRangeDashHour.Name = "lblRangeDashHour";
        this.lblRangeDashHour.Size = new Size(24, 20);
        this.lblRangeDashHour.TabIndex = 38;
        this.lblRangeDashHour.Text = "-";
        // 
        // nudRangeStartHour
        // 
        this.nudRangeStartHour.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudRangeStartHour.Location = new Point(84, 39);
        this.nudRangeStartHour.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
        this.nudRangeStartHour.Name = "nud区间起始_Hour";
        this.nudRangeStartHour.Size = new Size(55, 26);
        this.nudRangeStartHour.TabIndex = 37;
        // 
        // lblRangeFromHour
        // 
        this.lblRangeFromHour.AutoSize = true;
        this.lblRangeFromHour.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblRangeFromHour.Location = new Point(33, 43);
        this.lblRangeFromHour.Name = "lblRangeFromHour";
        this.lblRangeFromHour.Size = new Size(51, 20);
        this.lblRangeFromHour.TabIndex = 36;
        this.lblRangeFromHour.Text = "周期从";
        // 
        // rdRangeHour
        // 
        this.rdRangeHour.AutoSize = true;
        this.rdRangeHour.Location = new Point(13, 46);
        this.rdRangeHour.Name = "rd区间_Hour";
        this.rdRangeHour.Size = new Size(14, 13);
        this.rdRangeHour.TabIndex = 35;
        this.rdRangeHour.UseVisualStyleBackColor = true;
        // 
        // lblAnyHour
        // 
        this.lblAnyHour.AutoSize = true;
        this.lblAnyHour.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblAnyHour.Location = new Point(33, 13);
        this.lblAnyHour.Name = "lblAnyHour";
        this.lblAnyHour.Size = new Size(182, 20);
        this.lblAnyHour.TabIndex = 34;
        this.lblAnyHour.Text = "每小时 允许的通配符[, - * /]";
        // 
        // rdAnyHour
        // 
        this.rdAnyHour.AutoSize = true;
        this.rdAnyHour.Checked = true;
        this.rdAnyHour.Location = new Point(13, 16);
        this.rdAnyHour.Name = "rd任意_Hour";
        this.rdAnyHour.Size = new Size(14, 13);
        this.rdAnyHour.TabIndex = 33;
        this.rdAnyHour.TabStop = true;
        this.rdAnyHour.UseVisualStyleBackColor = true;
        // 
        // tabMonthDay
        // 
        this.tabMonthDay.Controls.Add(this.lblWorkdayTail);
        this.tabMonthDay.Controls.Add(this.nudWorkday);
        this.tabMonthDay.Controls.Add(this.lblWorkdayHead);
        this.tabMonthDay.Controls.Add(this.rdWorkday);
        this.tabMonthDay.Controls.Add(this.lblLastDay);
        this.tabMonthDay.Controls.Add(this.rdLastDay);
        this.tabMonthDay.Controls.Add(this.lblSpecifyDay);
        this.tabMonthDay.Controls.Add(this.rdSpecifyDay);
        this.tabMonthDay.Controls.Add(this.lblCycleTailDay);
        this.tabMonthDay.Controls.Add(this.nudCycleIntervalDay);
        this.tabMonthDay.Controls.Add(this.lblCycleMidDay);
        this.tabMonthDay.Controls.Add(this.nudCycleStartDay);
        this.tabMonthDay.Controls.Add(this.lblCycleFromDay);
        this.tabMonthDay.Controls.Add(this.rdCycleDay);
        this.tabMonthDay.Controls.Add(this.lblRangeUnitDay);
        this.tabMonthDay.Controls.Add(this.nudRangeEndDay);
        this.tabMonthDay.Controls.Add(this.lblRangeDashDay);
        this.tabMonthDay.Controls.Add(this.nudRangeStartDay);
        this.tabMonthDay.Controls.Add(this.lblRangeFromDay);
        this.tabMonthDay.Controls.Add(this.rdRangeDay);
        this.tabMonthDay.Controls.Add(this.lblAnyDay);
        this.tabMonthDay.Controls.Add(this.rdAnyDay);
        this.tabMonthDay.Location = new Point(4, 28);
        this.tabMonthDay.Name = "tabMonthDay";
        this.tabMonthDay.Size = new Size(506, 294);
        this.tabMonthDay.TabIndex = 3;
        this.tabMonthDay.Text = "日";
        this.tabMonthDay.UseVisualStyleBackColor = true;
        // 
        // lblWorkdayTail
        // 
        this.lblWorkdayTail.AutoSize = true;
        this.lblWorkdayTail.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblWorkdayTail.Location = new Point(130, 111);
        this.lblWorkdayTail.Name = "lblWorkdayTail";
        this.lblWorkdayTail.Size = new Size(135, 20);
        this.lblWorkdayTail.TabIndex = 60;
        this.lblWorkdayTail.Text = "号最近的那个工作日";
        // 
        // nudWorkday
        // 
        this.nudWorkday.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudWorkday.Location = new Point(70, 107);
        this.nudWorkday.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
        this.nudWorkday.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudWorkday.Name = "nud工作日_Day";
        this.nudWorkday.Size = new Size(55, 26);
        this.nudWorkday.TabIndex = 59;
        this.nudWorkday.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // lblWorkdayHead
        // 
        this.lblWorkdayHead.AutoSize = true;
        this.lblWorkdayHead.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblWorkdayHead.Location = new Point(33, 110);
        this.lblWorkdayHead.Name = "lblWorkdayHead";
        this.lblWorkdayHead.Size = new Size(37, 20);
        this.lblWorkdayHead.TabIndex = 58;
        this.lblWorkdayHead.Text = "每月";
        // 
        // rdWorkday
        // 
        this.rdWorkday.AutoSize = true;
        this.rdWorkday.Location = new Point(13, 112);
        this.rdWorkday.Name = "rd工作日_Day";
        this.rdWorkday.Size = new Size(14, 13);
        this.rdWorkday.TabIndex = 57;
        this.rdWorkday.UseVisualStyleBackColor = true;
        // 
        // lblLastDay
        // 
        this.lblLastDay.AutoSize = true;
        this.lblLastDay.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblLastDay.Location = new Point(33, 139);
        this.lblLastDay.Name = "lblLastDay";
        this.lblLastDay.Size = new Size(93, 20);
        this.lblLastDay.TabIndex = 56;
        this.lblLastDay.Text = "本月最后一天";
        // 
        // rdLastDay
        // 
        this.rdLastDay.AutoSize = true;
        this.rdLastDay.Location = new Point(13, 143);
        this.rdLastDay.Name = "rd最后_Day";
        this.rdLastDay.Size = new Size(14, 13);
        this.rdLastDay.TabIndex = 55;
        this.rdLastDay.UseVisualStyleBackColor = true;
        // 
        // lblSpecifyDay
        // 
        this.lblSpecifyDay.AutoSize = true;
        this.lblSpecifyDay.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblSpecifyDay.Location = new Point(33, 167);
        this.lblSpecifyDay.Name = "lblSpecifyDay";
        this.lblSpecifyDay.Size = new Size(37, 20);
        this.lblSpecifyDay.TabIndex = 54;
        this.lblSpecifyDay.Text = "指定";
        // 
        // rdSpecifyDay
        // 
        this.rdSpecifyDay.AutoSize = true;
        this.rdSpecifyDay.Location = new Point(13, 170);
        this.rdSpecifyDay.Name = "rd指定_Day";
        this.rdSpecifyDay.Size = new Size(14, 13);
        this.rdSpecifyDay.TabIndex = 53;
        this.rdSpecifyDay.UseVisualStyleBackColor = true;
        // 
        // lblCycleTailDay
        // 
        this.lblCycleTailDay.AutoSize = true;
        this.lblCycleTailDay.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblCycleTailDay.Location = new Point(253, 77);
        this.lblCycleTailDay.Name = "lblCycleTailDay";
        this.lblCycleTailDay.Size = new Size(79, 20);
        this.lblCycleTailDay.TabIndex = 52;
        this.lblCycleTailDay.Text = "日执行一次";
        // 
        // nudCycleIntervalDay
        // 
        this.nudCycleIntervalDay.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudCycleIntervalDay.Location = new Point(197, 73);
        this.nudCycleIntervalDay.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
        this.nudCycleIntervalDay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudCycleIntervalDay.Name = "nud周期间隔_Day";
        this.nudCycleIntervalDay.Size = new Size(53, 26);
        this.nudCycleIntervalDay.TabIndex = 51;
        this.nudCycleIntervalDay.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // lblCycleMidDay
        // 
        this.lblCycleMidDay.AutoSize = true;
        this.lblCycleMidDay.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblCycleMidDay.Location = new Point(112, 77);
        this.lblCycleMidDay.Name = "lblCycleMidDay";
        this.lblCycleMidDay.Size = new Size(79, 20);
        this.lblCycleMidDay.TabIndex = 50;
        this.lblCycleMidDay.Text = "日开始,每";
        // 
        // nudCycleStartDay
        // 
        this.nudCycleStartDay.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudCycleStartDay.Location = new Point(56, 73);
        this.nudCycleStartDay.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
        this.nudCycleStartDay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudCycleStartDay.Name = "nud周期开始_Day";
        this.nudCycleStartDay.Size = new Size(55, 26);
        this.nudCycleStartDay.TabIndex = 49;
        this.nudCycleStartDay.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // lblCycleFromDay
        // 
        this.lblCycleFromDay.AutoSize = true;
        this.lblCycleFromDay.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblCycleFromDay.Location = new Point(33, 76);
        this.lblCycleFromDay.Name = "lblCycleFromDay";
        this.lblCycleFromDay.Size = new Size(23, 20);
        this.lblCycleFromDay.TabIndex = 48;
        this.lblCycleFromDay.Text = "从";
        // 
        // rdCycleDay
        // 
        this.rdCycleDay.AutoSize = true;
        this.rdCycleDay.Location = new Point(13, 78);
        this.rdCycleDay.Name = "rd周期_Day";
        this.rdCycleDay.Size = new Size(14, 13);
        this.rdCycleDay.TabIndex = 47;
        this.rdCycleDay.UseVisualStyleBackColor = true;
        // 
        // lblRangeUnitDay
        // 
        this.lblRangeUnitDay.AutoSize = true;
        this.lblRangeUnitDay.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblRangeUnitDay.Location = new Point(223, 43);
        this.lblRangeUnitDay.Name = "lblRangeUnitDay";
        this.lblRangeUnitDay.Size = new Size(23, 20);
        this.lblRangeUnitDay.TabIndex = 46;
        this.lblRangeUnitDay.Text = "日";
        // 
        // nudRangeEndDay
        // 
        this.nudRangeEndDay.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudRangeEndDay.Location = new Point(164, 39);
        this.nudRangeEndDay.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
        this.nudRangeEndDay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudRangeEndDay.Name = "nud区间结束_Day";
        this.nudRangeEndDay.Size = new Size(58, 26);
        this.nudRangeEndDay.TabIndex = 45;
        this.nudRangeEndDay.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // lblRangeDashDay
        // 
        this.lblRangeDashDay.AutoSize = true;
        this.lblRangeDashDay.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblRangeDashDay.Location = new Point(139, 43);
        this.lblRangeDashDay.Name = "lblRangeDashDay";
        this.lblRangeDashDay.Size = new Size(24, 20);
        this.lblRangeDashDay.TabIndex = 44;
        this.lblRangeDashDay.Text = "-";
        // 
        // nudRangeStartDay
        // 
        this.nudRangeStartDay.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudRangeStartDay.Location = new Point(84, 39);
        this.nudRangeStartDay.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
        this.nudRangeStartDay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudRangeStartDay.Name = "nud区间起始_Day";
        this.nudRangeStartDay.Size = new Size(55, 26);
        this.nudRangeStartDay.TabIndex = 43;
        this.nudRangeStartDay.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // lblRangeFromDay
        // 
        this.lblRangeFromDay.AutoSize = true;
        this.lblRangeFromDay.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblRangeFromDay.Location = new Point(33, 43);
        this.lblRangeFromDay.Name = "lblRangeFromDay";
        this.lblRangeFromDay.Size = new Size(51, 20);
        this.lblRangeFromDay.TabIndex = 42;
        this.lblRangeFromDay.Text = "周期从";
        // 
        // rdRangeDay
        // 
        this.rdRangeDay.AutoSize = true;
        this.rdRangeDay.Location = new Point(13, 46);
        this.rdRangeDay.Name = "rd区间_Day";
        this.rdRangeDay.Size = new Size(14, 13);
        this.rdRangeDay.TabIndex = 41;
        this.rdRangeDay.UseVisualStyleBackColor = true;
        // 
        // lblAnyDay
        // 
        this.lblAnyDay.AutoSize = true;
        this.lblAnyDay.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblAnyDay.Location = new Point(33, 13);
        this.lblAnyDay.Name = "lblAnyDay";
        this.lblAnyDay.Size = new Size(221, 20);
        this.lblAnyDay.TabIndex = 36;
        this.lblAnyDay.Text = "每日 允许的通配符[, - * / L W]";
        // 
        // rdAnyDay
        // 
        this.rdAnyDay.AutoSize = true;
        this.rdAnyDay.Checked = true;
        this.rdAnyDay.Location = new Point(13, 16);
        this.rdAnyDay.Name = "rd任意_Day";
        this.rdAnyDay.Size = new Size(14, 13);
        this.rdAnyDay.TabIndex = 35;
        this.rdAnyDay.TabStop = true;
        this.rdAnyDay.UseVisualStyleBackColor = true;
        // 
        // tabMonth
        // 
        this.tabMonth.Controls.Add(this.lblSpecifyMonth);
        this.tabMonth.Controls.Add(this.rdSpecifyMonth);
        this.tabMonth.Controls.Add(this.lblCycleTailMonth);
        this.tabMonth.Controls.Add(this.nudCycleIntervalMonth);
        this.tabMonth.Controls.Add(this.lblCycleMidMonth);
        this.tabMonth.Controls.Add(this.nudCycleStartMonth);
        this.tabMonth.Controls.Add(this.lblCycleFromMonth);
        this.tabMonth.Controls.Add(this.rdCycleMonth);
        this.tabMonth.Controls.Add(this.lblRangeUnitMonth);
        this.tabMonth.Controls.Add(this.nudRangeEndMonth);
        this.tabMonth.Controls.Add(this.lblRangeDashMonth);
        this.tabMonth.Controls.Add(this.nudRangeStartMonth);
        this.tabMonth.Controls.Add(this.lblRangeFromMonth);
        this.tabMonth.Controls.Add(this.rdRangeMonth);
        this.tabMonth.Controls.Add(this.lblAnyMonth);
        this.tabMonth.Controls.Add(this.rdAnyMonth);
        this.tabMonth.Location = new Point(4, 28);
        this.tabMonth.Name = "tabMonth";
        this.tabMonth.Size = new Size(506, 294);
        this.tabMonth.TabIndex = 4;
        this.tabMonth.Text = "月";
        this.tabMonth.UseVisualStyleBackColor = true;
        // 
        // lblSpecifyMonth
        // 
        this.lblSpecifyMonth.AutoSize = true;
        this.lblSpecifyMonth.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblSpecifyMonth.Location = new Point(33, 107);
        this.lblSpecifyMonth.Name = "lblSpecifyMonth";
        this.lblSpecifyMonth.Size = new Size(37, 20);
        this.lblSpecifyMonth.TabIndex = 66;
        this.lblSpecifyMonth.Text = "指定";
        // 
        // rdSpecifyMonth
        // 
        this.rdSpecifyMonth.AutoSize = true;
        this.rdSpecifyMonth.Location = new Point(13, 111);
        this.rdSpecifyMonth.Name = "rd指定_Month";
        this.rdSpecifyMonth.Size = new Size(14, 13);
        this.rdSpecifyMonth.TabIndex = 65;
        this.rdSpecifyMonth.UseVisualStyleBackColor = true;
        // 
        // lblCycleTailMonth
        // 
        this.lblCycleTailMonth.AutoSize = true;
        this.lblCycleTailMonth.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblCycleTailMonth.Location = new Point(253, 79);
        this.lblCycleTailMonth.Name = "lblCycleTailMonth";
        this.lblCycleTailMonth.Size = new Size(79, 20);
        this.lblCycleTailMonth.TabIndex = 64;
        this.lblCycleTailMonth.Text = "月执行一次";
        // 
        // nudCycleIntervalMonth
        // 
        this.nudCycleIntervalMonth.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudCycleIntervalMonth.Location = new Point(197, 75);
        this.nudCycleIntervalMonth.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
        this.nudCycleIntervalMonth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudCycleIntervalMonth.Name = "nud周期间隔_Month";
        this.nudCycleIntervalMonth.Size = new Size(53, 26);
        this.nudCycleIntervalMonth.TabIndex = 63;
        this.nudCycleIntervalMonth.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // lblCycleMidMonth
        // 
        this.lblCycleMidMonth.AutoSize = true;
        this.lblCycleMidMonth.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblCycleMidMonth.Location = new Point(112, 79);
        this.lblCycleMidMonth.Name = "lblCycleMidMonth";
        this.lblCycleMidMonth.Size = new Size(79, 20);
        this.lblCycleMidMonth.TabIndex = 62;
        this.lblCycleMidMonth.Text = "月开始,每";
        // 
        // nudCycleStartMonth
        // 
        this.nudCycleStartMonth.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudCycleStartMonth.Location = new Point(56, 75);
        this.nudCycleStartMonth.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
        this.nudCycleStartMonth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudCycleStartMonth.Name = "nud周期开始_Month";
        this.nudCycleStartMonth.Size = new Size(55, 26);
        this.nudCycleStartMonth.TabIndex = 61;
        this.nudCycleStartMonth.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // lblCycleFromMonth
        // 
        this.lblCycleFromMonth.AutoSize = true;
        this.lblCycleFromMonth.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblCycleFromMonth.Location = new Point(33, 78);
        this.lblCycleFromMonth.Name = "lblCycleFromMonth";
        this.lblCycleFromMonth.Size = new Size(23, 20);
        this.lblCycleFromMonth.TabIndex = 60;
        this.lblCycleFromMonth.Text = "从";
        // 
        // rdCycleMonth
        // 
        this.rdCycleMonth.AutoSize = true;
        this.rdCycleMonth.Location = new Point(13, 80);
        this.rdCycleMonth.Name = "rd周期_Month";
        this.rdCycleMonth.Size = new Size(14, 13);
        this.rdCycleMonth.TabIndex = 59;
        this.rdCycleMonth.UseVisualStyleBackColor = true;
        // 
        // lblRangeUnitMonth
        // 
        this.lblRangeUnitMonth.AutoSize = true;
        this.lblRangeUnitMonth.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblRangeUnitMonth.Location = new Point(223, 43);
        this.lblRangeUnitMonth.Name = "lblRangeUnitMonth";
        this.lblRangeUnitMonth.Size = new Size(23, 20);
        this.lblRangeUnitMonth.TabIndex = 58;
        this.lblRangeUnitMonth.Text = "月";
        // 
        // nudRangeEndMonth
        // 
        this.nudRangeEndMonth.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudRangeEndMonth.Location = new Point(164, 39);
        this.nudRangeEndMonth.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
        this.nudRangeEndMonth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudRangeEndMonth.Name = "nud区间结束_Month";
        this.nudRangeEndMonth.Size = new Size(58, 26);
        this.nudRangeEndMonth.TabIndex = 57;
        this.nudRangeEndMonth.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // lblRangeDashMonth
        // 
        this.lblRangeDashMonth.AutoSize = true;
        this.lblRangeDashMonth.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblRangeDashMonth.Location = new Point(139, 43);
        this.lblRangeDashMonth.Name = "lblRangeDashMonth";
        this.lblRangeDashMonth.Size = new Size(24, 20);
        this.lblRangeDashMonth.TabIndex = 56;
        this.lblRangeDashMonth.Text = "-";
        // 
        // nudRangeStartMonth
        // 
        this.nudRangeStartMonth.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudRangeStartMonth.Location = new Point(84, 39);
        this.nudRangeStartMonth.Name = "nud区间起始_Month";
        this.nudRangeStartMonth.Size = new Size(55, 26);
        this.nudRangeStartMonth.TabIndex = 55;
        this.nudRangeStartMonth.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // lblRangeFromMonth
        // 
        this.lblRangeFromMonth.AutoSize = true;
        this.lblRangeFromMonth.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblRangeFromMonth.Location = new Point(33, 43);
        this.lblRangeFromMonth.Name = "lblRangeFromMonth";
        this.lblRangeFromMonth.Size = new Size(51, 20);
        this.lblRangeFromMonth.TabIndex = 54;
        this.lblRangeFromMonth.Text = "周期从";
        // 
        // rdRangeMonth
        // 
        this.rdRangeMonth.AutoSize = true;
        this.rdRangeMonth.Location = new Point(13, 46);
        this.rdRangeMonth.Name = "rd区间_Month";
        this.rdRangeMonth.Size = new Size(14, 13);
        this.rdRangeMonth.TabIndex = 53;
        this.rdRangeMonth.UseVisualStyleBackColor = true;
        // 
        // lblAnyMonth
        // 
        this.lblAnyMonth.AutoSize = true;
        this.lblAnyMonth.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblAnyMonth.Location = new Point(33, 13);
        this.lblAnyMonth.Name = "lblAnyMonth";
        this.lblAnyMonth.Size = new Size(168, 20);
        this.lblAnyMonth.TabIndex = 38;
        this.lblAnyMonth.Text = "每月 允许的通配符[, - * /]";
        // 
        // rdAnyMonth
        // 
        this.rdAnyMonth.AutoSize = true;
        this.rdAnyMonth.Checked = true;
        this.rdAnyMonth.Location = new Point(13, 16);
        this.rdAnyMonth.Name = "rd任意_Month";
        this.rdAnyMonth.Size = new Size(14, 13);
        this.rdAnyMonth.TabIndex = 37;
        this.rdAnyMonth.TabStop = true;
        this.rdAnyMonth.UseVisualStyleBackColor = true;
        // 
        // tabWeek
        // 
        this.tabWeek.Controls.Add(this.lblSpecifyWeek);
        this.tabWeek.Controls.Add(this.rdSpecifyWeek);
        this.tabWeek.Controls.Add(this.nudLastWeekDay);
        this.tabWeek.Controls.Add(this.lblLastWeekDay);
        this.tabWeek.Controls.Add(this.rdLastWeekDay);
        this.tabWeek.Controls.Add(this.nudNthWeekDay);
        this.tabWeek.Controls.Add(this.lblNthMid);
        this.tabWeek.Controls.Add(this.nudNthWeek);
        this.tabWeek.Controls.Add(this.lblNthHead);
        this.tabWeek.Controls.Add(this.rdNthWeek);
        this.tabWeek.Controls.Add(this.lblRangeDashWeek);
        this.tabWeek.Controls.Add(this.nudRangeEndWeek);
        this.tabWeek.Controls.Add(this.nudRangeStartWeek);
        this.tabWeek.Controls.Add(this.lblRangeFromWeek);
        this.tabWeek.Controls.Add(this.rdRangeWeek);
        this.tabWeek.Controls.Add(this.lblNoneWeek);
        this.tabWeek.Controls.Add(this.rdNoneWeek);
        this.tabWeek.Controls.Add(this.lblAnyWeek);
        this.tabWeek.Controls.Add(this.rdAnyWeek);
        this.tabWeek.Location = new Point(4, 28);
        this.tabWeek.Name = "tabWeek";
        this.tabWeek.Size = new Size(506, 294);
        this.tabWeek.TabIndex = 5;
        this.tabWeek.Text = "周";
        this.tabWeek.UseVisualStyleBackColor = true;
        // 
        // lblSpecifyWeek
        // 
        this.lblSpecifyWeek.AutoSize = true;
        this.lblSpecifyWeek.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblSpecifyWeek.Location = new Point(33, 176);
        this.lblSpecifyWeek.Name = "lblSpecifyWeek";
        this.lblSpecifyWeek.Size = new Size(37, 20);
        this.lblSpecifyWeek.TabIndex = 72;
        this.lblSpecifyWeek.Text = "指定";
        // 
        // rdSpecifyWeek
        // 
        this.rdSpecifyWeek.AutoSize = true;
        this.rdSpecifyWeek.Location = new Point(13, 180);
        this.rdSpecifyWeek.Name = "rd指定_Week";
        this.rdSpecifyWeek.Size = new Size(14, 13);
        this.rdSpecifyWeek.TabIndex = 71;
        this.rdSpecifyWeek.UseVisualStyleBackColor = true;
        // 
        // nudLastWeekDay
        // 
        this.nudLastWeekDay.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudLastWeekDay.Location = new Point(160, 141);
        this.nudLastWeekDay.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
        this.nudLastWeekDay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudLastWeekDay.Name = "nud最后_Week";
        this.nudLastWeekDay.Size = new Size(55, 26);
        this.nudLastWeekDay.TabIndex = 70;
        this.nudLastWeekDay.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // lblLastWeekDay
        // 
        this.lblLastWeekDay.AutoSize = true;
        this.lblLastWeekDay.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblLastWeekDay.Location = new Point(33, 143);
        this.lblLastWeekDay.Name = "lblLastWeekDay";
        this.lblLastWeekDay.Size = new Size(121, 20);
        this.lblLastWeekDay.TabIndex = 69;
        this.lblLastWeekDay.Text = "本月最后一个星期";
        // 
        // rdLastWeekDay
        // 
        this.rdLastWeekDay.AutoSize = true;
        this.rdLastWeekDay.Location = new Point(13, 147);
        this.rdLastWeekDay.Name = "rd最后_Week";
        this.rdLastWeekDay.Size = new Size(14, 13);
        this.rdLastWeekDay.TabIndex = 68;
        this.rdLastWeekDay.UseVisualStyleBackColor = true;
        // 
        // nudNthWeekDay
        // 
        this.nudNthWeekDay.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudNthWeekDay.Location = new Point(193, 106);
        this.nudNthWeekDay.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
        this.nudNthWeekDay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudNthWeekDay.Name = "cbox第几星期_WeekDay";
        this.nudNthWeekDay.Size = new Size(58, 26);
        this.nudNthWeekDay.TabIndex = 67;
        this.nudNthWeekDay.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // lblNthMid
        // 
        this.lblNthMid.AutoSize = true;
        this.lblNthMid.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblNthMid.Location = new Point(119, 109);
        this.lblNthMid.Name = "lblNthMid";
        this.lblNthMid.Size = new Size(65, 20);
        this.lblNthMid.TabIndex = 66;
        this.lblNthMid.Text = "周的星期";
        // 
        // nudNthWeek
        // 
        this.nudNthWeek.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudNthWeek.Location = new Point(57, 106);
        this.nudNthWeek.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
        this.nudNthWeek.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudNthWeek.Name = "cbox第几周开始_Week";
        this.nudNthWeek.Size = new Size(55, 26);
        this.nudNthWeek.TabIndex = 65;
        this.nudNthWeek.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // lblNthHead
        // 
        this.lblNthHead.AutoSize = true;
        this.lblNthHead.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblNthHead.Location = new Point(33, 109);
        this.lblNthHead.Name = "lblNthHead";
        this.lblNthHead.Size = new Size(23, 20);
        this.lblNthHead.TabIndex = 64;
        this.lblNthHead.Text = "第";
        // 
        // rdNthWeek
        // 
        this.rdNthWeek.AutoSize = true;
        this.rdNthWeek.Location = new Point(13, 112);
        this.rdNthWeek.Name = "rd第几_Week";
        this.rdNthWeek.Size = new Size(14, 13);
        this.rdNthWeek.TabIndex = 63;
        this.rdNthWeek.UseVisualStyleBackColor = true;
        // 
        // lblRangeDashWeek
        // 
        this.lblRangeDashWeek.AutoSize = true;
        this.lblRangeDashWeek.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblRangeDashWeek.Location = new Point(168, 76);
        this.lblRangeDashWeek.Name = "lblRangeDashWeek";
        this.lblRangeDashWeek.Size = new Size(24, 20);
        this.lblRangeDashWeek.TabIndex = 62;
        this.lblRangeDashWeek.Text = "-";
        // 
        // nudRangeEndWeek
        // 
        this.nudRangeEndWeek.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudRangeEndWeek.Location = new Point(193, 72);
        this.nudRangeEndWeek.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
        this.nudRangeEndWeek.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudRangeEndWeek.Name = "nud区间结束_Week";
        this.nudRangeEndWeek.Size = new Size(58, 26);
        this.nudRangeEndWeek.TabIndex = 61;
        this.nudRangeEndWeek.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // nudRangeStartWeek
        // 
        this.nudRangeStartWeek.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudRangeStartWeek.Location = new Point(113, 72);
        this.nudRangeStartWeek.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
        this.nudRangeStartWeek.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudRangeStartWeek.Name = "nud区间起始_Week";
        this.nudRangeStartWeek.Size = new Size(55, 26);
        this.nudRangeStartWeek.TabIndex = 60;
        this.nudRangeStartWeek.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // lblRangeFromWeek
        // 
        this.lblRangeFromWeek.AutoSize = true;
        this.lblRangeFromWeek.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblRangeFromWeek.Location = new Point(33, 75);
        this.lblRangeFromWeek.Name = "lblRangeFromWeek";
        this.lblRangeFromWeek.Size = new Size(79, 20);
        this.lblRangeFromWeek.TabIndex = 59;
        this.lblRangeFromWeek.Text = "周期从星期";
        // 
        // rdRangeWeek
        // 
        this.rdRangeWeek.AutoSize = true;
        this.rdRangeWeek.Location = new Point(13, 78);
        this.rdRangeWeek.Name = "rd区间_Week";
        this.rdRangeWeek.Size = new Size(14, 13);
        this.rdRangeWeek.TabIndex = 58;
        this.rdRangeWeek.UseVisualStyleBackColor = true;
        // 
        // lblNoneWeek
        // 
        this.lblNoneWeek.AutoSize = true;
        this.lblNoneWeek.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblNoneWeek.Location = new Point(33, 43);
        this.lblNoneWeek.Name = "lblNoneWeek";
        this.lblNoneWeek.Size = new Size(51, 20);
        this.lblNoneWeek.TabIndex = 46;
        this.lblNoneWeek.Text = "不指定";
        // 
        // rdNoneWeek
        // 
        this.rdNoneWeek.AutoSize = true;
        this.rdNoneWeek.Checked = true;
        this.rdNoneWeek.Location = new Point(13, 46);
        this.rdNoneWeek.Name = "rd不指定_Week";
        this.rdNoneWeek.Size = new Size(14, 13);
        this.rdNoneWeek.TabIndex = 45;
        this.rdNoneWeek.TabStop = true;
        this.rdNoneWeek.UseVisualStyleBackColor = true;
        // 
        // lblAnyWeek
        // 
        this.lblAnyWeek.AutoSize = true;
        this.lblAnyWeek.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblAnyWeek.Location = new Point(33, 13);
        this.lblAnyWeek.Name = "lblAnyWeek";
        this.lblAnyWeek.Size = new Size(396, 20);
        this.lblAnyWeek.TabIndex = 40;
        this.lblAnyWeek.Text = "每周 允许的通配符[, - * / L #]";
        // 
        // rdAnyWeek
        // 
        this.rdAnyWeek.AutoSize = true;
        this.rdAnyWeek.Location = new Point(13, 16);
        this.rdAnyWeek.Name = "rd任意_Week";
        this.rdAnyWeek.Size = new Size(14, 13);
        this.rdAnyWeek.TabIndex = 39;
        this.rdAnyWeek.UseVisualStyleBackColor = true;
        // 
        // tabYear
        // 
        this.tabYear.Controls.Add(this.lblCycleTailYear);
        this.tabYear.Controls.Add(this.nudCycleIntervalYear);
        this.tabYear.Controls.Add(this.lblCycleMidYear);
        this.tabYear.Controls.Add(this.nmcron_year1);
        this.tabYear.Controls.Add(this.lblCycleFromYear);
        this.tabYear.Controls.Add(this.rdCycleYear);
        this.tabYear.Controls.Add(this.lblRangeUnitYear);
        this.tabYear.Controls.Add(this.lblRangeDashYear);
        this.tabYear.Controls.Add(this.nmcron_year3);
        this.tabYear.Controls.Add(this.nmcron_year2);
        this.tabYear.Controls.Add(this.lblRangeFromYear);
        this.tabYear.Controls.Add(this.rdRangeYear);
        this.tabYear.Controls.Add(this.lblNoneYear);
        this.tabYear.Controls.Add(this.rdNoneYear);
        this.tabYear.Controls.Add(this.lblAnyYear);
        this.tabYear.Controls.Add(this.rdAnyYear);
        this.tabYear.Location = new Point(4, 28);
        this.tabYear.Name = "tabYear";
        this.tabYear.Size = new Size(506, 294);
        this.tabYear.TabIndex = 6;
        this.tabYear.Text = "年";
        this.tabYear.UseVisualStyleBackColor = true;
        // 
        // lblCycleTailYear
        // 
        this.lblCycleTailYear.AutoSize = true;
        this.lblCycleTailYear.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblCycleTailYear.Location = new Point(263, 109);
        this.lblCycleTailYear.Name = "lblCycleTailYear";
        this.lblCycleTailYear.Size = new Size(79, 20);
        this.lblCycleTailYear.TabIndex = 74;
        this.lblCycleTailYear.Text = "年执行一次";
        // 
        // nudCycleIntervalYear
        // 
        this.nudCycleIntervalYear.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nudCycleIntervalYear.Location = new Point(201, 106);
        this.nudCycleIntervalYear.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
        this.nudCycleIntervalYear.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudCycleIntervalYear.Name = "nud周期间隔_Year";
        this.nudCycleIntervalYear.Size = new Size(58, 26);
        this.nudCycleIntervalYear.TabIndex = 73;
        this.nudCycleIntervalYear.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // lblCycleMidYear
        // 
        this.lblCycleMidYear.AutoSize = true;
        this.lblCycleMidYear.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblCycleMidYear.Location = new Point(119, 110);
        this.lblCycleMidYear.Name = "lblCycleMidYear";
        this.lblCycleMidYear.Size = new Size(79, 20);
        this.lblCycleMidYear.TabIndex = 72;
        this.lblCycleMidYear.Text = "年开始,每";
        // 
        // nmcron_year1
        // 
        this.nmcron_year1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nmcron_year1.Location = new Point(57, 106);
        this.nmcron_year1.Name = "nud周期开始_Year";
        this.nmcron_year1.Size = new Size(55, 26);
        this.nmcron_year1.TabIndex = 71;
        // 
        // lblCycleFromYear
        // 
        this.lblCycleFromYear.AutoSize = true;
        this.lblCycleFromYear.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblCycleFromYear.Location = new Point(33, 109);
        this.lblCycleFromYear.Name = "lblCycleFromYear";
        this.lblCycleFromYear.Size = new Size(23, 20);
        this.lblCycleFromYear.TabIndex = 70;
        this.lblCycleFromYear.Text = "从";
        // 
        // rdCycleYear
        // 
        this.rdCycleYear.AutoSize = true;
        this.rdCycleYear.Location = new Point(13, 112);
        this.rdCycleYear.Name = "rd周期_Year";
        this.rdCycleYear.Size = new Size(14, 13);
        this.rdCycleYear.TabIndex = 69;
        this.rdCycleYear.UseVisualStyleBackColor = true;
        // 
        // lblRangeUnitYear
        // 
        this.lblRangeUnitYear.AutoSize = true;
        this.lblRangeUnitYear.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblRangeUnitYear.Location = new Point(233, 75);
        this.lblRangeUnitYear.Name = "lblRangeUnitYear";
        this.lblRangeUnitYear.Size = new Size(23, 20);
        this.lblRangeUnitYear.TabIndex = 68;
        this.lblRangeUnitYear.Text = "年";
        // 
        // lblRangeDashYear
        // 
        this.lblRangeDashYear.AutoSize = true;
        this.lblRangeDashYear.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblRangeDashYear.Location = new Point(146, 76);
        this.lblRangeDashYear.Name = "lblRangeDashYear";
        this.lblRangeDashYear.Size = new Size(24, 20);
        this.lblRangeDashYear.TabIndex = 67;
        this.lblRangeDashYear.Text = "-";
        // 
        // nmcron_year3
        // 
        this.nmcron_year3.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nmcron_year3.Location = new Point(171, 72);
        this.nmcron_year3.Name = "nud区间结束_Year";
        this.nmcron_year3.Size = new Size(58, 26);
        this.nmcron_year3.TabIndex = 66;
        // 
        // nmcron_year2
        // 
        this.nmcron_year2.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.nmcron_year2.Location = new Point(89, 72);
        this.nmcron_year2.Name = "nud区间起始_Year";
        this.nmcron_year2.Size = new Size(55, 26);
        this.nmcron_year2.TabIndex = 65;
        // 
        // lblRangeFromYear
        // 
        this.lblRangeFromYear.AutoSize = true;
        this.lblRangeFromYear.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblRangeFromYear.Location = new Point(33, 75);
        this.lblRangeFromYear.Name = "lblRangeFromYear";
        this.lblRangeFromYear.Size = new Size(51, 20);
        this.lblRangeFromYear.TabIndex = 64;
        this.lblRangeFromYear.Text = "周期从";
        // 
        // rdRangeYear
        // 
        this.rdRangeYear.AutoSize = true;
        this.rdRangeYear.Location = new Point(13, 78);
        this.rdRangeYear.Name = "rd区间_Year";
        this.rdRangeYear.Size = new Size(14, 13);
        this.rdRangeYear.TabIndex = 63;
        this.rdRangeYear.UseVisualStyleBackColor = true;
        // 
        // lblNoneYear
        // 
        this.lblNoneYear.AutoSize = true;
        this.lblNoneYear.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblNoneYear.Location = new Point(33, 43);
        this.lblNoneYear.Name = "lblNoneYear";
        this.lblNoneYear.Size = new Size(51, 20);
        this.lblNoneYear.TabIndex = 48;
        this.lblNoneYear.Text = "不指定";
        // 
        // rdNoneYear
        // 
        this.rdNoneYear.AutoSize = true;
        this.rdNoneYear.Checked = true;
        this.rdNoneYear.Location = new Point(13, 46);
        this.rdNoneYear.Name = "rd不指定_Year";
        this.rdNoneYear.Size = new Size(14, 13);
        this.rdNoneYear.TabIndex = 47;
        this.rdNoneYear.TabStop = true;
        this.rdNoneYear.UseVisualStyleBackColor = true;
        // 
        // lblAnyYear
        // 
        this.lblAnyYear.AutoSize = true;
        this.lblAnyYear.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblAnyYear.Location = new Point(33, 13);
        this.lblAnyYear.Name = "lblAnyYear";
        this.lblAnyYear.Size = new Size(214, 20);
        this.lblAnyYear.TabIndex = 42;
        this.lblAnyYear.Text = "每年 允许的通配符[, - * /] 非必填";
        // 
        // rdAnyYear
        // 
        this.rdAnyYear.AutoSize = true;
        this.rdAnyYear.Location = new Point(13, 16);
        this.rdAnyYear.Name = "rd任意_Year";
        this.rdAnyYear.Size = new Size(14, 13);
        this.rdAnyYear.TabIndex = 41;
        this.rdAnyYear.UseVisualStyleBackColor = true;
        // 
        // grpExpression
        // 
        this.grpExpression.Controls.Add(this.btnParse);
        this.grpExpression.Controls.Add(this.btnOk);
        this.grpExpression.Controls.Add(this.txt_cron);
        this.grpExpression.Controls.Add(this.lblCron);
        this.grpExpression.Controls.Add(this.txt_year);
        this.grpExpression.Controls.Add(this.txt_OutTime);
        this.grpExpression.Controls.Add(this.txt_InTime);
        this.grpExpression.Controls.Add(this.txt_hour);
        this.grpExpression.Controls.Add(this.txt_days);
        this.grpExpression.Controls.Add(this.txt_month);
        this.grpExpression.Controls.Add(this.txt_week);
        this.grpExpression.Controls.Add(this.lblMinuteTitle);
        this.grpExpression.Controls.Add(this.lblHourTitle);
        this.grpExpression.Controls.Add(this.lblDayTitle);
        this.grpExpression.Controls.Add(this.lblMonthTitle);
        this.grpExpression.Controls.Add(this.lblWeekTitle);
        this.grpExpression.Controls.Add(this.lblYearTitle);
        this.grpExpression.Controls.Add(this.lblSecondTitle);
        this.grpExpression.Controls.Add(this.lblFields);
        this.grpExpression.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        this.grpExpression.Location = new Point(3, 326);
        this.grpExpression.Name = "grpExpression";
        this.grpExpression.Size = new Size(737, 122);
        this.grpExpression.TabIndex = 1;
        this.grpExpression.TabStop = false;
        this.grpExpression.Text = "表达式";
        // 
        // btnParse
        // 
        this.btnParse.Location = new Point(653, 77);
        this.btnParse.Name = "btnParse";
        this.btnParse.Size = new Size(74, 35);
        this.btnParse.TabIndex = 18;
        this.btnParse.Text = "反解析";
        this.btnParse.UseVisualStyleBackColor = true;
        this.btnParse.Click += new EventHandler(this.btnParse_Click);
        // 
        // btnOk
        // 
        this.btnOk.Location = new Point(578, 77);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new Size(69, 35);
        this.btnOk.TabIndex = 17;
        this.btnOk.Text = "确定";
        this.btnOk.UseVisualStyleBackColor = true;
        this.btnOk.Click += new EventHandler(this.cron_gens);
        // 
        // txt_cron
        // 
        this.txt_cron.Location = new Point(118, 82);
        this.txt_cron.Name = "txt_cron";
        this.txt_cron.Size = new Size(445, 26);
        this.txt_cron.TabIndex = 16;
        // 
        // lblCron
        // 
        this.lblCron.AutoSize = true;
        this.lblCron.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        this.lblCron.Location = new Point(9, 85);
        this.lblCron.Name = "lblCron";
        this.lblCron.Size = new Size(88, 19);
        this.lblCron.TabIndex = 15;
        this.lblCron.Text = "Cron表达式:";
        // 
        // txt_year
        // 
        this.txt_year.Location = new Point(645, 44);
        this.txt_year.Name = "Year";
        this.txt_year.ReadOnly = true;
        this.txt_year.Size = new Size(82, 26);
        this.txt_year.TabIndex = 14;
        // 
        // txt_OutTime
        // 
        this.txt_OutTime.Location = new Point(470, 44);
        this.txt_OutTime.Name = "Month";
        this.txt_OutTime.ReadOnly = true;
        this.txt_OutTime.Size = new Size(82, 26);
        this.txt_OutTime.TabIndex = 13;
        this.txt_OutTime.Text = "*";
        // 
        // txt_InTime
        // 
        this.txt_InTime.Location = new Point(558, 44);
        this.txt_InTime.Name = "DayOfWeek";
        this.txt_InTime.ReadOnly = true;
        this.txt_InTime.Size = new Size(82, 26);
        this.txt_InTime.TabIndex = 12;
        this.txt_InTime.Text = "?";
        // 
        // txt_hour
        // 
        this.txt_hour.Location = new Point(382, 44);
        this.txt_hour.Name = "DayOfMonth";
        this.txt_hour.ReadOnly = true;
        this.txt_hour.Size = new Size(82, 26);
        this.txt_hour.TabIndex = 11;
        this.txt_hour.Text = "*";
        // 
        // txt_days
        // 
        this.txt_days.Location = new Point(294, 44);
        this.txt_days.Name = "Hours";
        this.txt_days.ReadOnly = true;
        this.txt_days.Size = new Size(82, 26);
        this.txt_days.TabIndex = 10;
        this.txt_days.Text = "*";
        // 
        // txt_month
        // 
        this.txt_month.Location = new Point(206, 44);
        this.txt_month.Name = "Minutes";
        this.txt_month.ReadOnly = true;
        this.txt_month.Size = new Size(82, 26);
        this.txt_month.TabIndex = 9;
        this.txt_month.Text = "*";
        // 
        // txt_week
        // 
        this.txt_week.Location = new Point(118, 44);
        this.txt_week.Name = "Seconds";
        this.txt_week.ReadOnly = true;
        this.txt_week.Size = new Size(82, 26);
        this.txt_week.TabIndex = 8;
        this.txt_week.Text = "*";
        // 
        // lblMinuteTitle
        // 
        this.lblMinuteTitle.AutoSize = true;
        this.lblMinuteTitle.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        this.lblMinuteTitle.Location = new Point(218, 22);
        this.lblMinuteTitle.Name = "lblMinuteTitle";
        this.lblMinuteTitle.Size = new Size(37, 19);
        this.lblMinuteTitle.TabIndex = 7;
        this.lblMinuteTitle.Text = "分钟";
        // 
        // lblHourTitle
        // 
        this.lblHourTitle.AutoSize = true;
        this.lblHourTitle.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        this.lblHourTitle.Location = new Point(314, 22);
        this.lblHourTitle.Name = "lblHourTitle";
        this.lblHourTitle.Size = new Size(37, 19);
        this.lblHourTitle.TabIndex = 6;
        this.lblHourTitle.Text = "小时";
        // 
        // lblDayTitle
        // 
        this.lblDayTitle.AutoSize = true;
        this.lblDayTitle.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        this.lblDayTitle.Location = new Point(410, 22);
        this.lblDayTitle.Name = "lblDayTitle";
        this.lblDayTitle.Size = new Size(23, 19);
        this.lblDayTitle.TabIndex = 5;
        this.lblDayTitle.Text = "日";
        // 
        // lblMonthTitle
        // 
        this.lblMonthTitle.AutoSize = true;
        this.lblMonthTitle.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        this.lblMonthTitle.Location = new Point(500, 22);
        this.lblMonthTitle.Name = "lblMonthTitle";
        this.lblMonthTitle.Size = new Size(23, 19);
        this.lblMonthTitle.TabIndex = 4;
        this.lblMonthTitle.Text = "月";
        // 
        // lblWeekTitle
        // 
        this.lblWeekTitle.AutoSize = true;
        this.lblWeekTitle.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        this.lblWeekTitle.Location = new Point(580, 22);
        this.lblWeekTitle.Name = "lblWeekTitle";
        this.lblWeekTitle.Size = new Size(37, 19);
        this.lblWeekTitle.TabIndex = 3;
        this.lblWeekTitle.Text = "周";
        // 
        // lblYearTitle
        // 
        this.lblYearTitle.AutoSize = true;
        this.lblYearTitle.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        this.lblYearTitle.Location = new Point(670, 22);
        this.lblYearTitle.Name = "lblYearTitle";
        this.lblYearTitle.Size = new Size(23, 19);
        this.lblYearTitle.TabIndex = 2;
        this.lblYearTitle.Text = "年";
        // 
        // lblSecondTitle
        // 
        this.lblSecondTitle.AutoSize = true;
        this.lblSecondTitle.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        this.lblSecondTitle.Location = new Point(150, 22);
        this.lblSecondTitle.Name = "lblSecondTitle";
        this.lblSecondTitle.Size = new Size(23, 19);
        this.lblSecondTitle.TabIndex = 1;
        this.lblSecondTitle.Text = "秒";
        // 
        // lblFields
        // 
        this.lblFields.AutoSize = true;
        this.lblFields.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        this.lblFields.Location = new Point(13, 47);
        this.lblFields.Name = "lblFields";
        this.lblFields.Size = new Size(83, 19);
        this.lblFields.TabIndex = 0;
        this.lblFields.Text = "表达式字段:";
        // 
        // lblRecentTimes
        // 
        this.lblRecentTimes.AutoSize = true;
        this.lblRecentTimes.Location = new Point(546, 9);
        this.lblRecentTimes.Name = "lblRecentTimes";
        this.lblRecentTimes.Size = new Size(113, 12);
        this.lblRecentTimes.TabIndex = 2;
        this.lblRecentTimes.Tag = "";
        this.lblRecentTimes.Text = "最近50次运行时间:";
        // 
        // txt_time
        // 
        this.txt_time.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.txt_time.Location = new Point(523, 29);
        this.txt_time.Multiline = true;
        this.txt_time.Name = "txt_time";
        this.txt_time.ScrollBars = ScrollBars.Vertical;
        this.txt_time.Size = new Size(211, 300);
        this.txt_time.TabIndex = 3;
        // 
        // CronEditorForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(742, 450);
        this.Controls.Add(this.txt_time);
        this.Controls.Add(this.lblRecentTimes);
        this.Controls.Add(this.grpExpression);
        this.Controls.Add(this.tabMain);
        this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
        this.Name = "CronEditorForm";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Cron表达式生成器";
        this.tabMain.ResumeLayout(false);
        this.tabSecond.ResumeLayout(false);
        this.tabSecond.PerformLayout();
        ((ISupportInitialize)(this.nudCycleIntervalSecond)).EndInit();
        ((ISupportInitialize)(this.nudCycleStartSecond)).EndInit();
        ((ISupportInitialize)(this.nudRangeEndSecond)).EndInit();
        ((ISupportInitialize)(this.nudRangeStartSecond)).EndInit();
        this.tabMinute.ResumeLayout(false);
        this.tabMinute.PerformLayout();
        ((ISupportInitialize)(this.nudCycleIntervalMinute)).EndInit();
        ((ISupportInitialize)(this.nudCycleStartMinute)).EndInit();
        ((ISupportInitialize)(this.nudRangeEndMinute)).EndInit();
        ((ISupportInitialize)(this.nudRangeStartMinute)).EndInit();
        this.tabHour.ResumeLayout(false);
        this.tabHour.PerformLayout();
        ((ISupportInitialize)(this.nudCycleIntervalHour)).EndInit();
        ((ISupportInitialize)(this.nudCycleStartHour)).EndInit();
        ((ISupportInitialize)(this.nudRangeEndHour)).EndInit();
        ((ISupportInitialize)(this.nudRangeStartHour)).EndInit();
        this.tabMonthDay.ResumeLayout(false);
        this.tabMonthDay.PerformLayout();
        ((ISupportInitialize)(this.nudWorkday)).EndInit();
        ((ISupportInitialize)(this.nudCycleIntervalDay)).EndInit();
        ((ISupportInitialize)(this.nudCycleStartDay)).EndInit();
        ((ISupportInitialize)(this.nudRangeEndDay)).EndInit();
        ((ISupportInitialize)(this.nudRangeStartDay)).EndInit();
        this.tabMonth.ResumeLayout(false);
        this.tabMonth.PerformLayout();
        ((ISupportInitialize)(this.nudCycleIntervalMonth)).EndInit();
        ((ISupportInitialize)(this.nudCycleStartMonth)).EndInit();
        ((ISupportInitialize)(this.nudRangeEndMonth)).EndInit();
        ((ISupportInitialize)(this.nudRangeStartMonth)).EndInit();
        this.tabWeek.ResumeLayout(false);
        this.tabWeek.PerformLayout();
        ((ISupportInitialize)(this.nudLastWeekDay)).EndInit();
        ((ISupportInitialize)(this.nudNthWeekDay)).EndInit();
        ((ISupportInitialize)(this.nudNthWeek)).EndInit();
        ((ISupportInitialize)(this.nudRangeEndWeek)).EndInit();
        ((ISupportInitialize)(this.nudRangeStartWeek)).EndInit();
        this.tabYear.ResumeLayout(false);
        this.tabYear.PerformLayout();
        ((ISupportInitialize)(this.nudCycleIntervalYear)).EndInit();
        ((ISupportInitialize)(this.nmcron_year1)).EndInit();
        ((ISupportInitialize)(this.nmcron_year3)).EndInit();
        ((ISupportInitialize)(this.nmcron_year2)).EndInit();
        this.grpExpression.ResumeLayout(false);
        this.grpExpression.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
