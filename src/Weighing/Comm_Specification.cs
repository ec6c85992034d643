/*
 * Lets the operator view and edit the specification of the current weighing record, which is kept
 * in the shared ClientData.WeightInfo. InitForm fills the input control with the stored value and
 * hooks up the navigation and confirm handlers. Confirming copies the text back into WeightInfo
 * and, like the back button, opens First_Step3 or Second_Step4 depending on ClientData.IsFirst.
 * Home opens whatever form CommonHelper.GetHomeForm returns.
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
    /// 通用的规格录入窗体
    /// </summary>
    public class Comm_Specification : BaseForm
    {
        private IContainer components;
        private HeaderControl header;
        private StepControl step;
        private FooterControl footer;
        private WeightViewer viewer;
        private PrevHomeControl prevHome;
        private InfoControl inputInfo;

        public Comm_Specification()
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
            inputInfo.ItemTitle = "规格";
            // The control receives the enum member's name as text, not its numeric value.
            inputInfo.DictType = DictType.Specification.ToString();
            // Preloading the stored value means reopening this form shows the earlier entry for
            // editing.
            inputInfo.ItemContent = ClientData.WeightInfo.specification;
            inputInfo.ConfirmClick += InputInfo_ConfirmClick;
        }

        private void InputInfo_ConfirmClick(object sender, EventArgs e)
        {
            // The text is stored without any check, so an empty entry is saved as empty.
            ClientData.WeightInfo.specification = inputInfo.ItemContent;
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
        /// Goes to the same form as confirming but leaves WeightInfo.specification unchanged.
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Comm_Specification));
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
            // Comm_Specification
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
            this.Name = nameof(Comm_Specification);
            this.Text = nameof(Comm_Specification);
            this.ResumeLayout(false);
        }
    }
}
