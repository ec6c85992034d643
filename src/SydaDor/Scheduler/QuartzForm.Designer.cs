using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Quartz;

namespace SydaDor.Scheduler
{
    partial class QuartzForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuartzForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.SecondTab = new System.Windows.Forms.TabPage();
            this.SecondEvery = new System.Windows.Forms.Label();
            this.SecondSpecifiedRB = new System.Windows.Forms.RadioButton();
            this.StartWithSencd = new System.Windows.Forms.Label();
            this.SecondStepEveryNU = new System.Windows.Forms.NumericUpDown();
            this.SecondSlAt = new System.Windows.Forms.Label();
            this.SecondStepStartNU = new System.Windows.Forms.NumericUpDown();
            this.BeginningEvery = new System.Windows.Forms.Label();
            this.SecondStepRB = new System.Windows.Forms.RadioButton();
            this.SelectSeconds = new System.Windows.Forms.Label();
            this.SecondRangeEndNU = new System.Windows.Forms.NumericUpDown();
            this.secondsstart = new System.Windows.Forms.Label();
            this.SecondRangeStartNU = new System.Windows.Forms.NumericUpDown();
            this.secondevery = new System.Windows.Forms.Label();
            this.SecondRangeRB = new System.Windows.Forms.RadioButton();
            this.noSpecificSeconds = new System.Windows.Forms.Label();
            this.SecondAnyRB = new System.Windows.Forms.RadioButton();
            this.MinuteTab = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.MinuteSpecifiedRB = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.MinuteStepEveryNU = new System.Windows.Forms.NumericUpDown();
            this.Label22 = new System.Windows.Forms.Label();
            this.MinuteStepStartNU = new System.Windows.Forms.NumericUpDown();
            this.label28 = new System.Windows.Forms.Label();
            this.MinuteStepRB = new System.Windows.Forms.RadioButton();
            this.label34 = new System.Windows.Forms.Label();
            this.MinuteRangeEndNU = new System.Windows.Forms.NumericUpDown();
            this.MinBeginningEvery = new System.Windows.Forms.Label();
            this.MinuteRangeStartNU = new System.Windows.Forms.NumericUpDown();
            this.MinEvery = new System.Windows.Forms.Label();
            this.MinuteRangeRB = new System.Windows.Forms.RadioButton();
            this.label38 = new System.Windows.Forms.Label();
            this.MinuteAnyRB = new System.Windows.Forms.RadioButton();
            this.HourTab = new System.Windows.Forms.TabPage();
            this.Hourevery = new System.Windows.Forms.Label();
            this.HourSpecifiedRB = new System.Windows.Forms.RadioButton();
            this.HourStartNtext = new System.Windows.Forms.Label();
            this.HourStepEveryNU = new System.Windows.Forms.NumericUpDown();
            this.HourAntext = new System.Windows.Forms.Label();
            this.HourStepStartNU = new System.Windows.Forms.NumericUpDown();
            this.HourMinText = new System.Windows.Forms.Label();
            this.HourStepRB = new System.Windows.Forms.RadioButton();
            this.hour = new System.Windows.Forms.Label();
            this.HourRangeEndNU = new System.Windows.Forms.NumericUpDown();
            this.HourStartEveryText = new System.Windows.Forms.Label();
            this.HourRangeStartNU = new System.Windows.Forms.NumericUpDown();
            this.startwith = new System.Windows.Forms.Label();
            this.HourRangeRB = new System.Windows.Forms.RadioButton();
            this.label45 = new System.Windows.Forms.Label();
            this.HourAnyRB = new System.Windows.Forms.RadioButton();
            this.DayTab = new System.Windows.Forms.TabPage();
            this.LastLocationLable = new System.Windows.Forms.Label();
            this.DayWorkNU = new System.Windows.Forms.NumericUpDown();
            this.LastLocationText = new System.Windows.Forms.Label();
            this.DayWorkRB = new System.Windows.Forms.RadioButton();
            this.MouthLastTime = new System.Windows.Forms.Label();
            this.DayLastRB = new System.Windows.Forms.RadioButton();
            this.DayPickText = new System.Windows.Forms.Label();
            this.DaySpecifiedRB = new System.Windows.Forms.RadioButton();
            this.DayIntervalText = new System.Windows.Forms.Label();
            this.DayStepEveryNU = new System.Windows.Forms.NumericUpDown();
            this.DayBeginText = new System.Windows.Forms.Label();
            this.DayStepStartNU = new System.Windows.Forms.NumericUpDown();
            this.DayFromText = new System.Windows.Forms.Label();
            this.DayStepRB = new System.Windows.Forms.RadioButton();
            this.DayUnitText = new System.Windows.Forms.Label();
            this.DayRangeEndNU = new System.Windows.Forms.NumericUpDown();
            this.DayToText = new System.Windows.Forms.Label();
            this.DayRangeStartNU = new System.Windows.Forms.NumericUpDown();
            this.DayPeriodText = new System.Windows.Forms.Label();
            this.DayRangeRB = new System.Windows.Forms.RadioButton();
            this.MonthOfEvery = new System.Windows.Forms.Label();
            this.DayAnyRB = new System.Windows.Forms.RadioButton();
            this.MonthTab = new System.Windows.Forms.TabPage();
            this.MounthSelfAt = new System.Windows.Forms.Label();
            this.MonthSpecifiedRB = new System.Windows.Forms.RadioButton();
            this.MonthStartNtext = new System.Windows.Forms.Label();
            this.MonthStepEveryNU = new System.Windows.Forms.NumericUpDown();
            this.MonthAtText = new System.Windows.Forms.Label();
            this.MonthStepStartNU = new System.Windows.Forms.NumericUpDown();
            this.MonthEveryText = new System.Windows.Forms.Label();
            this.MonthStepRB = new System.Windows.Forms.RadioButton();
            this.MonthText = new System.Windows.Forms.Label();
            this.MonthRangeEndNU = new System.Windows.Forms.NumericUpDown();
            this.Label19 = new System.Windows.Forms.Label();
            this.MonthRangeStartNU = new System.Windows.Forms.NumericUpDown();
            this.label33 = new System.Windows.Forms.Label();
            this.MonthRangeRB = new System.Windows.Forms.RadioButton();
            this.label41 = new System.Windows.Forms.Label();
            this.MonthAnyRB = new System.Windows.Forms.RadioButton();
            this.WeekTab = new System.Windows.Forms.TabPage();
            this.WeekPickText = new System.Windows.Forms.Label();
            this.WeekSpecifiedRB = new System.Windows.Forms.RadioButton();
            this.WeekLastNU = new System.Windows.Forms.NumericUpDown();
            this.WeekLastText = new System.Windows.Forms.Label();
            this.WeekLastRB = new System.Windows.Forms.RadioButton();
            this.WeekDayNthNU = new System.Windows.Forms.NumericUpDown();
            this.WeekOfText = new System.Windows.Forms.Label();
            this.WeekIndexStartNthNU = new System.Windows.Forms.NumericUpDown();
            this.WeekOrderText = new System.Windows.Forms.Label();
            this.WeekNthRB = new System.Windows.Forms.RadioButton();
            this.WeekToText = new System.Windows.Forms.Label();
            this.WeekRangeEndNU = new System.Windows.Forms.NumericUpDown();
            this.WeekRangeStartNU = new System.Windows.Forms.NumericUpDown();
            this.WeekFromText = new System.Windows.Forms.Label();
            this.WeekRangeRB = new System.Windows.Forms.RadioButton();
            this.WeekNoneText = new System.Windows.Forms.Label();
            this.WeekNoneRB = new System.Windows.Forms.RadioButton();
            this.SelectedWeek = new System.Windows.Forms.Label();
            this.WeekAnyRB = new System.Windows.Forms.RadioButton();
            this.YearTab = new System.Windows.Forms.TabPage();
            this.YearIntervalText = new System.Windows.Forms.Label();
            this.YearStepEveryNU = new System.Windows.Forms.NumericUpDown();
            this.yearStartText = new System.Windows.Forms.Label();
            this.YearStepStartNU = new System.Windows.Forms.NumericUpDown();
            this.yearSelfLocationText = new System.Windows.Forms.Label();
            this.YearStepRB = new System.Windows.Forms.RadioButton();
            this.YearUnitText = new System.Windows.Forms.Label();
            this.YearToText = new System.Windows.Forms.Label();
            this.YearRangeEndNU = new System.Windows.Forms.NumericUpDown();
            this.YearRangeStartNU = new System.Windows.Forms.NumericUpDown();
            this.YearPeriodText = new System.Windows.Forms.Label();
            this.YearRangeRB = new System.Windows.Forms.RadioButton();
            this.YearNoneText = new System.Windows.Forms.Label();
            this.YearNoneRB = new System.Windows.Forms.RadioButton();
            this.yearTextBoxText = new System.Windows.Forms.Label();
            this.YearAnyRB = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.cronTextBox = new System.Windows.Forms.TextBox();
            this.CronExpLable = new System.Windows.Forms.Label();
            this.YearTextBox = new System.Windows.Forms.TextBox();
            this.MonthTextBox = new System.Windows.Forms.TextBox();
            this.WeekTextBox = new System.Windows.Forms.TextBox();
            this.DayTextBox = new System.Windows.Forms.TextBox();
            this.HourTextBox = new System.Windows.Forms.TextBox();
            this.MinuteTextBox = new System.Windows.Forms.TextBox();
            this.SecondTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lable = new System.Windows.Forms.Label();
            this.FireTimeLabel = new System.Windows.Forms.Label();
            this.textBoxTimeRule = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.SecondTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SecondStepEveryNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SecondStepStartNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SecondRangeEndNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SecondRangeStartNU)).BeginInit();
            this.MinuteTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MinuteStepEveryNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinuteStepStartNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinuteRangeEndNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinuteRangeStartNU)).BeginInit();
            this.HourTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HourStepEveryNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HourStepStartNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HourRangeEndNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HourRangeStartNU)).BeginInit();
            this.DayTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DayWorkNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DayStepEveryNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DayStepStartNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DayRangeEndNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DayRangeStartNU)).BeginInit();
            this.MonthTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MonthStepEveryNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MonthStepStartNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MonthRangeEndNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MonthRangeStartNU)).BeginInit();
            this.WeekTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WeekLastNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekDayNthNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekIndexStartNthNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekRangeEndNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekRangeStartNU)).BeginInit();
            this.YearTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.YearStepEveryNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YearStepStartNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YearRangeEndNU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YearRangeStartNU)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.SecondTab);
            this.tabControl1.Controls.Add(this.MinuteTab);
            this.tabControl1.Controls.Add(this.HourTab);
            this.tabControl1.Controls.Add(this.DayTab);
            this.tabControl1.Controls.Add(this.MonthTab);
            this.tabControl1.Controls.Add(this.WeekTab);
            this.tabControl1.Controls.Add(this.YearTab);
            this.tabControl1.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(514, 326);
            this.tabControl1.TabIndex = 0;
            // 
            // SecondTab
            // 
            this.SecondTab.Controls.Add(this.SecondEvery);
            this.SecondTab.Controls.Add(this.SecondSpecifiedRB);
            this.SecondTab.Controls.Add(this.StartWithSencd);
            this.SecondTab.Controls.Add(this.SecondStepEveryNU);
            this.SecondTab.Controls.Add(this.SecondSlAt);
            this.SecondTab.Controls.Add(this.SecondStepStartNU);
            this.SecondTab.Controls.Add(this.BeginningEvery);
            this.SecondTab.Controls.Add(this.SecondStepRB);
            this.SecondTab.Controls.Add(this.SelectSeconds);
            this.SecondTab.Controls.Add(this.SecondRangeEndNU);
            this.SecondTab.Controls.Add(this.secondsstart);
            this.SecondTab.Controls.Add(this.SecondRangeStartNU);
            this.SecondTab.Controls.Add(this.secondevery);
            this.SecondTab.Controls.Add(this.SecondRangeRB);
            this.SecondTab.Controls.Add(this.noSpecificSeconds);
            this.SecondTab.Controls.Add(this.SecondAnyRB);
            this.SecondTab.Location = new System.Drawing.Point(4, 28);
            this.SecondTab.Name = "SecondTab";
            this.SecondTab.Padding = new System.Windows.Forms.Padding(3);
            this.SecondTab.Size = new System.Drawing.Size(506, 294);
            this.SecondTab.TabIndex = 0;
            this.SecondTab.Text = "秒";
            this.SecondTab.UseVisualStyleBackColor = true;
            // 
            // SecondEvery
            // 
            this.SecondEvery.AutoSize = true;
            this.SecondEvery.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SecondEvery.Location = new System.Drawing.Point(33, 108);
            this.SecondEvery.Name = "SecondEvery";
            this.SecondEvery.Size = new System.Drawing.Size(37, 20);
            this.SecondEvery.TabIndex = 16;
            this.SecondEvery.Text = "每秒钟";
            // 
            // SecondSpecifiedRB
            // 
            this.SecondSpecifiedRB.AutoSize = true;
            this.SecondSpecifiedRB.Location = new System.Drawing.Point(13, 112);
            this.SecondSpecifiedRB.Name = "SecondSpecifiedRB";
            this.SecondSpecifiedRB.Size = new System.Drawing.Size(14, 13);
            this.SecondSpecifiedRB.TabIndex = 15;
            this.SecondSpecifiedRB.UseVisualStyleBackColor = true;
            // 
            // StartWithSencd
            // 
            this.StartWithSencd.AutoSize = true;
            this.StartWithSencd.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StartWithSencd.Location = new System.Drawing.Point(248, 77);
            this.StartWithSencd.Name = "StartWithSencd";
            this.StartWithSencd.Size = new System.Drawing.Size(79, 20);
            this.StartWithSencd.TabIndex = 14;
            this.StartWithSencd.Text = "开始,间隔执行";
            // 
            // SecondStepEveryNU
            // 
            this.SecondStepEveryNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SecondStepEveryNU.Location = new System.Drawing.Point(193, 73);
            this.SecondStepEveryNU.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.SecondStepEveryNU.Name = "SecondStepEveryNU";
            this.SecondStepEveryNU.Size = new System.Drawing.Size(53, 26);
            this.SecondStepEveryNU.TabIndex = 13;
            // 
            // SecondSlAt
            // 
            this.SecondSlAt.AutoSize = true;
            this.SecondSlAt.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SecondSlAt.Location = new System.Drawing.Point(112, 77);
            this.SecondSlAt.Name = "SecondSlAt";
            this.SecondSlAt.Size = new System.Drawing.Size(79, 20);
            this.SecondSlAt.TabIndex = 12;
            this.SecondSlAt.Text = "秒开始, 从秒钟";
            // 
            // SecondStepStartNU
            // 
            this.SecondStepStartNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SecondStepStartNU.Location = new System.Drawing.Point(56, 73);
            this.SecondStepStartNU.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.SecondStepStartNU.Name = "SecondStepStartNU";
            this.SecondStepStartNU.Size = new System.Drawing.Size(55, 26);
            this.SecondStepStartNU.TabIndex = 11;
            // 
            // BeginningEvery
            // 
            this.BeginningEvery.AutoSize = true;
            this.BeginningEvery.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BeginningEvery.Location = new System.Drawing.Point(33, 76);
            this.BeginningEvery.Name = "BeginningEvery";
            this.BeginningEvery.Size = new System.Drawing.Size(23, 20);
            this.BeginningEvery.TabIndex = 10;
            this.BeginningEvery.Text = "从";
            // 
            // SecondStepRB
            // 
            this.SecondStepRB.AutoSize = true;
            this.SecondStepRB.Location = new System.Drawing.Point(13, 78);
            this.SecondStepRB.Name = "SecondStepRB";
            this.SecondStepRB.Size = new System.Drawing.Size(14, 13);
            this.SecondStepRB.TabIndex = 9;
            this.SecondStepRB.UseVisualStyleBackColor = true;
            // 
            // SelectSeconds
            // 
            this.SelectSeconds.AutoSize = true;
            this.SelectSeconds.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SelectSeconds.Location = new System.Drawing.Point(223, 43);
            this.SelectSeconds.Name = "SelectSeconds";
            this.SelectSeconds.Size = new System.Drawing.Size(23, 20);
            this.SelectSeconds.TabIndex = 8;
            this.SelectSeconds.Text = "秒";
            // 
            // SecondRangeEndNU
            // 
            this.SecondRangeEndNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SecondRangeEndNU.Location = new System.Drawing.Point(164, 39);
            this.SecondRangeEndNU.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.SecondRangeEndNU.Name = "SecondRangeEndNU";
            this.SecondRangeEndNU.Size = new System.Drawing.Size(58, 26);
            this.SecondRangeEndNU.TabIndex = 7;
            // 
            // secondsstart
            // 
            this.secondsstart.AutoSize = true;
            this.secondsstart.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.secondsstart.Location = new System.Drawing.Point(139, 43);
            this.secondsstart.Name = "secondsstart";
            this.secondsstart.Size = new System.Drawing.Size(24, 20);
            this.secondsstart.TabIndex = 6;
            this.secondsstart.Text = "-";
            // 
            // SecondRangeStartNU
            // 
            this.SecondRangeStartNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SecondRangeStartNU.Location = new System.Drawing.Point(84, 39);
            this.SecondRangeStartNU.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.SecondRangeStartNU.Name = "SecondRangeStartNU";
            this.SecondRangeStartNU.Size = new System.Drawing.Size(55, 26);
            this.SecondRangeStartNU.TabIndex = 5;
            // 
            // secondevery
            // 
            this.secondevery.AutoSize = true;
            this.secondevery.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.secondevery.Location = new System.Drawing.Point(33, 43);
            this.secondevery.Name = "secondevery";
            this.secondevery.Size = new System.Drawing.Size(51, 20);
            this.secondevery.TabIndex = 4;
            this.secondevery.Text = "每隔：";
            // 
            // SecondRangeRB
            // 
            this.SecondRangeRB.AutoSize = true;
            this.SecondRangeRB.Location = new System.Drawing.Point(13, 46);
            this.SecondRangeRB.Name = "SecondRangeRB";
            this.SecondRangeRB.Size = new System.Drawing.Size(14, 13);
            this.SecondRangeRB.TabIndex = 3;
            this.SecondRangeRB.UseVisualStyleBackColor = true;
            // 
            // noSpecificSeconds
            // 
            this.noSpecificSeconds.AutoSize = true;
            this.noSpecificSeconds.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.noSpecificSeconds.Location = new System.Drawing.Point(33, 13);
            this.noSpecificSeconds.Name = "noSpecificSeconds";
            this.noSpecificSeconds.Size = new System.Drawing.Size(168, 20);
            this.noSpecificSeconds.TabIndex = 2;
            this.noSpecificSeconds.Text = "任意（无需指定秒数）";
            // 
            // SecondAnyRB
            // 
            this.SecondAnyRB.AutoSize = true;
            this.SecondAnyRB.Checked = true;
            this.SecondAnyRB.Location = new System.Drawing.Point(13, 16);
            this.SecondAnyRB.Name = "SecondAnyRB";
            this.SecondAnyRB.Size = new System.Drawing.Size(14, 13);
            this.SecondAnyRB.TabIndex = 0;
            this.SecondAnyRB.TabStop = true;
            this.SecondAnyRB.UseVisualStyleBackColor = true;
            // 
            // MinuteTab
            // 
            this.MinuteTab.Controls.Add(this.label8);
            this.MinuteTab.Controls.Add(this.MinuteSpecifiedRB);
            this.MinuteTab.Controls.Add(this.label14);
            this.MinuteTab.Controls.Add(this.MinuteStepEveryNU);
            this.MinuteTab.Controls.Add(this.Label22);
            this.MinuteTab.Controls.Add(this.MinuteStepStartNU);
            this.MinuteTab.Controls.Add(this.label28);
            this.MinuteTab.Controls.Add(this.MinuteStepRB);
            this.MinuteTab.Controls.Add(this.label34);
            this.MinuteTab.Controls.Add(this.MinuteRangeEndNU);
            this.MinuteTab.Controls.Add(this.MinBeginningEvery);
            this.MinuteTab.Controls.Add(this.MinuteRangeStartNU);
            this.MinuteTab.Controls.Add(this.MinEvery);
            this.MinuteTab.Controls.Add(this.MinuteRangeRB);
            this.MinuteTab.Controls.Add(this.label38);
            this.MinuteTab.Controls.Add(this.MinuteAnyRB);
            this.MinuteTab.Location = new System.Drawing.Point(4, 28);
            this.MinuteTab.Name = "MinuteTab";
            this.MinuteTab.Padding = new System.Windows.Forms.Padding(3);
            this.MinuteTab.Size = new System.Drawing.Size(506, 294);
            this.MinuteTab.TabIndex = 1;
            this.MinuteTab.Text = "分钟";
            this.MinuteTab.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(33, 108);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 20);
            this.label8.TabIndex = 32;
            this.label8.Text = "每分钟";
            // 
            // MinuteSpecifiedRB
            // 
            this.MinuteSpecifiedRB.AutoSize = true;
            this.MinuteSpecifiedRB.Location = new System.Drawing.Point(13, 112);
            this.MinuteSpecifiedRB.Name = "MinuteSpecifiedRB";
            this.MinuteSpecifiedRB.Size = new System.Drawing.Size(14, 13);
            this.MinuteSpecifiedRB.TabIndex = 31;
            this.MinuteSpecifiedRB.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(257, 77);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(93, 20);
            this.label14.TabIndex = 30;
            this.label14.Text = "开始,间隔执行";
            // 
            // MinuteStepEveryNU
            // 
            this.MinuteStepEveryNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MinuteStepEveryNU.Location = new System.Drawing.Point(203, 73);
            this.MinuteStepEveryNU.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.MinuteStepEveryNU.Name = "MinuteStepEveryNU";
            this.MinuteStepEveryNU.Size = new System.Drawing.Size(53, 26);
            this.MinuteStepEveryNU.TabIndex = 29;
            // 
            // Label22
            // 
            this.Label22.AutoSize = true;
            this.Label22.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Label22.Location = new System.Drawing.Point(112, 77);
            this.Label22.Name = "Label22";
            this.Label22.Size = new System.Drawing.Size(93, 20);
            this.Label22.TabIndex = 28;
            this.Label22.Text = "分钟开始,从分";
            // 
            // MinuteStepStartNU
            // 
            this.MinuteStepStartNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MinuteStepStartNU.Location = new System.Drawing.Point(56, 73);
            this.MinuteStepStartNU.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.MinuteStepStartNU.Name = "MinuteStepStartNU";
            this.MinuteStepStartNU.Size = new System.Drawing.Size(55, 26);
            this.MinuteStepStartNU.TabIndex = 27;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label28.Location = new System.Drawing.Point(33, 76);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(23, 20);
            this.label28.TabIndex = 26;
            this.label28.Text = "从";
            // 
            // MinuteStepRB
            // 
            this.MinuteStepRB.AutoSize = true;
            this.MinuteStepRB.Location = new System.Drawing.Point(13, 78);
            this.MinuteStepRB.Name = "MinuteStepRB";
            this.MinuteStepRB.Size = new System.Drawing.Size(14, 13);
            this.MinuteStepRB.TabIndex = 25;
            this.MinuteStepRB.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label34.Location = new System.Drawing.Point(223, 43);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(37, 20);
            this.label34.TabIndex = 24;
            this.label34.Text = "分钟";
            // 
            // MinuteRangeEndNU
            // 
            this.MinuteRangeEndNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MinuteRangeEndNU.Location = new System.Drawing.Point(164, 39);
            this.MinuteRangeEndNU.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.MinuteRangeEndNU.Name = "MinuteRangeEndNU";
            this.MinuteRangeEndNU.Size = new System.Drawing.Size(58, 26);
            this.MinuteRangeEndNU.TabIndex = 23;
            // 
            // MinBeginningEvery
            // 
            this.MinBeginningEvery.AutoSize = true;
            this.MinBeginningEvery.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MinBeginningEvery.Location = new System.Drawing.Point(139, 43);
            this.MinBeginningEvery.Name = "MinBeginningEvery";
            this.MinBeginningEvery.Size = new System.Drawing.Size(24, 20);
            this.MinBeginningEvery.TabIndex = 22;
            this.MinBeginningEvery.Text = "-";
            // 
            // MinuteRangeStartNU
            // 
            this.MinuteRangeStartNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MinuteRangeStartNU.Location = new System.Drawing.Point(84, 39);
            this.MinuteRangeStartNU.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.MinuteRangeStartNU.Name = "MinuteRangeStartNU";
            this.MinuteRangeStartNU.Size = new System.Drawing.Size(55, 26);
            this.MinuteRangeStartNU.TabIndex = 21;
            // 
            // MinEvery
            // 
            this.MinEvery.AutoSize = true;
            this.MinEvery.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MinEvery.Location = new System.Drawing.Point(33, 43);
            this.MinEvery.Name = "MinEvery";
            this.MinEvery.Size = new System.Drawing.Size(51, 20);
            this.MinEvery.TabIndex = 20;
            this.MinEvery.Text = "每隔：";
            // 
            // MinuteRangeRB
            // 
            this.MinuteRangeRB.AutoSize = true;
            this.MinuteRangeRB.Location = new System.Drawing.Point(13, 46);
            this.MinuteRangeRB.Name = "MinuteRangeRB";
            this.MinuteRangeRB.Size = new System.Drawing.Size(14, 13);
            this.MinuteRangeRB.TabIndex = 19;
            this.MinuteRangeRB.UseVisualStyleBackColor = true;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label38.Location = new System.Drawing.Point(33, 13);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(182, 20);
            this.label38.TabIndex = 18;
            this.label38.Text = "任意（无需指定分钟）";
            // 
            // MinuteAnyRB
            // 
            this.MinuteAnyRB.AutoSize = true;
            this.MinuteAnyRB.Checked = true;
            this.MinuteAnyRB.Location = new System.Drawing.Point(13, 16);
            this.MinuteAnyRB.Name = "MinuteAnyRB";
            this.MinuteAnyRB.Size = new System.Drawing.Size(14, 13);
            this.MinuteAnyRB.TabIndex = 17;
            this.MinuteAnyRB.TabStop = true;
            this.MinuteAnyRB.UseVisualStyleBackColor = true;
            // 
            // HourTab
            // 
            this.HourTab.Controls.Add(this.Hourevery);
            this.HourTab.Controls.Add(this.HourSpecifiedRB);
            this.HourTab.Controls.Add(this.HourStartNtext);
            this.HourTab.Controls.Add(this.HourStepEveryNU);
            this.HourTab.Controls.Add(this.HourAntext);
            this.HourTab.Controls.Add(this.HourStepStartNU);
            this.HourTab.Controls.Add(this.HourMinText);
            this.HourTab.Controls.Add(this.HourStepRB);
            this.HourTab.Controls.Add(this.hour);
            this.HourTab.Controls.Add(this.HourRangeEndNU);
            this.HourTab.Controls.Add(this.HourStartEveryText);
            this.HourTab.Controls.Add(this.HourRangeStartNU);
            this.HourTab.Controls.Add(this.startwith);
            this.HourTab.Controls.Add(this.HourRangeRB);
            this.HourTab.Controls.Add(this.label45);
            this.HourTab.Controls.Add(this.HourAnyRB);
            this.HourTab.Location = new System.Drawing.Point(4, 28);
            this.HourTab.Name = "HourTab";
            this.HourTab.Size = new System.Drawing.Size(506, 294);
            this.HourTab.TabIndex = 2;
            this.HourTab.Text = "小时";
            this.HourTab.UseVisualStyleBackColor = true;
            // 
            // Hourevery
            // 
            this.Hourevery.AutoSize = true;
            this.Hourevery.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Hourevery.Location = new System.Drawing.Point(33, 108);
            this.Hourevery.Name = "Hourevery";
            this.Hourevery.Size = new System.Drawing.Size(37, 20);
            this.Hourevery.TabIndex = 48;
            this.Hourevery.Text = "每小时";
            // 
            // HourSpecifiedRB
            // 
            this.HourSpecifiedRB.AutoSize = true;
            this.HourSpecifiedRB.Location = new System.Drawing.Point(13, 112);
            this.HourSpecifiedRB.Name = "HourSpecifiedRB";
            this.HourSpecifiedRB.Size = new System.Drawing.Size(14, 13);
            this.HourSpecifiedRB.TabIndex = 47;
            this.HourSpecifiedRB.UseVisualStyleBackColor = true;
            // 
            // HourStartNtext
            // 
            this.HourStartNtext.AutoSize = true;
            this.HourStartNtext.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HourStartNtext.Location = new System.Drawing.Point(257, 77);
            this.HourStartNtext.Name = "HourStartNtext";
            this.HourStartNtext.Size = new System.Drawing.Size(93, 20);
            this.HourStartNtext.TabIndex = 46;
            this.HourStartNtext.Text = "开始,间隔执行";
            // 
            // HourStepEveryNU
            // 
            this.HourStepEveryNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HourStepEveryNU.Location = new System.Drawing.Point(203, 73);
            this.HourStepEveryNU.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.HourStepEveryNU.Name = "HourStepEveryNU";
            this.HourStepEveryNU.Size = new System.Drawing.Size(53, 26);
            this.HourStepEveryNU.TabIndex = 45;
            // 
            // HourAntext
            // 
            this.HourAntext.AutoSize = true;
            this.HourAntext.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HourAntext.Location = new System.Drawing.Point(112, 77);
            this.HourAntext.Name = "HourAntext";
            this.HourAntext.Size = new System.Drawing.Size(93, 20);
            this.HourAntext.TabIndex = 44;
            this.HourAntext.Text = "小时开始,从点";
            // 
            // HourStepStartNU
            // 
            this.HourStepStartNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HourStepStartNU.Location = new System.Drawing.Point(56, 73);
            this.HourStepStartNU.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.HourStepStartNU.Name = "HourStepStartNU";
            this.HourStepStartNU.Size = new System.Drawing.Size(55, 26);
            this.HourStepStartNU.TabIndex = 43;
            // 
            // HourMinText
            // 
            this.HourMinText.AutoSize = true;
            this.HourMinText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HourMinText.Location = new System.Drawing.Point(33, 76);
            this.HourMinText.Name = "HourMinText";
            this.HourMinText.Size = new System.Drawing.Size(23, 20);
            this.HourMinText.TabIndex = 42;
            this.HourMinText.Text = "从";
            // 
            // HourStepRB
            // 
            this.HourStepRB.AutoSize = true;
            this.HourStepRB.Location = new System.Drawing.Point(13, 78);
            this.HourStepRB.Name = "HourStepRB";
            this.HourStepRB.Size = new System.Drawing.Size(14, 13);
            this.HourStepRB.TabIndex = 41;
            this.HourStepRB.UseVisualStyleBackColor = true;
            // 
            // hour
            // 
            this.hour.AutoSize = true;
            this.hour.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hour.Location = new System.Drawing.Point(223, 43);
            this.hour.Name = "hour";
            this.hour.Size = new System.Drawing.Size(37, 20);
            this.hour.TabIndex = 40;
            this.hour.Text = "小时";
            // 
            // HourRangeEndNU
            // 
            this.HourRangeEndNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HourRangeEndNU.Location = new System.Drawing.Point(164, 39);
            this.HourRangeEndNU.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.HourRangeEndNU.Name = "HourRangeEndNU";
            this.HourRangeEndNU.Size = new System.Drawing.Size(58, 26);
            this.HourRangeEndNU.TabIndex = 39;
            // 
            // HourStartEveryText
            // 
            this.HourStartEveryText.AutoSize = true;
            this.HourStartEveryText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HourStartEveryText.Location = new System.Drawing.Point(139, 43);
            this.HourStartEveryText.Name = "HourStartEveryText";
            this.HourStartEveryText.Size = new System.Drawing.Size(24, 20);
            this.HourStartEveryText.TabIndex = 38;
            this.HourStartEveryText.Text = "-";
            // 
            // HourRangeStartNU
            // 
            this.HourRangeStartNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HourRangeStartNU.Location = new System.Drawing.Point(84, 39);
            this.HourRangeStartNU.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.HourRangeStartNU.Name = "HourRangeStartNU";
            this.HourRangeStartNU.Size = new System.Drawing.Size(55, 26);
            this.HourRangeStartNU.TabIndex = 37;
            // 
            // startwith
            // 
            this.startwith.AutoSize = true;
            this.startwith.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.startwith.Location = new System.Drawing.Point(33, 43);
            this.startwith.Name = "startwith";
            this.startwith.Size = new System.Drawing.Size(51, 20);
            this.startwith.TabIndex = 36;
            this.startwith.Text = "每隔：";
            // 
            // HourRangeRB
            // 
            this.HourRangeRB.AutoSize = true;
            this.HourRangeRB.Location = new System.Drawing.Point(13, 46);
            this.HourRangeRB.Name = "HourRangeRB";
            this.HourRangeRB.Size = new System.Drawing.Size(14, 13);
            this.HourRangeRB.TabIndex = 35;
            this.HourRangeRB.UseVisualStyleBackColor = true;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label45.Location = new System.Drawing.Point(33, 13);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(182, 20);
            this.label45.TabIndex = 34;
            this.label45.Text = "任意（无需指定小时）";
            // 
            // HourAnyRB
            // 
            this.HourAnyRB.AutoSize = true;
            this.HourAnyRB.Checked = true;
            this.HourAnyRB.Location = new System.Drawing.Point(13, 16);
            this.HourAnyRB.Name = "HourAnyRB";
            this.HourAnyRB.Size = new System.Drawing.Size(14, 13);
            this.HourAnyRB.TabIndex = 33;
            this.HourAnyRB.TabStop = true;
            this.HourAnyRB.UseVisualStyleBackColor = true;
            // 
            // DayTab
            // 
            this.DayTab.Controls.Add(this.LastLocationLable);
            this.DayTab.Controls.Add(this.DayWorkNU);
            this.DayTab.Controls.Add(this.LastLocationText);
            this.DayTab.Controls.Add(this.DayWorkRB);
            this.DayTab.Controls.Add(this.MouthLastTime);
            this.DayTab.Controls.Add(this.DayLastRB);
            this.DayTab.Controls.Add(this.DayPickText);
            this.DayTab.Controls.Add(this.DaySpecifiedRB);
            this.DayTab.Controls.Add(this.DayIntervalText);
            this.DayTab.Controls.Add(this.DayStepEveryNU);
            this.DayTab.Controls.Add(this.DayBeginText);
            this.DayTab.Controls.Add(this.DayStepStartNU);
            this.DayTab.Controls.Add(this.DayFromText);
            this.DayTab.Controls.Add(this.DayStepRB);
            this.DayTab.Controls.Add(this.DayUnitText);
            this.DayTab.Controls.Add(this.DayRangeEndNU);
            this.DayTab.Controls.Add(this.DayToText);
            this.DayTab.Controls.Add(this.DayRangeStartNU);
            this.DayTab.Controls.Add(this.DayPeriodText);
            this.DayTab.Controls.Add(this.DayRangeRB);
            this.DayTab.Controls.Add(this.MonthOfEvery);
            this.DayTab.Controls.Add(this.DayAnyRB);
            this.DayTab.Location = new System.Drawing.Point(4, 28);
            this.DayTab.Name = "DayTab";
            this.DayTab.Size = new System.Drawing.Size(506, 294);
            this.DayTab.TabIndex = 3;
            this.DayTab.Text = "日期";
            this.DayTab.UseVisualStyleBackColor = true;
            // 
            // LastLocationLable
            // 
            this.LastLocationLable.AutoSize = true;
            this.LastLocationLable.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LastLocationLable.Location = new System.Drawing.Point(130, 111);
            this.LastLocationLable.Name = "LastLocationLable";
            this.LastLocationLable.Size = new System.Drawing.Size(135, 20);
            this.LastLocationLable.TabIndex = 60;
            this.LastLocationLable.Text = "天结束工作日向前移动";
            // 
            // DayWorkNU
            // 
            this.DayWorkNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DayWorkNU.Location = new System.Drawing.Point(70, 107);
            this.DayWorkNU.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.DayWorkNU.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DayWorkNU.Name = "DayWorkNU";
            this.DayWorkNU.Size = new System.Drawing.Size(55, 26);
            this.DayWorkNU.TabIndex = 59;
            this.DayWorkNU.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LastLocationText
            // 
            this.LastLocationText.AutoSize = true;
            this.LastLocationText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LastLocationText.Location = new System.Drawing.Point(33, 110);
            this.LastLocationText.Name = "LastLocationText";
            this.LastLocationText.Size = new System.Drawing.Size(37, 20);
            this.LastLocationText.TabIndex = 58;
            this.LastLocationText.Text = "距";
            // 
            // DayWorkRB
            // 
            this.DayWorkRB.AutoSize = true;
            this.DayWorkRB.Location = new System.Drawing.Point(13, 112);
            this.DayWorkRB.Name = "DayWorkRB";
            this.DayWorkRB.Size = new System.Drawing.Size(14, 13);
            this.DayWorkRB.TabIndex = 57;
            this.DayWorkRB.UseVisualStyleBackColor = true;
            // 
            // MouthLastTime
            // 
            this.MouthLastTime.AutoSize = true;
            this.MouthLastTime.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MouthLastTime.Location = new System.Drawing.Point(33, 139);
            this.MouthLastTime.Name = "MouthLastTime";
            this.MouthLastTime.Size = new System.Drawing.Size(93, 20);
            this.MouthLastTime.TabIndex = 56;
            this.MouthLastTime.Text = "本月最后一天";
            // 
            // DayLastRB
            // 
            this.DayLastRB.AutoSize = true;
            this.DayLastRB.Location = new System.Drawing.Point(13, 143);
            this.DayLastRB.Name = "DayLastRB";
            this.DayLastRB.Size = new System.Drawing.Size(14, 13);
            this.DayLastRB.TabIndex = 55;
            this.DayLastRB.UseVisualStyleBackColor = true;
            // 
            // DayPickText
            // 
            this.DayPickText.AutoSize = true;
            this.DayPickText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DayPickText.Location = new System.Drawing.Point(33, 167);
            this.DayPickText.Name = "DayPickText";
            this.DayPickText.Size = new System.Drawing.Size(37, 20);
            this.DayPickText.TabIndex = 54;
            this.DayPickText.Text = "指定";
            // 
            // DaySpecifiedRB
            // 
            this.DaySpecifiedRB.AutoSize = true;
            this.DaySpecifiedRB.Location = new System.Drawing.Point(13, 170);
            this.DaySpecifiedRB.Name = "DaySpecifiedRB";
            this.DaySpecifiedRB.Size = new System.Drawing.Size(14, 13);
            this.DaySpecifiedRB.TabIndex = 53;
            this.DaySpecifiedRB.UseVisualStyleBackColor = true;
            // 
            // DayIntervalText
            // 
            this.DayIntervalText.AutoSize = true;
            this.DayIntervalText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DayIntervalText.Location = new System.Drawing.Point(253, 77);
            this.DayIntervalText.Name = "DayIntervalText";
            this.DayIntervalText.Size = new System.Drawing.Size(79, 20);
            this.DayIntervalText.TabIndex = 52;
            this.DayIntervalText.Text = "开始,间隔执行";
            // 
            // DayStepEveryNU
            // 
            this.DayStepEveryNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DayStepEveryNU.Location = new System.Drawing.Point(197, 73);
            this.DayStepEveryNU.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.DayStepEveryNU.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DayStepEveryNU.Name = "DayStepEveryNU";
            this.DayStepEveryNU.Size = new System.Drawing.Size(53, 26);
            this.DayStepEveryNU.TabIndex = 51;
            this.DayStepEveryNU.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // DayBeginText
            // 
            this.DayBeginText.AutoSize = true;
            this.DayBeginText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DayBeginText.Location = new System.Drawing.Point(112, 77);
            this.DayBeginText.Name = "DayBeginText";
            this.DayBeginText.Size = new System.Drawing.Size(79, 20);
            this.DayBeginText.TabIndex = 50;
            this.DayBeginText.Text = "日开始,从日";
            // 
            // DayStepStartNU
            // 
            this.DayStepStartNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DayStepStartNU.Location = new System.Drawing.Point(56, 73);
            this.DayStepStartNU.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.DayStepStartNU.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DayStepStartNU.Name = "DayStepStartNU";
            this.DayStepStartNU.Size = new System.Drawing.Size(55, 26);
            this.DayStepStartNU.TabIndex = 49;
            this.DayStepStartNU.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // DayFromText
            // 
            this.DayFromText.AutoSize = true;
            this.DayFromText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DayFromText.Location = new System.Drawing.Point(33, 76);
            this.DayFromText.Name = "DayFromText";
            this.DayFromText.Size = new System.Drawing.Size(23, 20);
            this.DayFromText.TabIndex = 48;
            this.DayFromText.Text = "从";
            // 
            // DayStepRB
            // 
            this.DayStepRB.AutoSize = true;
            this.DayStepRB.Location = new System.Drawing.Point(13, 78);
            this.DayStepRB.Name = "DayStepRB";
            this.DayStepRB.Size = new System.Drawing.Size(14, 13);
            this.DayStepRB.TabIndex = 47;
            this.DayStepRB.UseVisualStyleBackColor = true;
            // 
            // DayUnitText
            // 
            this.DayUnitText.AutoSize = true;
            this.DayUnitText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DayUnitText.Location = new System.Drawing.Point(223, 43);
            this.DayUnitText.Name = "DayUnitText";
            this.DayUnitText.Size = new System.Drawing.Size(23, 20);
            this.DayUnitText.TabIndex = 46;
            this.DayUnitText.Text = "日期";
            // 
            // DayRangeEndNU
            // 
            this.DayRangeEndNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DayRangeEndNU.Location = new System.Drawing.Point(164, 39);
            this.DayRangeEndNU.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.DayRangeEndNU.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DayRangeEndNU.Name = "DayRangeEndNU";
            this.DayRangeEndNU.Size = new System.Drawing.Size(58, 26);
            this.DayRangeEndNU.TabIndex = 45;
            this.DayRangeEndNU.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // DayToText
            // 
            this.DayToText.AutoSize = true;
            this.DayToText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DayToText.Location = new System.Drawing.Point(139, 43);
            this.DayToText.Name = "DayToText";
            this.DayToText.Size = new System.Drawing.Size(24, 20);
            this.DayToText.TabIndex = 44;
            this.DayToText.Text = "-";
            // 
            // DayRangeStartNU
            // 
            this.DayRangeStartNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DayRangeStartNU.Location = new System.Drawing.Point(84, 39);
            this.DayRangeStartNU.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.DayRangeStartNU.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DayRangeStartNU.Name = "DayRangeStartNU";
            this.DayRangeStartNU.Size = new System.Drawing.Size(55, 26);
            this.DayRangeStartNU.TabIndex = 43;
            this.DayRangeStartNU.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // DayPeriodText
            // 
            this.DayPeriodText.AutoSize = true;
            this.DayPeriodText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DayPeriodText.Location = new System.Drawing.Point(33, 43);
            this.DayPeriodText.Name = "DayPeriodText";
            this.DayPeriodText.Size = new System.Drawing.Size(51, 20);
            this.DayPeriodText.TabIndex = 42;
            this.DayPeriodText.Text = "每隔：";
            // 
            // DayRangeRB
            // 
            this.DayRangeRB.AutoSize = true;
            this.DayRangeRB.Location = new System.Drawing.Point(13, 46);
            this.DayRangeRB.Name = "DayRangeRB";
            this.DayRangeRB.Size = new System.Drawing.Size(14, 13);
            this.DayRangeRB.TabIndex = 41;
            this.DayRangeRB.UseVisualStyleBackColor = true;
            // 
            // MonthOfEvery
            // 
            this.MonthOfEvery.AutoSize = true;
            this.MonthOfEvery.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MonthOfEvery.Location = new System.Drawing.Point(33, 13);
            this.MonthOfEvery.Name = "MonthOfEvery";
            this.MonthOfEvery.Size = new System.Drawing.Size(221, 20);
            this.MonthOfEvery.TabIndex = 36;
            this.MonthOfEvery.Text = "任意（无需指定日期）";
            // 
            // DayAnyRB
            // 
            this.DayAnyRB.AutoSize = true;
            this.DayAnyRB.Checked = true;
            this.DayAnyRB.Location = new System.Drawing.Point(13, 16);
            this.DayAnyRB.Name = "DayAnyRB";
            this.DayAnyRB.Size = new System.Drawing.Size(14, 13);
            this.DayAnyRB.TabIndex = 35;
            this.DayAnyRB.TabStop = true;
            this.DayAnyRB.UseVisualStyleBackColor = true;
            // 
            // MonthTab
            // 
            this.MonthTab.Controls.Add(this.MounthSelfAt);
            this.MonthTab.Controls.Add(this.MonthSpecifiedRB);
            this.MonthTab.Controls.Add(this.MonthStartNtext);
            this.MonthTab.Controls.Add(this.MonthStepEveryNU);
            this.MonthTab.Controls.Add(this.MonthAtText);
            this.MonthTab.Controls.Add(this.MonthStepStartNU);
            this.MonthTab.Controls.Add(this.MonthEveryText);
            this.MonthTab.Controls.Add(this.MonthStepRB);
            this.MonthTab.Controls.Add(this.MonthText);
            this.MonthTab.Controls.Add(this.MonthRangeEndNU);
            this.MonthTab.Controls.Add(this.Label19);
            this.MonthTab.Controls.Add(this.MonthRangeStartNU);
            this.MonthTab.Controls.Add(this.label33);
            this.MonthTab.Controls.Add(this.MonthRangeRB);
            this.MonthTab.Controls.Add(this.label41);
            this.MonthTab.Controls.Add(this.MonthAnyRB);
            this.MonthTab.Location = new System.Drawing.Point(4, 28);
            this.MonthTab.Name = "MonthTab";
            this.MonthTab.Size = new System.Drawing.Size(506, 294);
            this.MonthTab.TabIndex = 4;
            this.MonthTab.Text = "月份";
            this.MonthTab.UseVisualStyleBackColor = true;
            // 
            // MounthSelfAt
            // 
            this.MounthSelfAt.AutoSize = true;
            this.MounthSelfAt.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MounthSelfAt.Location = new System.Drawing.Point(33, 107);
            this.MounthSelfAt.Name = "MounthSelfAt";
            this.MounthSelfAt.Size = new System.Drawing.Size(37, 20);
            this.MounthSelfAt.TabIndex = 66;
            this.MounthSelfAt.Text = "每月的";
            // 
            // MonthSpecifiedRB
            // 
            this.MonthSpecifiedRB.AutoSize = true;
            this.MonthSpecifiedRB.Location = new System.Drawing.Point(13, 111);
            this.MonthSpecifiedRB.Name = "MonthSpecifiedRB";
            this.MonthSpecifiedRB.Size = new System.Drawing.Size(14, 13);
            this.MonthSpecifiedRB.TabIndex = 65;
            this.MonthSpecifiedRB.UseVisualStyleBackColor = true;
            // 
            // MonthStartNtext
            // 
            this.MonthStartNtext.AutoSize = true;
            this.MonthStartNtext.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MonthStartNtext.Location = new System.Drawing.Point(253, 79);
            this.MonthStartNtext.Name = "MonthStartNtext";
            this.MonthStartNtext.Size = new System.Drawing.Size(79, 20);
            this.MonthStartNtext.TabIndex = 64;
            this.MonthStartNtext.Text = "开始（，）从月开始执行";
            // 
            // MonthStepEveryNU
            // 
            this.MonthStepEveryNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MonthStepEveryNU.Location = new System.Drawing.Point(197, 75);
            this.MonthStepEveryNU.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.MonthStepEveryNU.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.MonthStepEveryNU.Name = "MonthStepEveryNU";
            this.MonthStepEveryNU.Size = new System.Drawing.Size(53, 26);
            this.MonthStepEveryNU.TabIndex = 63;
            this.MonthStepEveryNU.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // MonthAtText
            // 
            this.MonthAtText.AutoSize = true;
            this.MonthAtText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MonthAtText.Location = new System.Drawing.Point(112, 79);
            this.MonthAtText.Name = "MonthAtText";
            this.MonthAtText.Size = new System.Drawing.Size(79, 20);
            this.MonthAtText.TabIndex = 62;
            this.MonthAtText.Text = "月开始， 从月";
            // 
            // MonthStepStartNU
            // 
            this.MonthStepStartNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MonthStepStartNU.Location = new System.Drawing.Point(56, 75);
            this.MonthStepStartNU.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.MonthStepStartNU.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.MonthStepStartNU.Name = "MonthStepStartNU";
            this.MonthStepStartNU.Size = new System.Drawing.Size(55, 26);
            this.MonthStepStartNU.TabIndex = 61;
            this.MonthStepStartNU.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // MonthEveryText
            // 
            this.MonthEveryText.AutoSize = true;
            this.MonthEveryText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MonthEveryText.Location = new System.Drawing.Point(33, 78);
            this.MonthEveryText.Name = "MonthEveryText";
            this.MonthEveryText.Size = new System.Drawing.Size(23, 20);
            this.MonthEveryText.TabIndex = 60;
            this.MonthEveryText.Text = "从";
            // 
            // MonthStepRB
            // 
            this.MonthStepRB.AutoSize = true;
            this.MonthStepRB.Location = new System.Drawing.Point(13, 80);
            this.MonthStepRB.Name = "MonthStepRB";
            this.MonthStepRB.Size = new System.Drawing.Size(14, 13);
            this.MonthStepRB.TabIndex = 59;
            this.MonthStepRB.UseVisualStyleBackColor = true;
            // 
            // MonthText
            // 
            this.MonthText.AutoSize = true;
            this.MonthText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MonthText.Location = new System.Drawing.Point(223, 43);
            this.MonthText.Name = "MonthText";
            this.MonthText.Size = new System.Drawing.Size(23, 20);
            this.MonthText.TabIndex = 58;
            this.MonthText.Text = "月份";
            // 
            // MonthRangeEndNU
            // 
            this.MonthRangeEndNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MonthRangeEndNU.Location = new System.Drawing.Point(164, 39);
            this.MonthRangeEndNU.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.MonthRangeEndNU.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.MonthRangeEndNU.Name = "MonthRangeEndNU";
            this.MonthRangeEndNU.Size = new System.Drawing.Size(58, 26);
            this.MonthRangeEndNU.TabIndex = 57;
            this.MonthRangeEndNU.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Label19.Location = new System.Drawing.Point(139, 43);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(24, 20);
            this.Label19.TabIndex = 56;
            this.Label19.Text = "-";
            // 
            // MonthRangeStartNU
            // 
            this.MonthRangeStartNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MonthRangeStartNU.Location = new System.Drawing.Point(84, 39);
            this.MonthRangeStartNU.Name = "MonthRangeStartNU";
            this.MonthRangeStartNU.Size = new System.Drawing.Size(55, 26);
            this.MonthRangeStartNU.TabIndex = 55;
            this.MonthRangeStartNU.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label33.Location = new System.Drawing.Point(33, 43);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(51, 20);
            this.label33.TabIndex = 54;
            this.label33.Text = "每隔：";
            // 
            // MonthRangeRB
            // 
            this.MonthRangeRB.AutoSize = true;
            this.MonthRangeRB.Location = new System.Drawing.Point(13, 46);
            this.MonthRangeRB.Name = "MonthRangeRB";
            this.MonthRangeRB.Size = new System.Drawing.Size(14, 13);
            this.MonthRangeRB.TabIndex = 53;
            this.MonthRangeRB.UseVisualStyleBackColor = true;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label41.Location = new System.Drawing.Point(33, 13);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(168, 20);
            this.label41.TabIndex = 38;
            this.label41.Text = "任意（无需指定月份）";
            // 
            // MonthAnyRB
            // 
            this.MonthAnyRB.AutoSize = true;
            this.MonthAnyRB.Checked = true;
            this.MonthAnyRB.Location = new System.Drawing.Point(13, 16);
            this.MonthAnyRB.Name = "MonthAnyRB";
            this.MonthAnyRB.Size = new System.Drawing.Size(14, 13);
            this.MonthAnyRB.TabIndex = 37;
            this.MonthAnyRB.TabStop = true;
            this.MonthAnyRB.UseVisualStyleBackColor = true;
            // 
            // WeekTab
            // 
            this.WeekTab.Controls.Add(this.WeekPickText);
            this.WeekTab.Controls.Add(this.WeekSpecifiedRB);
            this.WeekTab.Controls.Add(this.WeekLastNU);
            this.WeekTab.Controls.Add(this.WeekLastText);
            this.WeekTab.Controls.Add(this.WeekLastRB);
            this.WeekTab.Controls.Add(this.WeekDayNthNU);
            this.WeekTab.Controls.Add(this.WeekOfText);
            this.WeekTab.Controls.Add(this.WeekIndexStartNthNU);
            this.WeekTab.Controls.Add(this.WeekOrderText);
            this.WeekTab.Controls.Add(this.WeekNthRB);
            this.WeekTab.Controls.Add(this.WeekToText);
            this.WeekTab.Controls.Add(this.WeekRangeEndNU);
            this.WeekTab.Controls.Add(this.WeekRangeStartNU);
            this.WeekTab.Controls.Add(this.WeekFromText);
            this.WeekTab.Controls.Add(this.WeekRangeRB);
            this.WeekTab.Controls.Add(this.WeekNoneText);
            this.WeekTab.Controls.Add(this.WeekNoneRB);
            this.WeekTab.Controls.Add(this.SelectedWeek);
            this.WeekTab.Controls.Add(this.WeekAnyRB);
            this.WeekTab.Location = new System.Drawing.Point(4, 28);
            this.WeekTab.Name = "WeekTab";
            this.WeekTab.Size = new System.Drawing.Size(506, 294);
            this.WeekTab.TabIndex = 5;
            this.WeekTab.Text = "星期";
            this.WeekTab.UseVisualStyleBackColor = true;
            // 
            // WeekPickText
            // 
            this.WeekPickText.AutoSize = true;
            this.WeekPickText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WeekPickText.Location = new System.Drawing.Point(33, 176);
            this.WeekPickText.Name = "WeekPickText";
            this.WeekPickText.Size = new System.Drawing.Size(37, 20);
            this.WeekPickText.TabIndex = 72;
            this.WeekPickText.Text = "每周：";
            // 
            // WeekSpecifiedRB
            // 
            this.WeekSpecifiedRB.AutoSize = true;
            this.WeekSpecifiedRB.Location = new System.Drawing.Point(13, 180);
            this.WeekSpecifiedRB.Name = "WeekSpecifiedRB";
            this.WeekSpecifiedRB.Size = new System.Drawing.Size(14, 13);
            this.WeekSpecifiedRB.TabIndex = 71;
            this.WeekSpecifiedRB.UseVisualStyleBackColor = true;
            // 
            // WeekLastNU
            // 
            this.WeekLastNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WeekLastNU.Location = new System.Drawing.Point(160, 141);
            this.WeekLastNU.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.WeekLastNU.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.WeekLastNU.Name = "WeekLastNU";
            this.WeekLastNU.Size = new System.Drawing.Size(55, 26);
            this.WeekLastNU.TabIndex = 70;
            this.WeekLastNU.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // WeekLastText
            // 
            this.WeekLastText.AutoSize = true;
            this.WeekLastText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WeekLastText.Location = new System.Drawing.Point(33, 143);
            this.WeekLastText.Name = "WeekLastText";
            this.WeekLastText.Size = new System.Drawing.Size(121, 20);
            this.WeekLastText.TabIndex = 69;
            this.WeekLastText.Text = "每月的星期中的";
            // 
            // WeekLastRB
            // 
            this.WeekLastRB.AutoSize = true;
            this.WeekLastRB.Location = new System.Drawing.Point(13, 147);
            this.WeekLastRB.Name = "WeekLastRB";
            this.WeekLastRB.Size = new System.Drawing.Size(14, 13);
            this.WeekLastRB.TabIndex = 68;
            this.WeekLastRB.UseVisualStyleBackColor = true;
            // 
            // WeekDayNthNU
            // 
            this.WeekDayNthNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WeekDayNthNU.Location = new System.Drawing.Point(193, 106);
            this.WeekDayNthNU.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.WeekDayNthNU.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.WeekDayNthNU.Name = "WeekDayNthNU";
            this.WeekDayNthNU.Size = new System.Drawing.Size(58, 26);
            this.WeekDayNthNU.TabIndex = 67;
            this.WeekDayNthNU.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // WeekOfText
            // 
            this.WeekOfText.AutoSize = true;
            this.WeekOfText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WeekOfText.Location = new System.Drawing.Point(119, 109);
            this.WeekOfText.Name = "WeekOfText";
            this.WeekOfText.Size = new System.Drawing.Size(65, 20);
            this.WeekOfText.TabIndex = 66;
            this.WeekOfText.Text = "周的星期";
            // 
            // WeekIndexStartNthNU
            // 
            this.WeekIndexStartNthNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WeekIndexStartNthNU.Location = new System.Drawing.Point(57, 106);
            this.WeekIndexStartNthNU.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.WeekIndexStartNthNU.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.WeekIndexStartNthNU.Name = "WeekIndexStartNthNU";
            this.WeekIndexStartNthNU.Size = new System.Drawing.Size(55, 26);
            this.WeekIndexStartNthNU.TabIndex = 65;
            this.WeekIndexStartNthNU.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // WeekOrderText
            // 
            this.WeekOrderText.AutoSize = true;
            this.WeekOrderText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WeekOrderText.Location = new System.Drawing.Point(33, 109);
            this.WeekOrderText.Name = "WeekOrderText";
            this.WeekOrderText.Size = new System.Drawing.Size(23, 20);
            this.WeekOrderText.TabIndex = 64;
            this.WeekOrderText.Text = "第";
            // 
            // WeekNthRB
            // 
            this.WeekNthRB.AutoSize = true;
            this.WeekNthRB.Location = new System.Drawing.Point(13, 112);
            this.WeekNthRB.Name = "WeekNthRB";
            this.WeekNthRB.Size = new System.Drawing.Size(14, 13);
            this.WeekNthRB.TabIndex = 63;
            this.WeekNthRB.UseVisualStyleBackColor = true;
            // 
            // WeekToText
            // 
            this.WeekToText.AutoSize = true;
            this.WeekToText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WeekToText.Location = new System.Drawing.Point(168, 76);
            this.WeekToText.Name = "WeekToText";
            this.WeekToText.Size = new System.Drawing.Size(24, 20);
            this.WeekToText.TabIndex = 62;
            this.WeekToText.Text = "-";
            // 
            // WeekRangeEndNU
            // 
            this.WeekRangeEndNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WeekRangeEndNU.Location = new System.Drawing.Point(193, 72);
            this.WeekRangeEndNU.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.WeekRangeEndNU.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.WeekRangeEndNU.Name = "WeekRangeEndNU";
            this.WeekRangeEndNU.Size = new System.Drawing.Size(58, 26);
            this.WeekRangeEndNU.TabIndex = 61;
            this.WeekRangeEndNU.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // WeekRangeStartNU
            // 
            this.WeekRangeStartNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WeekRangeStartNU.Location = new System.Drawing.Point(113, 72);
            this.WeekRangeStartNU.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.WeekRangeStartNU.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.WeekRangeStartNU.Name = "WeekRangeStartNU";
            this.WeekRangeStartNU.Size = new System.Drawing.Size(55, 26);
            this.WeekRangeStartNU.TabIndex = 60;
            this.WeekRangeStartNU.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // WeekFromText
            // 
            this.WeekFromText.AutoSize = true;
            this.WeekFromText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WeekFromText.Location = new System.Drawing.Point(33, 75);
            this.WeekFromText.Name = "WeekFromText";
            this.WeekFromText.Size = new System.Drawing.Size(79, 20);
            this.WeekFromText.TabIndex = 59;
            this.WeekFromText.Text = "从星期";
            // 
            // WeekRangeRB
            // 
            this.WeekRangeRB.AutoSize = true;
            this.WeekRangeRB.Location = new System.Drawing.Point(13, 78);
            this.WeekRangeRB.Name = "WeekRangeRB";
            this.WeekRangeRB.Size = new System.Drawing.Size(14, 13);
            this.WeekRangeRB.TabIndex = 58;
            this.WeekRangeRB.UseVisualStyleBackColor = true;
            // 
            // WeekNoneText
            // 
            this.WeekNoneText.AutoSize = true;
            this.WeekNoneText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WeekNoneText.Location = new System.Drawing.Point(33, 43);
            this.WeekNoneText.Name = "WeekNoneText";
            this.WeekNoneText.Size = new System.Drawing.Size(51, 20);
            this.WeekNoneText.TabIndex = 46;
            this.WeekNoneText.Text = "不指定";
            // 
            // WeekNoneRB
            // 
            this.WeekNoneRB.AutoSize = true;
            this.WeekNoneRB.Checked = true;
            this.WeekNoneRB.Location = new System.Drawing.Point(13, 46);
            this.WeekNoneRB.Name = "WeekNoneRB";
            this.WeekNoneRB.Size = new System.Drawing.Size(14, 13);
            this.WeekNoneRB.TabIndex = 45;
            this.WeekNoneRB.TabStop = true;
            this.WeekNoneRB.UseVisualStyleBackColor = true;
            // 
            // SelectedWeek
            // 
            this.SelectedWeek.AutoSize = true;
            this.SelectedWeek.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SelectedWeek.Location = new System.Drawing.Point(33, 13);
            this.SelectedWeek.Name = "SelectedWeek";
            this.SelectedWeek.Size = new System.Drawing.Size(396, 20);
            this.SelectedWeek.TabIndex = 40;
            this.SelectedWeek.Text = "任意（无需指定星期）";
            // 
            // WeekAnyRB
            // 
            this.WeekAnyRB.AutoSize = true;
            this.WeekAnyRB.Location = new System.Drawing.Point(13, 16);
            this.WeekAnyRB.Name = "WeekAnyRB";
            this.WeekAnyRB.Size = new System.Drawing.Size(14, 13);
            this.WeekAnyRB.TabIndex = 39;
            this.WeekAnyRB.UseVisualStyleBackColor = true;
            // 
            // YearTab
            // 
            this.YearTab.Controls.Add(this.YearIntervalText);
            this.YearTab.Controls.Add(this.YearStepEveryNU);
            this.YearTab.Controls.Add(this.yearStartText);
            this.YearTab.Controls.Add(this.YearStepStartNU);
            this.YearTab.Controls.Add(this.yearSelfLocationText);
            this.YearTab.Controls.Add(this.YearStepRB);
            this.YearTab.Controls.Add(this.YearUnitText);
            this.YearTab.Controls.Add(this.YearToText);
            this.YearTab.Controls.Add(this.YearRangeEndNU);
            this.YearTab.Controls.Add(this.YearRangeStartNU);
            this.YearTab.Controls.Add(this.YearPeriodText);
            this.YearTab.Controls.Add(this.YearRangeRB);
            this.YearTab.Controls.Add(this.YearNoneText);
            this.YearTab.Controls.Add(this.YearNoneRB);
            this.YearTab.Controls.Add(this.yearTextBoxText);
            this.YearTab.Controls.Add(this.YearAnyRB);
            this.YearTab.Location = new System.Drawing.Point(4, 28);
            this.YearTab.Name = "YearTab";
            this.YearTab.Size = new System.Drawing.Size(506, 294);
            this.YearTab.TabIndex = 6;
            this.YearTab.Text = "年";
            this.YearTab.UseVisualStyleBackColor = true;
            // 
            // YearIntervalText
            // 
            this.YearIntervalText.AutoSize = true;
            this.YearIntervalText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.YearIntervalText.Location = new System.Drawing.Point(263, 109);
            this.YearIntervalText.Name = "YearIntervalText";
            this.YearIntervalText.Size = new System.Drawing.Size(79, 20);
            this.YearIntervalText.TabIndex = 74;
            this.YearIntervalText.Text = "年执行一次";
            // 
            // YearStepEveryNU
            // 
            this.YearStepEveryNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.YearStepEveryNU.Location = new System.Drawing.Point(201, 106);
            this.YearStepEveryNU.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.YearStepEveryNU.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.YearStepEveryNU.Name = "YearStepEveryNU";
            this.YearStepEveryNU.Size = new System.Drawing.Size(58, 26);
            this.YearStepEveryNU.TabIndex = 73;
            this.YearStepEveryNU.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // yearStartText
            // 
            this.yearStartText.AutoSize = true;
            this.yearStartText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.yearStartText.Location = new System.Drawing.Point(119, 110);
            this.yearStartText.Name = "yearStartText";
            this.yearStartText.Size = new System.Drawing.Size(79, 20);
            this.yearStartText.TabIndex = 72;
            this.yearStartText.Text = "年开始，每几";
            // 
            // YearStepStartNU
            // 
            this.YearStepStartNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.YearStepStartNU.Location = new System.Drawing.Point(57, 106);
            this.YearStepStartNU.Name = "YearStepStartNU";
            this.YearStepStartNU.Size = new System.Drawing.Size(55, 26);
            this.YearStepStartNU.TabIndex = 71;
            // 
            // yearSelfLocationText
            // 
            this.yearSelfLocationText.AutoSize = true;
            this.yearSelfLocationText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.yearSelfLocationText.Location = new System.Drawing.Point(33, 109);
            this.yearSelfLocationText.Name = "yearSelfLocationText";
            this.yearSelfLocationText.Size = new System.Drawing.Size(23, 20);
            this.yearSelfLocationText.TabIndex = 70;
            this.yearSelfLocationText.Text = "从";
            // 
            // YearStepRB
            // 
            this.YearStepRB.AutoSize = true;
            this.YearStepRB.Location = new System.Drawing.Point(13, 112);
            this.YearStepRB.Name = "YearStepRB";
            this.YearStepRB.Size = new System.Drawing.Size(14, 13);
            this.YearStepRB.TabIndex = 69;
            this.YearStepRB.UseVisualStyleBackColor = true;
            // 
            // YearUnitText
            // 
            this.YearUnitText.AutoSize = true;
            this.YearUnitText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.YearUnitText.Location = new System.Drawing.Point(233, 75);
            this.YearUnitText.Name = "YearUnitText";
            this.YearUnitText.Size = new System.Drawing.Size(23, 20);
            this.YearUnitText.TabIndex = 68;
            this.YearUnitText.Text = "年";
            // 
            // YearToText
            // 
            this.YearToText.AutoSize = true;
            this.YearToText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.YearToText.Location = new System.Drawing.Point(146, 76);
            this.YearToText.Name = "YearToText";
            this.YearToText.Size = new System.Drawing.Size(24, 20);
            this.YearToText.TabIndex = 67;
            this.YearToText.Text = "-";
            // 
            // YearRangeEndNU
            // 
            this.YearRangeEndNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.YearRangeEndNU.Location = new System.Drawing.Point(171, 72);
            this.YearRangeEndNU.Name = "YearRangeEndNU";
            this.YearRangeEndNU.Size = new System.Drawing.Size(58, 26);
            this.YearRangeEndNU.TabIndex = 66;
            // 
            // YearRangeStartNU
            // 
            this.YearRangeStartNU.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.YearRangeStartNU.Location = new System.Drawing.Point(89, 72);
            this.YearRangeStartNU.Name = "YearRangeStartNU";
            this.YearRangeStartNU.Size = new System.Drawing.Size(55, 26);
            this.YearRangeStartNU.TabIndex = 65;
            // 
            // YearPeriodText
            // 
            this.YearPeriodText.AutoSize = true;
            this.YearPeriodText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.YearPeriodText.Location = new System.Drawing.Point(33, 75);
            this.YearPeriodText.Name = "YearPeriodText";
            this.YearPeriodText.Size = new System.Drawing.Size(51, 20);
            this.YearPeriodText.TabIndex = 64;
            this.YearPeriodText.Text = "每隔：";
            // 
            // YearRangeRB
            // 
            this.YearRangeRB.AutoSize = true;
            this.YearRangeRB.Location = new System.Drawing.Point(13, 78);
            this.YearRangeRB.Name = "YearRangeRB";
            this.YearRangeRB.Size = new System.Drawing.Size(14, 13);
            this.YearRangeRB.TabIndex = 63;
            this.YearRangeRB.UseVisualStyleBackColor = true;
            // 
            // YearNoneText
            // 
            this.YearNoneText.AutoSize = true;
            this.YearNoneText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.YearNoneText.Location = new System.Drawing.Point(33, 43);
            this.YearNoneText.Name = "YearNoneText";
            this.YearNoneText.Size = new System.Drawing.Size(51, 20);
            this.YearNoneText.TabIndex = 48;
            this.YearNoneText.Text = "不指定";
            // 
            // YearNoneRB
            // 
            this.YearNoneRB.AutoSize = true;
            this.YearNoneRB.Checked = true;
            this.YearNoneRB.Location = new System.Drawing.Point(13, 46);
            this.YearNoneRB.Name = "YearNoneRB";
            this.YearNoneRB.Size = new System.Drawing.Size(14, 13);
            this.YearNoneRB.TabIndex = 47;
            this.YearNoneRB.TabStop = true;
            this.YearNoneRB.UseVisualStyleBackColor = true;
            // 
            // yearTextBoxText
            // 
            this.yearTextBoxText.AutoSize = true;
            this.yearTextBoxText.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.yearTextBoxText.Location = new System.Drawing.Point(33, 13);
            this.yearTextBoxText.Name = "yearTextBoxText";
            this.yearTextBoxText.Size = new System.Drawing.Size(214, 20);
            this.yearTextBoxText.TabIndex = 42;
            this.yearTextBoxText.Text = "任意（无需指定年份）";
            // 
            // YearAnyRB
            // 
            this.YearAnyRB.AutoSize = true;
            this.YearAnyRB.Location = new System.Drawing.Point(13, 16);
            this.YearAnyRB.Name = "YearAnyRB";
            this.YearAnyRB.Size = new System.Drawing.Size(14, 13);
            this.YearAnyRB.TabIndex = 41;
            this.YearAnyRB.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.cronTextBox);
            this.groupBox1.Controls.Add(this.CronExpLable);
            this.groupBox1.Controls.Add(this.YearTextBox);
            this.groupBox1.Controls.Add(this.MonthTextBox);
            this.groupBox1.Controls.Add(this.WeekTextBox);
            this.groupBox1.Controls.Add(this.DayTextBox);
            this.groupBox1.Controls.Add(this.HourTextBox);
            this.groupBox1.Controls.Add(this.MinuteTextBox);
            this.groupBox1.Controls.Add(this.SecondTextBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lable);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(3, 326);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(737, 122);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "表达式";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(653, 77);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(74, 35);
            this.button3.TabIndex = 18;
            this.button3.Text = "最后执行时间";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.updateExecutionTime);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(578, 77);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(69, 35);
            this.button2.TabIndex = 17;
            this.button2.Text = "下次执行时间";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.FormOK);
            // 
            // cronTextBox
            // 
            this.cronTextBox.Location = new System.Drawing.Point(118, 82);
            this.cronTextBox.Name = "cronTextBox";
            this.cronTextBox.Size = new System.Drawing.Size(445, 26);
            this.cronTextBox.TabIndex = 16;
            // 
            // CronExpLable
            // 
            this.CronExpLable.AutoSize = true;
            this.CronExpLable.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CronExpLable.Location = new System.Drawing.Point(9, 85);
            this.CronExpLable.Name = "CronExpLable";
            this.CronExpLable.Size = new System.Drawing.Size(88, 19);
            this.CronExpLable.TabIndex = 15;
            this.CronExpLable.Text = "Cron表达式: ";
            // 
            // YearTextBox
            // 
            this.YearTextBox.Location = new System.Drawing.Point(645, 44);
            this.YearTextBox.Name = "YearTextBox";
            this.YearTextBox.ReadOnly = true;
            this.YearTextBox.Size = new System.Drawing.Size(82, 26);
            this.YearTextBox.TabIndex = 14;
            // 
            // MonthTextBox
            // 
            this.MonthTextBox.Location = new System.Drawing.Point(470, 44);
            this.MonthTextBox.Name = "MonthTextBox";
            this.MonthTextBox.ReadOnly = true;
            this.MonthTextBox.Size = new System.Drawing.Size(82, 26);
            this.MonthTextBox.TabIndex = 13;
            this.MonthTextBox.Text = "*";
            // 
            // WeekTextBox
            // 
            this.WeekTextBox.Location = new System.Drawing.Point(558, 44);
            this.WeekTextBox.Name = "WeekTextBox";
            this.WeekTextBox.ReadOnly = true;
            this.WeekTextBox.Size = new System.Drawing.Size(82, 26);
            this.WeekTextBox.TabIndex = 12;
            this.WeekTextBox.Text = "?";
            // 
            // DayTextBox
            // 
            this.DayTextBox.Location = new System.Drawing.Point(382, 44);
            this.DayTextBox.Name = "DayTextBox";
            this.DayTextBox.ReadOnly = true;
            this.DayTextBox.Size = new System.Drawing.Size(82, 26);
            this.DayTextBox.TabIndex = 11;
            this.DayTextBox.Text = "*";
            // 
            // HourTextBox
            // 
            this.HourTextBox.Location = new System.Drawing.Point(294, 44);
            this.HourTextBox.Name = "HourTextBox";
            this.HourTextBox.ReadOnly = true;
            this.HourTextBox.Size = new System.Drawing.Size(82, 26);
            this.HourTextBox.TabIndex = 10;
            this.HourTextBox.Text = "*";
            // 
            // MinuteTextBox
            // 
            this.MinuteTextBox.Location = new System.Drawing.Point(206, 44);
            this.MinuteTextBox.Name = "MinuteTextBox";
            this.MinuteTextBox.ReadOnly = true;
            this.MinuteTextBox.Size = new System.Drawing.Size(82, 26);
            this.MinuteTextBox.TabIndex = 9;
            this.MinuteTextBox.Text = "*";
            // 
            // SecondTextBox
            // 
            this.SecondTextBox.Location = new System.Drawing.Point(118, 44);
            this.SecondTextBox.Name = "SecondTextBox";
            this.SecondTextBox.ReadOnly = true;
            this.SecondTextBox.Size = new System.Drawing.Size(82, 26);
            this.SecondTextBox.TabIndex = 8;
            this.SecondTextBox.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(218, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 19);
            this.label2.TabIndex = 7;
            this.label2.Text = "分钟";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(314, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 19);
            this.label3.TabIndex = 6;
            this.label3.Text = "小时";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(410, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 19);
            this.label4.TabIndex = 5;
            this.label4.Text = "日期";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(500, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 19);
            this.label5.TabIndex = 4;
            this.label5.Text = "月份";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(580, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 19);
            this.label6.TabIndex = 3;
            this.label6.Text = "星期";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(670, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(23, 19);
            this.label7.TabIndex = 2;
            this.label7.Text = "年";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(150, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "秒";
            // 
            // lable
            // 
            this.lable.AutoSize = true;
            this.lable.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lable.Location = new System.Drawing.Point(13, 47);
            this.lable.Name = "lable";
            this.lable.Size = new System.Drawing.Size(83, 19);
            this.lable.TabIndex = 0;
            this.lable.Text = "Cron表达式:";
            // 
            // FireTimeLabel
            // 
            this.FireTimeLabel.AutoSize = true;
            this.FireTimeLabel.Location = new System.Drawing.Point(546, 9);
            this.FireTimeLabel.Name = "FireTimeLabel";
            this.FireTimeLabel.Size = new System.Drawing.Size(113, 12);
            this.FireTimeLabel.TabIndex = 2;
            this.FireTimeLabel.Tag = "";
            this.FireTimeLabel.Text = "最近执行时间";
            // 
            // textBoxTimeRule
            // 
            this.textBoxTimeRule.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxTimeRule.Location = new System.Drawing.Point(523, 29);
            this.textBoxTimeRule.Multiline = true;
            this.textBoxTimeRule.Name = "textBoxTimeRule";
            this.textBoxTimeRule.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxTimeRule.Size = new System.Drawing.Size(211, 300);
            this.textBoxTimeRule.TabIndex = 3;
            // 
            // CronExpress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 450);
            this.Controls.Add(this.textBoxTimeRule);
            this.Controls.Add(this.FireTimeLabel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon1")));
            this.Name = "CronExpress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "秒小时日期月份";
            this.tabControl1.ResumeLayout(false);
            this.SecondTab.ResumeLayout(false);
            this.SecondTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SecondStepEveryNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SecondStepStartNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SecondRangeEndNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SecondRangeStartNU)).EndInit();
            this.MinuteTab.ResumeLayout(false);
            this.MinuteTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MinuteStepEveryNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinuteStepStartNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinuteRangeEndNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinuteRangeStartNU)).EndInit();
            this.HourTab.ResumeLayout(false);
            this.HourTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HourStepEveryNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HourStepStartNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HourRangeEndNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HourRangeStartNU)).EndInit();
            this.DayTab.ResumeLayout(false);
            this.DayTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DayWorkNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DayStepEveryNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DayStepStartNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DayRangeEndNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DayRangeStartNU)).EndInit();
            this.MonthTab.ResumeLayout(false);
            this.MonthTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MonthStepEveryNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MonthStepStartNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MonthRangeEndNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MonthRangeStartNU)).EndInit();
            this.WeekTab.ResumeLayout(false);
            this.WeekTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WeekLastNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekDayNthNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekIndexStartNthNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekRangeEndNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeekRangeStartNU)).EndInit();
            this.YearTab.ResumeLayout(false);
            this.YearTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.YearStepEveryNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YearStepStartNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YearRangeEndNU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YearRangeStartNU)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// 检查输入类型为int型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool IsInt(string value)
        {
            return Regex.IsMatch(value, @"^[+-]?\d*$");
        }

        /// <summary>
        /// NumericUpDown控件 初始化当前年
        /// </summary>
        public void InitControlValue() {
            int year = System.DateTime.Now.Year;
            YearStepStartNU.Minimum = year;
            YearStepStartNU.Maximum = year + 100;
            YearStepStartNU.Value = year;
            YearRangeStartNU.Minimum = year;
            YearRangeStartNU.Maximum = year + 100;
            YearRangeStartNU.Value = year;
            YearRangeEndNU.Minimum = year;
            YearRangeEndNU.Maximum = year + 100;
            YearRangeEndNU.Value = year;
        }

        private void AddContolListen()
        {
            AddSecondEventChanged();
            AddMinutesEventChanged();
            AddHourEventChanged();
            AddDateEventChanged();
            AddMouthEventChanged();
            AddWeekEventChanged();
        }

        /// <summary>
        /// 给秒添加事件
        /// </summary>
        private void AddSecondEventChanged()
        {
            int index = 0;
            int location = 0;
            for (int i = 0; i < 60; i++)
            {
                //处理checkbox位置问题
                if ((i + 1) % 11 == 0)
                {
                    index = 0;
                    location += 25;
                }
                //创建checkbox选项
                CheckBox checkbox = new CheckBox
                {
                    //checkbox显示的文字
                    Text = i.ToString(),
                    //checkbox的Name使用自己的Text来自己复制
                    Name = "C_S_" +  i.ToString(),
                    //大小
                    Size = new System.Drawing.Size(SPACE, 20),
                    //位置
                    Location = new System.Drawing.Point(SPACE * index + STARTLOCTION, FIRSTLOCATION + location)
                };
                SecondTab.Controls.Add(checkbox);
                index++;
            }
        }

        /// <summary>
        /// 给分钟添加事件
        /// </summary>
        private void AddMinutesEventChanged()
        {
            int index = 0;
            int location = 0;
            for (int i = 0; i < 60; i++)
            {
                //处理checkbox位置问题
                if ((i + 1) % 11 == 0)
                {
                    index = 0;
                    location += 25;
                }
                //创建checkbox选项
                CheckBox checkbox = new CheckBox
                {
                    //checkbox显示的文字
                    Text = i.ToString(),
                    //checkbox的Name使用自己的Text来自己复制
                    Name = "C_M_" + i.ToString(),
                    //大小
                    Size = new System.Drawing.Size(SPACE, 20),
                    //位置
                    Location = new System.Drawing.Point(SPACE * index + STARTLOCTION, FIRSTLOCATION + location)
                };
                MinuteTab.Controls.Add(checkbox);
                index++;
            }
        }
       /// <summary>
       /// 添加小时事件
       /// </summary>
        private void AddHourEventChanged()
        {
            int index = 0;
            int location = 0;
            for (int i = 0; i < 24; i++)
            {
                //处理checkbox位置问题
                if ((i + 1) % 11 == 0)
                {
                    index = 0;
                    location += 25;
                }
                //创建checkbox选项
                CheckBox checkbox = new CheckBox
                {
                    //checkbox显示的文字
                    Text = i.ToString(),
                    //checkbox的Name使用自己的Text来自己复制
                    Name = "C_H_" + i.ToString(),
                    //大小
                    Size = new System.Drawing.Size(SPACE, 20),
                    //位置
                    Location = new System.Drawing.Point(SPACE * index + STARTLOCTION, FIRSTLOCATION + location)
                };
                HourTab.Controls.Add(checkbox);
                index++;
            }
        }

        private void AddDateEventChanged()
        {
            int index = 0;
            int location = 60;
            for (int i = 0; i < 31; i++)
            {
                //处理checkbox位置问题
                if ((i + 1) % 11 == 0)
                {
                    index = 0;
                    location += 25;
                }
                //创建checkbox选项
                CheckBox checkbox = new CheckBox
                {
                    //checkbox显示的文字
                    Text = (i + 1).ToString(),
                    //checkbox的Name使用自己的Text来自己复制
                    Name = "C_D_" + i.ToString(),
                    //大小
                    Size = new System.Drawing.Size(SPACE, 20),
                    //位置
                    Location = new System.Drawing.Point(SPACE * index + STARTLOCTION, FIRSTLOCATION + location)
                };
                DayTab.Controls.Add(checkbox);
                index++;
            }
        }

        private void AddMouthEventChanged()
        {
            int index = 0;
            int location = 0;
            for (int i = 0; i < 12; i++)
            {
                //处理checkbox位置问题
                if ((i + 1) % 11 == 0)
                {
                    index = 0;
                    location += 25;
                }
                //创建checkbox选项
                CheckBox checkbox = new CheckBox
                {
                    //checkbox显示的文字
                    Text = (i + 1).ToString(),
                    //checkbox的Name使用自己的Text来自己复制
                    Name = "C_M_" + i.ToString(),
                    //大小
                    Size = new System.Drawing.Size(SPACE, 20),
                    //位置
                    Location = new System.Drawing.Point(SPACE * index + STARTLOCTION, FIRSTLOCATION + location)
                };
                MonthTab.Controls.Add(checkbox);
                index++;
            }
        }

        private void AddWeekEventChanged()
        {
            int index = 0;
            int location = 70;
            for (int i = 0; i < 7; i++)
            {
                //处理checkbox位置问题
                if ((i + 1) % 11 == 0)
                {
                    index = 0;
                    location += 25;
                }
                //创建checkbox选项
                CheckBox checkbox = new CheckBox
                {
                    //checkbox显示的文字
                    Text = (i + 1).ToString(),
                    //checkbox的Name使用自己的Text来自己复制
                    Name = "C_W_" + i.ToString(),
                    //大小
                    Size = new System.Drawing.Size(SPACE, 20),
                    //位置
                    Location = new System.Drawing.Point(SPACE * index + STARTLOCTION, FIRSTLOCATION + location)
                };
                WeekTab.Controls.Add(checkbox);
                index++;
            }
        }

        /// <summary>
        /// 给添加事件的控件子控件也添加事件
        /// </summary>
        /// <param name="controlCollection"></param>
        private void AddCheckedEvent(Control.ControlCollection controlCollection)
        {
            foreach (Control control in controlCollection)
            {
                if (control.HasChildren)
                {
                    AddCheckedEvent(control.Controls);
                }
                else
                {
                    //处理额外checkbox控件
                    CheckBox checkbox = control as CheckBox;
                    if (checkbox != null)
                    {
                        checkbox.CheckedChanged += CheckedChanged;
                        checkbox.CheckedChanged += CheckBoxValueChanged;
                    }
                    //处理额外numericUpDown控件
                    NumericUpDown numericUpDown = control.Parent as NumericUpDown;
                    if (numericUpDown != null)
                    {
                        numericUpDown.TextChanged += NumericValueChanged;
                        numericUpDown.MouseDown += NumericValueChanged;
                        numericUpDown.MouseUp += NumericValueChanged;
                        numericUpDown.TextChanged += CheckBoxValueChanged;
                        numericUpDown.MouseDown += CheckBoxValueChanged;
                        numericUpDown.MouseUp += CheckBoxValueChanged;
                    }
                    //处理额外radiobutton控件
                    RadioButton radioButton = control as RadioButton;
                    if (radioButton != null)
                    {
                        radioButton.CheckedChanged += RadioChanged;
                        radioButton.CheckedChanged += CheckBoxValueChanged;
                    }
                }
            }
        }

        private string GetCronExpressionValue()
        {
            //拼接成cron表达式
            string cronExpress = string.Empty;
            cronExpress = cronExpress + SecondTextBox.Text
                + " " + MinuteTextBox.Text
                + " " + HourTextBox.Text
                + " " + DayTextBox.Text
                + " " + MonthTextBox.Text
                + " " + WeekTextBox.Text
                + " " + YearTextBox.Text;
            return cronExpress;
        }
        private void CheckedChanged(object sender, System.EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            Control control = checkBox.Parent;
            if (checkBox.Checked)
            {
                foreach (Control item in control.Controls)
                {
                    if (item.Name.Contains(SPECIFIED))
                    {
                        RadioButton _RadioButton = (RadioButton)item;
                        _RadioButton.Checked = true;
                    }
                }
            }
            var _Dictionary = GetControlNameAndValue(control, GetCheckBoxValue);
            foreach (var item in _Dictionary)
            {
                UpdateTextByControlName(item.Key, item.Value);
            }
        }

        private void CheckBoxValueChanged(object sender, System.EventArgs e)
        {
            cronTextBox.Text = GetCronExpressionValue();
            ClearWorkListBoxValue(cronTextBox.Text);
        }

        private void NumericValueChanged(object sender, System.EventArgs e)
        {
            NumericUpDown numeric = (NumericUpDown)sender;
            Control control = numeric.Parent;
            foreach (Control item in control.Controls)
            {
                //处理区间
                if (numeric.Name.Contains(RANGE) && item.Name.Contains(RANGE_RADIO))
                {
                    RadioButton radioButton = (RadioButton)item;
                    radioButton.Checked = true;
                    var dic = GetControlNameAndValue(control, GetHourDate);
                    foreach (var val in dic)
                    {
                        UpdateTextByControlName(val.Key, val.Value);
                    }
                }
                //处理间隔
                if (numeric.Name.Contains(STEP) && item.Name.Contains(STEP_RADIO))
                {
                    RadioButton radioButton = (RadioButton)item;
                    radioButton.Checked = true;
                    var dic = GetControlNameAndValue(control, GetSecedOfBeginValue);
                    foreach (var val in dic)
                    {
                        UpdateTextByControlName(val.Key, val.Value);
                    }
                }
                //处理最后
                if (numeric.Name.Contains(LAST) && item.Name.Contains(LAST_RADIO))
                {
                    RadioButton radioButton = (RadioButton)item;
                    radioButton.Checked = true;
                    var dic = GetControlNameAndValue(control, getSecondValue);
                    foreach (var val in dic)
                    {
                        UpdateTextByControlName(val.Key, val.Value);
                    }
                }
                //处理第几个星期
                if (numeric.Name.Contains(NTH) && item.Name.Contains(NTH_RADIO))
                {
                    RadioButton radioButton = (RadioButton)item;
                    radioButton.Checked = true;
                    var dic = GetControlNameAndValue(control, GetHourValue);
                    foreach (var val in dic)
                    {
                        UpdateTextByControlName(val.Key, val.Value);
                    }
                }
                //处理工作日
                if (numeric.Name.Contains(WORK) && item.Name.Contains(WORK_RADIO))
                {
                    RadioButton radioButton = (RadioButton)item;
                    radioButton.Checked = true;
                    var dic = GetControlNameAndValue(control, GetDateWorkValue);
                    foreach (var val in dic)
                    {
                        UpdateTextByControlName(val.Key, val.Value);
                    }
                }
            }
        }

        private void RadioChanged(object sender, System.EventArgs e)
        {
            RadioButton radioButton = (RadioButton)sender;
            Control control = radioButton.Parent;
            if (radioButton.Checked)
            {
                //处理'指定'of秒、小时、分钟、月份、日期、星期
                if (radioButton.Name.Contains(SPECIFIED))
                {
                    var minCheckbox = control.Controls;
                    int index = 0;
                    bool isNotChecked = false;
                    CheckBox minCb = new CheckBox();
                    foreach (var item in minCheckbox)
                    {
                        if (((Control)(item)).Name.Contains(CHECKBOX))
                        {
                            CheckBox cb = (CheckBox)item;
                            if(index == 0)
                            {
                                minCb = cb;
                            }
                            if(cb.Checked)
                            {
                                isNotChecked = cb.Checked;
                            }
                            index++;
                        }
                    }

                    if(!isNotChecked)
                    {
                        minCb.Checked = true;
                    }

                    var dic = GetControlNameAndValue(control, GetCheckBoxValue);
                    foreach (var item in dic)
                    {
                        UpdateTextByControlName(item.Key, item.Value);
                    }
                }
                //处理'任意'
                if (radioButton.Name.Contains(ANY))
                {
                    foreach (var item in GetControlNameAndValue(control, c => NOT_SPECIFIC_VALUE))
                    {
                        UpdateTextByControlName(item.Key, item.Value);
                    }
                }
                //处理'不指定'
                if (radioButton.Name.Contains(NONE))
                {
                    foreach (var item in radioButton.Name.Contains(YEAR) ? GetControlNameAndValue(control, c => string.Empty) : GetControlNameAndValue(control, c => DEFAULT_VALUE))
                    {
                        UpdateTextByControlName(item.Key, item.Value);
                    }
                }
                //处理区间
                if (radioButton.Name.Contains(RANGE))
                {
                    foreach (var item in GetControlNameAndValue(control, GetHourDate))
                    {
                        UpdateTextByControlName(item.Key, item.Value);
                    }
                }
                //处理间隔
                if (radioButton.Name.Contains(STEP))
                {
                    foreach (var item in GetControlNameAndValue(control, GetSecedOfBeginValue))
                    {
                        UpdateTextByControlName(item.Key, item.Value);
                    }
                }
                //处理最后
                if (radioButton.Name.Contains(LAST))
                {
                    foreach (var item in GetControlNameAndValue(control, getSecondValue))
                    {
                        UpdateTextByControlName(item.Key, item.Value);
                    }
                }
                //处理第几个星期
                if (radioButton.Name.Contains(NTH))
                {
                    foreach (var item in GetControlNameAndValue(control, GetHourValue))
                    {
                        UpdateTextByControlName(item.Key, item.Value);
                    }
                }
                //处理工作日
                if (radioButton.Name.Contains(WORK))
                {
                    foreach (var item in GetControlNameAndValue(control, GetNearDateValue))
                    {
                        UpdateTextByControlName(item.Key, item.Value);
                    }
                }
                //选择星期时日期设为不指定
                if (radioButton.Name.Contains(WEEK) && !radioButton.Name.Contains(NONE))
                {
                    ClearDateRadioButton();
                    UpdateTextByControlName(SELF_TEXTBOX_DATE, DEFAULT_VALUE);
                }
                //选择日期时星期设为不指定
                if (radioButton.Name.Contains(DAY) && !radioButton.Name.Contains(NONE))
                {
                    clearWeekRadioButton();
                    UpdateTextByControlName(SELF_TEXTBOX_WEEK, DEFAULT_VALUE);
                }
            }
        }

        /// <summary>
        /// 取消日期选定状态
        /// </summary>
        private void ClearDateRadioButton()
        {
            foreach (Control control in DayTab.Controls)
            {
                if(control.Name.Contains(RADIO_BUTTON))
                { 
                    RadioButton radio = (RadioButton)control;
                    if(radio.Checked)
                    {
                        radio.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// 取消星期选定状态，选中不指定
        /// </summary>
        private void clearWeekRadioButton()
        {
            foreach (Control control in WeekTab.Controls)
            {
                if (control.Name.Contains(RADIO_BUTTON))
                {
                    RadioButton radio = (RadioButton)control;
                    if (radio.Checked)
                    {
                        radio.Checked = false;
                    }
                    if (radio.Name.Contains(NONE))
                    {
                        radio.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// 放回字典记录
        /// <para>键为表达式字段文本框名称，值为计算得到的字段值</para>
        /// </summary>
        /// <param name="control"></param>
        /// <param name="fn"></param>
        /// <returns></returns>
        private Dictionary<string, string> GetControlNameAndValue(Control control, Func<Control,string> fn)
        {
            Dictionary<string, string> controlNameAndValue = new Dictionary<string, string>();
            var hostDisplay = string.Empty;
            switch (control.Name)
            {
                //特定字段
                case SECOND_DISPLAY:
                    hostDisplay = SELF_TEXTBOX_SECOND;
                    break;
                case MIN_DISPLAY:
                    hostDisplay = SELF_TEXTBOX_MIN;
                    break;
                case HOUR_DISPLAY:
                    hostDisplay = SELF_TEXTBOX_HOUR;
                    break;
                case MONTH_DISPLAY:
                    hostDisplay = SELF_TEXTBOX_MONTH;
                    break;
                case DATE_DISPLAY:
                    hostDisplay = SELF_TEXTBOX_DATE;
                    break;
                case WEEK_DISPLAY:
                    hostDisplay = SELF_TEXTBOX_WEEK;
                    break;
                case YEAR_DISPLAY:
                    hostDisplay = SELF_TEXTBOX_YEAR;
                    break;

                default:
                    break;
            }
            controlNameAndValue.Add(hostDisplay, fn(control));
            return controlNameAndValue;
        }

        /// <summary>
        /// 获取checkbox被选中的值
        /// </summary>
        /// <param name="parentControl"></param>
        /// <returns></returns>
        private string GetCheckBoxValue(Control parentControl)
        {
            string value = string.Empty;
            foreach (var item in parentControl.Controls)
            {
                Control control = (Control)item;
                if (control.Name.Contains(CHECKBOX))
                {
                    CheckBox checkBox = (CheckBox)item;
                    if (checkBox.Checked)
                    {
                        value += checkBox.Text + ",";
                    }
                }
            }
            value = string.IsNullOrEmpty(value) ? DEFAULT_VALUE : value.Substring(0, value.Length - 1);

            return value;
        }

        /// <summary>
        /// 获取区间值（开始-结束）
        /// </summary>
        /// <param name="parentControl"></param>
        /// <returns></returns>
        private string GetHourDate(Control parentControl)
        {
            string strat = string.Empty;
            string second = string.Empty;
            foreach (Control control in parentControl.Controls)
            {
                if (control.Name.Contains(RANGE_START))
                {
                    strat = control.Text;
                }
                if (control.Name.Contains(RANGE_END))
                {
                    second = control.Text;
                }
            }
            return strat + "-" + second;
        }

        /// <summary>
        /// 获取间隔值（开始/间隔）
        /// </summary>
        /// <param name="parentControl"></param>
        /// <returns></returns>
        private string GetSecedOfBeginValue(Control parentControl)
        {
            string strat = string.Empty;
            string second = string.Empty;
            foreach (Control control in parentControl.Controls)
            {
                if (control.Name.Contains(STEP_START))
                {
                    strat = control.Text;
                }
                if (control.Name.Contains(STEP_EVERY))
                {
                    second = control.Text;
                }
            }
            return strat + "/" + second;
        }

        /// <summary>
        /// 获取最后一天（L）
        /// </summary>
        /// <param name="parentControl"></param>
        /// <returns></returns>
        private string getSecondValue(Control parentControl)
        {
            string value = LAST_VALUE;
            foreach (var item in parentControl.Controls)
            {
                Control control = (Control)item;
                if (control.Name == WEEK_LAST_NUMERIC)
                {
                    value = control.Text + value;
                }
            }
            return value;
        }

        /// <summary>
        /// 获取第几个星期（#）
        /// </summary>
        /// <param name="parentControl"></param>
        /// <returns></returns>
        private string GetHourValue(Control parentControl)
        {
            string start = string.Empty;
            string second = string.Empty;
            foreach (Control control in parentControl.Controls)
            {
                if (control.Name.Contains(NTH_INDEX))
                {
                    start = control.Text;
                }
                if (control.Name.Contains(NTH_DAY))
                {
                    second = control.Text;
                }
            }
            return parentControl.Name.Contains(WEEK) ? second + "#" + start : start + "#" + second;
        }

        /// <summary>
        /// 获取最近工作日（W）
        /// </summary>
        /// <param name="parentControl"></param>
        /// <returns></returns>
        private string GetDateWorkValue(Control parentControl)
        {
            return DayWorkNU.Value.ToString() + "W";
        }

        /// <summary>
        /// 获取最近工作日（W）
        /// </summary>
        /// <param name="parentControl"></param>
        /// <returns></returns>
        private string GetNearDateValue(Control parentControl)
        {
            return DayWorkNU.Value.ToString() + "W";
        }

        /// <summary>
        /// 检查表达式后更新字符串
        /// </summary>
        /// <param name="text"></param>
        private void UpdateCronDisplay(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            if (!CronExpression.IsValidExpression(text))
            {
                MessageBox.Show("表达式不合法");
                return;
            }
            ClearWorkListBoxValue(text);
            var cronExpressions = GetCronListValue(text);
            if (cronExpressions != null)
            {
                try
                {
                    UpdateControlUseCronValue(cronExpressions);
                }
                catch (Exception ex)
                {
                    textBoxTimeRule.Text = ex.Message;
                }
            }
        }

        private void updateExecutionTime(object sender, System.EventArgs e)
        {
            string text = cronTextBox.Text;
            UpdateCronDisplay(text);
        }

        private List<string> GetCronListValue(string cronExpress)
        {
            List<string> cronExpressions = cronExpress.Split(' ').ToList<string>();
            if (cronExpressions.Count >= 6 && cronExpressions.Count <= 7)
            {
                SecondTextBox.Text = cronExpressions[0];
                MinuteTextBox.Text = cronExpressions[1];
                HourTextBox.Text = cronExpressions[2];
                DayTextBox.Text = cronExpressions[3];
                MonthTextBox.Text = cronExpressions[4];
                WeekTextBox.Text = cronExpressions[5];
                YearTextBox.Text = string.Empty;
                if (cronExpressions.Count == 7)
                {
                    YearTextBox.Text = cronExpressions[6];
                }
            }
            else
            {
                return null;
            }
            return cronExpressions;
        }

        private void ClearWorkListBoxValue(string cronExpress)
        {
            textBoxTimeRule.Text = string.Empty;
            try
            {
                foreach (var str in GetTaskeFireTime(cronExpress, 50))
                {
                    //格式化成时间格式为yyyy-MM-dd HH:mm:ss格式
                    string time = Convert.ToDateTime(str).ToString("yyyy-MM-dd HH:mm:ss");
                    textBoxTimeRule.Text += time + "\r\n";
                }
            }
            catch (Exception ex)
            {

                textBoxTimeRule.Text = "以下表达式不符合格式要求：" + ex.Message;
            }
        }

        /// <summary>
        /// 根据表达式更新用于显示的控件的值
        /// </summary>
        /// <param name="cronExpressions"></param>
        private void UpdateControlUseCronValue(List<string> cronExpressions)
        {
            var tabPageCollection = tabControl1.TabPages;
            for (int i = 0; i < cronExpressions.Count; i++)
            {
                var controlsCollection = tabPageCollection[i].Controls;
                //处理‘*（所有值）’
                if (cronExpressions[i] == NOT_SPECIFIC_VALUE)
                {
                    foreach (Control control in controlsCollection)
                    {
                        if (control.Name.Contains(RADIO_BUTTON))
                        {
                            RadioButton radioButton = (RadioButton)control;
                            radioButton.Checked = radioButton.Name.Contains(ANY);
                        }
                    }
                }
                //检查表达式被选中的checkbox
                if (cronExpressions[i].Contains(SPLIT_COMA) || IsInt(cronExpressions[i]))
                {
                    var helpArray = cronExpressions[i].Split(',');
                    foreach (Control control in controlsCollection)
                    {
                        if (control.Name.Contains(CHECKBOX))
                        {
                            CheckBox val = (CheckBox)control;
                            val.Checked = false;
                            foreach (var x in helpArray)
                            {
                                if (val.Text == x)
                                {
                                    val.Checked = true;
                                }
                            }
                        }
                    }
                }
                //处理‘-’（连字符）
                if (cronExpressions[i].Contains(HYPHEN))
                {
                    var helpArray = cronExpressions[i].Split('-');
                    if (helpArray.Length != 2)
                    {
                        throw new Exception("表达式不符合格式要求的处理秒、小时、月--特殊格式使用“-”（连字符）,不符合以下表达式：");
                    }
                    foreach (Control control in controlsCollection)
                    {
                        if (control.Name.Contains(NUMERIC) && control.Name.Contains(RANGE))
                        {
                            var numeric = (NumericUpDown)control;
                            if (numeric.Name.Contains(RANGE_START))
                            {
                                numeric.Value = Convert.ToDecimal(helpArray[0]);
                            }
                            if (numeric.Name.Contains(RANGE_END))
                            {
                                numeric.Value = Convert.ToDecimal(helpArray[1]);
                            }
                        }
                    }
                }
                //处理‘/’（斜线）
                if (cronExpressions[i].Contains(SLASH))
                {
                    var helpArray = cronExpressions[i].Split('/');
                    if (helpArray.Length != 2)
                    {
                        throw new Exception("表达式时间开始-结束时间处理指定数字： 处理小时、月份、日期---,不符合以下表达式：");
                    }
                    foreach (Control control in controlsCollection)
                    {
                        if (control.Name.Contains(NUMERIC) && control.Name.Contains(STEP))
                        {
                            var numeric = (NumericUpDown)control;
                            if (numeric.Name.Contains(START))
                            {
                                numeric.Value = helpArray[0] == NOT_SPECIFIC_VALUE ? numeric.Minimum : Convert.ToDecimal(helpArray[0]);
                            }
                            if (numeric.Name.Contains(STEP_EVERY))
                            {
                                numeric.Value = Convert.ToDecimal(helpArray[1]);
                            }
                        }
                    }
                }
                //处理‘?（不指定）’
                if (cronExpressions[i] == DEFAULT_VALUE)
                {
                    foreach (Control control in controlsCollection)
                    {
                        if (control.Name.Contains(RADIO_BUTTON))
                        {
                            RadioButton radioButton = (RadioButton)control;
                            radioButton.Checked = radioButton.Name.Contains(NONE);
                        }
                    }
                }
                //处理‘L’（最后）
                {
                    if (cronExpressions[i].Contains(LAST_VALUE))
                    {
                        var helpArray = cronExpressions[i].ToCharArray();
                        foreach (Control control in controlsCollection)
                        {
                            if (control.Name.Contains(LAST))
                            {
                                if (control.Name.Contains(NUMERIC))
                                {
                                    ((NumericUpDown)control).Value = IsInt(helpArray[0].ToString()) ? Convert.ToDecimal(helpArray[0].ToString()) : 1;
                                }
                                else if(control.Name.Contains(RADIO_BUTTON))
                                {
                                    RadioButton radioButton = (RadioButton)control;
                                    radioButton.Checked = radioButton.Name.Contains(LAST);
                                }
                            }
                        }
                    }
                }
                //处理日期中的‘W’（工作日）
                {
                    if (cronExpressions[i].Contains(WORK_VALUE))
                    {
                        var cheHelpArray = cronExpressions[i].Substring(0, cronExpressions[i].Length - 1);
                        if (cheHelpArray.Length > 0)
                        {
                            foreach (Control control in controlsCollection)
                            {
                                if (control.Name.Contains(WORK) && control.Name.Contains(NUMERIC))
                                {
                                    ((NumericUpDown)control).Value = Convert.ToDecimal(cheHelpArray);
                                }
                            }
                        }
                    }
                }
                //处理星期中的‘#’（第几个星期）
                {
                    if (cronExpressions[i].Contains(HASH))
                    {
                        var weekHelpArray = cronExpressions[i].Split('#');
                        if (weekHelpArray.Length == 2) { 
                            foreach (Control control in controlsCollection)
                            {
                                if (control.Name.Contains(NTH_NUMERIC))
                                {
                                    NumericUpDown numeric = (NumericUpDown)control;
                                    if (numeric.Name.Contains(START))
                                    {
                                        numeric.Value = Convert.ToDecimal(weekHelpArray[1]);
                                    }
                                    if (numeric.Name.Contains(DAY))
                                    {
                                        numeric.Value = Convert.ToDecimal(weekHelpArray[0]);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (cronExpressions.Count < 7)
            {
                var startupDeck = tabPageCollection[6].Controls;
                foreach (var item in startupDeck)
                {
                    Control control = (Control)item;
                    if (control.Name.Contains(RADIO_BUTTON))
                    {
                        RadioButton radioButton = (RadioButton)item;
                        radioButton.Checked = radioButton.Name.Contains(NONE);
                    }
                }
            }

        }

        /// <summary>
        /// 根据控件名称找到控件并更新文本
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        private void UpdateTextByControlName(string name, string value)
        {
            var controlsCollection = this.Controls.Find(name, true);
            foreach (var item in controlsCollection)
            {
                item.Text = value;
            }
        }

        /// <summary>
        /// 获取运行时间
        /// </summary>
        /// <param name="cronExpression"></param>
        /// <param name="numTimes"></param>
        /// <returns></returns>
        public static List<string> GetTaskeFireTime(string cronExpression, int numTimes = 50)
        {
            if (numTimes < 0)
            {
                throw new Exception("需要运行数不能小于零！");
            }
            var result = Quartz.TriggerUtils.ComputeFireTimes(Quartz.TriggerBuilder.Create().WithCronSchedule(cronExpression).Build() as Quartz.Spi.IOperableTrigger, null, numTimes);
            List<string> list = new List<string>();
            foreach (var item in result)
            {
                list.Add(TimeZoneInfo.ConvertTimeFromUtc(item.DateTime, TimeZoneInfo.Local).ToString());
            }
            return list;
        }
        /// <summary>
        /// 确认是完成表达式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormOK(object sender, System.EventArgs e)
        {
            string text = cronTextBox.Text;
            if (!CronExpression.IsValidExpression(text))
            {
                MessageBox.Show("表达式不合法");
                return;
            }
            QuartzCron = text;
            Close();
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage SecondTab;
        private System.Windows.Forms.Label SecondEvery;
        private System.Windows.Forms.RadioButton SecondSpecifiedRB;
        private System.Windows.Forms.Label StartWithSencd;
        private System.Windows.Forms.NumericUpDown SecondStepEveryNU;
        private System.Windows.Forms.Label SecondSlAt;
        private System.Windows.Forms.NumericUpDown SecondStepStartNU;
        private System.Windows.Forms.Label BeginningEvery;
        private System.Windows.Forms.RadioButton SecondStepRB;
        private System.Windows.Forms.Label SelectSeconds;
        private System.Windows.Forms.NumericUpDown SecondRangeEndNU;
        private System.Windows.Forms.Label secondsstart;
        private System.Windows.Forms.NumericUpDown SecondRangeStartNU;
        private System.Windows.Forms.Label secondevery;
        private System.Windows.Forms.RadioButton SecondRangeRB;
        private System.Windows.Forms.Label noSpecificSeconds;
        private System.Windows.Forms.RadioButton SecondAnyRB;
        private System.Windows.Forms.TabPage MinuteTab;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton MinuteSpecifiedRB;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown MinuteStepEveryNU;
        private System.Windows.Forms.Label Label22;
        private System.Windows.Forms.NumericUpDown MinuteStepStartNU;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.RadioButton MinuteStepRB;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.NumericUpDown MinuteRangeEndNU;
        private System.Windows.Forms.Label MinBeginningEvery;
        private System.Windows.Forms.NumericUpDown MinuteRangeStartNU;
        private System.Windows.Forms.Label MinEvery;
        private System.Windows.Forms.RadioButton MinuteRangeRB;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.RadioButton MinuteAnyRB;
        private System.Windows.Forms.TabPage HourTab;
        private System.Windows.Forms.Label Hourevery;
        private System.Windows.Forms.RadioButton HourSpecifiedRB;
        private System.Windows.Forms.Label HourStartNtext;
        private System.Windows.Forms.NumericUpDown HourStepEveryNU;
        private System.Windows.Forms.Label HourAntext;
        private System.Windows.Forms.NumericUpDown HourStepStartNU;
        private System.Windows.Forms.Label HourMinText;
        private System.Windows.Forms.RadioButton HourStepRB;
        private System.Windows.Forms.Label hour;
        private System.Windows.Forms.NumericUpDown HourRangeEndNU;
        private System.Windows.Forms.Label HourStartEveryText;
        private System.Windows.Forms.NumericUpDown HourRangeStartNU;
        private System.Windows.Forms.Label startwith;
        private System.Windows.Forms.RadioButton HourRangeRB;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.RadioButton HourAnyRB;
        private System.Windows.Forms.TabPage DayTab;
        private System.Windows.Forms.Label LastLocationLable;
        private System.Windows.Forms.NumericUpDown DayWorkNU;
        private System.Windows.Forms.Label LastLocationText;
        private System.Windows.Forms.RadioButton DayWorkRB;
        private System.Windows.Forms.Label MouthLastTime;
        private System.Windows.Forms.RadioButton DayLastRB;
        private System.Windows.Forms.Label DayPickText;
        private System.Windows.Forms.RadioButton DaySpecifiedRB;
        private System.Windows.Forms.Label DayIntervalText;
        private System.Windows.Forms.NumericUpDown DayStepEveryNU;
        private System.Windows.Forms.Label DayBeginText;
        private System.Windows.Forms.NumericUpDown DayStepStartNU;
        private System.Windows.Forms.Label DayFromText;
        private System.Windows.Forms.RadioButton DayStepRB;
        private System.Windows.Forms.Label DayUnitText;
        private System.Windows.Forms.NumericUpDown DayRangeEndNU;
        private System.Windows.Forms.Label DayToText;
        private System.Windows.Forms.NumericUpDown DayRangeStartNU;
        private System.Windows.Forms.Label DayPeriodText;
        private System.Windows.Forms.RadioButton DayRangeRB;
        private System.Windows.Forms.Label MonthOfEvery;
        private System.Windows.Forms.RadioButton DayAnyRB;
        private System.Windows.Forms.TabPage MonthTab;
        private System.Windows.Forms.Label MounthSelfAt;
        private System.Windows.Forms.RadioButton MonthSpecifiedRB;
        private System.Windows.Forms.Label MonthStartNtext;
        private System.Windows.Forms.NumericUpDown MonthStepEveryNU;
        private System.Windows.Forms.Label MonthAtText;
        private System.Windows.Forms.NumericUpDown MonthStepStartNU;
        private System.Windows.Forms.Label MonthEveryText;
        private System.Windows.Forms.RadioButton MonthStepRB;
        private System.Windows.Forms.Label MonthText;
        private System.Windows.Forms.NumericUpDown MonthRangeEndNU;
        private System.Windows.Forms.Label Label19;
        private System.Windows.Forms.NumericUpDown MonthRangeStartNU;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.RadioButton MonthRangeRB;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.RadioButton MonthAnyRB;
        private System.Windows.Forms.TabPage WeekTab;
        private System.Windows.Forms.Label WeekPickText;
        private System.Windows.Forms.RadioButton WeekSpecifiedRB;
        private System.Windows.Forms.NumericUpDown WeekLastNU;
        private System.Windows.Forms.Label WeekLastText;
        private System.Windows.Forms.RadioButton WeekLastRB;
        private System.Windows.Forms.NumericUpDown WeekDayNthNU;
        private System.Windows.Forms.Label WeekOfText;
        private System.Windows.Forms.NumericUpDown WeekIndexStartNthNU;
        private System.Windows.Forms.Label WeekOrderText;
        private System.Windows.Forms.RadioButton WeekNthRB;
        private System.Windows.Forms.Label WeekToText;
        private System.Windows.Forms.NumericUpDown WeekRangeEndNU;
        private System.Windows.Forms.NumericUpDown WeekRangeStartNU;
        private System.Windows.Forms.Label WeekFromText;
        private System.Windows.Forms.RadioButton WeekRangeRB;
        private System.Windows.Forms.Label WeekNoneText;
        private System.Windows.Forms.RadioButton WeekNoneRB;
        private System.Windows.Forms.Label SelectedWeek;
        private System.Windows.Forms.RadioButton WeekAnyRB;
        private System.Windows.Forms.TabPage YearTab;
        private System.Windows.Forms.Label YearIntervalText;
        private System.Windows.Forms.NumericUpDown YearStepEveryNU;
        private System.Windows.Forms.Label yearStartText;
        private System.Windows.Forms.NumericUpDown YearStepStartNU;
        private System.Windows.Forms.Label yearSelfLocationText;
        private System.Windows.Forms.RadioButton YearStepRB;
        private System.Windows.Forms.Label YearUnitText;
        private System.Windows.Forms.Label YearToText;
        private System.Windows.Forms.NumericUpDown YearRangeEndNU;
        private System.Windows.Forms.NumericUpDown YearRangeStartNU;
        private System.Windows.Forms.Label YearPeriodText;
        private System.Windows.Forms.RadioButton YearRangeRB;
        private System.Windows.Forms.Label YearNoneText;
        private System.Windows.Forms.RadioButton YearNoneRB;
        private System.Windows.Forms.Label yearTextBoxText;
        private System.Windows.Forms.RadioButton YearAnyRB;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox cronTextBox;
        private System.Windows.Forms.Label CronExpLable;
        private System.Windows.Forms.TextBox YearTextBox;
        private System.Windows.Forms.TextBox MonthTextBox;
        private System.Windows.Forms.TextBox WeekTextBox;
        private System.Windows.Forms.TextBox DayTextBox;
        private System.Windows.Forms.TextBox HourTextBox;
        private System.Windows.Forms.TextBox MinuteTextBox;
        private System.Windows.Forms.TextBox SecondTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lable;
        private System.Windows.Forms.Label FireTimeLabel;
        private System.Windows.Forms.TextBox textBoxTimeRule;
    }
}
