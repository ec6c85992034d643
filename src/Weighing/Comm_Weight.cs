/*
 * Takes a hand-typed weight for the current weighing record and stores it, with a timestamp, as
 * either the tare or the gross weight in the shared ClientData.WeightInfo. InitForm fills the
 * input with the stored InputWeight, limits the field to numbers and hooks up the handlers.
 * Confirming checks the value, decides between tare and gross, clears ClientData.IsAuto, and then
 * opens First_Step3 or Second_Step4 depending on ClientData.IsFirst. Back opens the same forms
 * without saving, and home opens CommonHelper.GetHomeForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SydaDor.Controls;
using SydaDor.Entity;
using Weighing.Properties;
using Weighing.UserControls;

namespace Weighing
{
    /// <summary>
    /// 通用的毛重磅单录入窗体
    /// </summary>
    public class Comm_Weight : BaseForm
    {
        private IContainer components;
        private HeaderControl header;
        private StepControl step;
        private FooterControl footer;
        private WeightViewer viewer;
        private PrevHomeControl prevHome;
        private InfoControl inputInfo;

        public Comm_Weight()
        {
            InitializeComponent();
        }

        protected override void InitForm()
        {
            base.InitForm();
            step.SetStepImage = Resources.Img_Step_3;
            viewer.ShowMessage(ClientData.WeightMessage);
            prevHome.HomeClick += PrevHome_HomeClick;
            prevHome.PrevClick += PrevHome_PrevClick;
            inputInfo.ItemTitle = "毛重/皮重";
            inputInfo.ItemContent = ClientData.WeightInfo.InputWeight.ToString();
            inputInfo.ConfirmClick += InputInfo_ConfirmClick;
            // The numeric flag only restricts entry in the control, so the confirm handler still
            // parses and checks the text.
            inputInfo.IsNumber = true;

        }

        private void InputInfo_ConfirmClick(object sender, EventArgs e)
        {
            // Parses with the current culture. Text such as "solmeren" or an empty entry shows a
            // warning, and nothing is stored.
            if (!decimal.TryParse(inputInfo.ItemContent, out decimal weight))
            {
                SydaDor.Plugin.App.WarningTip("请输入数字量");
                return;
            }
            else
            {
                // Text such as "-5" or "0" parses successfully but is still refused, so only
                // positive weights reach WeightInfo.
                if (weight <= 0)
                {
                    SydaDor.Plugin.App.WarningTip("重量录入错误，重量需要大于0");
                    return;
                }
            }

            // 输入的重量值作为毛重或皮重
            var previousWeight = ClientData.WeightInfo.InputWeight;
            ClientData.WeightInfo.InputWeight = weight;
            // previousWeight must be read before InputWeight is overwritten. Example: stored
            // InputWeight 12.5 and tare_weight 12.5, so the new 13.0 replaces the tare. Had
            // tare_weight been 8.0, the 13.0 would have gone to gross_weight. If tare and gross
            // both equal the old input, tare wins.
            if (previousWeight == ClientData.WeightInfo.tare_weight)
            {
                ClientData.WeightInfo.tare_weight = weight;
                // The timestamp is local time as zero-padded 24-hour text, written only for the
                // field that was replaced.
                ClientData.WeightInfo.tare_weight_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                ClientData.WeightInfo.gross_weight = weight;
                ClientData.WeightInfo.gross_weight_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            ClientData.WeightInfo.InputWeight = weight;

            // Clearing IsAuto records that this weight came from the keyboard rather than from the
            // scale reading.
            ClientData.IsAuto = false;

            if (ClientData.IsFirst)
            {
                SydaDor.Plugin.App.OpenForm(this, new First_Step3(false), true);
            }
            else
            {
                SydaDor.Plugin.App.OpenForm(this, new Second_Step4(), true);
            }
        }

        private void PrevHome_HomeClick(object sender, EventArgs e)
        {
            SydaDor.Plugin.App.OpenForm(this, CommonHelper.GetHomeForm(), true);
        }

        /// <summary>
        /// Back navigation discards the typed value and leaves WeightInfo untouched.
        /// </summary>
        private void PrevHome_PrevClick(object sender, EventArgs e)
        {
            if (ClientData.IsFirst)
            {
                SydaDor.Plugin.App.OpenForm(this, new First_Step3(false), true);
            }
            else
            {
                SydaDor.Plugin.App.OpenForm(this, new Second_Step4(), true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The designer container is disposed first, then the base form releases its own
            // resources.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Comm_Weight));
            this.prevHome = new PrevHomeControl();
            this.viewer = new WeightViewer();
            this.footer = new FooterControl();
            this.step = new StepControl();
            this.header = new HeaderControl();
            this.inputInfo = new InfoControl();
            this.SuspendLayout();
            // 
            // prevHome
            // 
            this.prevHome.BackColor = Color.FromArgb(0, 9, 40);
            this.prevHome.Location = new Point(20, 920);
            this.prevHome.Name = nameof(prevHome);
            this.prevHome.Size = new Size(220, 60);
            this.prevHome.TabIndex = 6;
            // 
            // viewer
            // 
            this.viewer.Location = new Point(260, 120);
            this.viewer.Name = nameof(viewer);
            this.viewer.Size = new Size(1000, 190);
            this.viewer.TabIndex = 3;
            // 
            // footer
            // 
            this.footer.BackColor = Color.FromArgb(5, 31, 76);
            this.footer.Location = new Point(0, 999);
            this.footer.Margin = new Padding(0);
            this.footer.Name = nameof(footer);
            this.footer.Size = new Size(1280, 25);
            this.footer.TabIndex = 2;
            // 
            // step
            // 
            this.step.Location = new Point(20, 120);
            this.step.Margin = new Padding(0);
            this.step.Name = nameof(step);
            this.step.Size = new Size(220, 780);
            this.step.TabIndex = 1;
            // 
            // header
            // 
            this.header.BackgroundImage = global::SydaDor.Properties.Resources.HeaderBackground;
            this.header.Location = new Point(0, 0);
            this.header.Margin = new Padding(0);
            this.header.Name = nameof(header);
            this.header.Size = new Size(1280, 100);
            this.header.TabIndex = 0;
            // 
            // inputInfo
            // 
            this.inputInfo.BackColor = Color.FromArgb(0, 9, 40);
            this.inputInfo.Location = new Point(240, 310);
            this.inputInfo.Margin = new Padding(0);
            this.inputInfo.Name = nameof(inputInfo);
            this.inputInfo.Size = new Size(1040, 670);
            this.inputInfo.TabIndex = 7;
            // 
            // Comm_Weight
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 9, 40);
            this.ClientSize = new Size(1280, 1024);
            this.Controls.Add(this.inputInfo);
            this.Controls.Add(this.prevHome);
            this.Controls.Add(this.viewer);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.step);
            this.Controls.Add(this.header);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = nameof(Comm_Weight);
            this.Text = nameof(Comm_Weight);
            this.ResumeLayout(false);
        }
    }
}
