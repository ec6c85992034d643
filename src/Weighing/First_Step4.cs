/*
 * Displays the weighing result in the kiosk flow and lets the user print, pay, go back or go home.
 * The constructor builds the fixed layout. InitForm then sets the step image, shows the weight
 * message from ClientData, hooks the back and home buttons and prepares the print panel. Each of
 * the three navigation handlers passes this form and true to App.OpenForm, along with the form to
 * open next.
 */
using SydaDor.Common;
using SydaDor.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Weighing.Entity;
using Weighing.UserControls;

namespace Weighing
{
    /// <summary>
    /// Kiosk step showing the weighing result and print panel; pay goes to the payment step, footer
    /// buttons go back a step or home.
    /// </summary>
    public class First_Step4 : BaseForm
    {

        private IContainer components = null;

        private HeaderControl header;

        private StepControl step;

        private FooterControl footer;

        private WeightViewer viewer;

        private Label lblTitle;

        private PrevHomeControl prevHome;

        private Panel panelPrint;

        private PictureBox picPay;

        private PrintControl print;


        public First_Step4()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Calls the base setup first, so the values set below are applied on top of it.
        /// </summary>
        protected override void InitForm()
        {
            base.InitForm();
            // Set the step image and result text in InitForm after the base setup.
            this.step.SetStepImage = AppResources.StepImage4();
            this.viewer.ShowMessage(ClientData.WeightMessage);
            // Handlers are attached here, so each form instance subscribes once.
            this.prevHome.HomeClick += new ClickHandle(this.PrevHome_HomeClick);
            this.prevHome.PrevClick += new ClickHandle(this.PrevHome_PrevClick);
            // The print picture is hidden before InitData so the panel loads its data without
            // showing the picture.
            this.print.PicVisible = false;
            this.print.InitData();
        }

        private void PrevHome_HomeClick(object sender, EventArgs e)
        {
            SydaDor.Plugin.App.OpenForm(this, CommonHelper.GetHomeForm(), true);
        }

        private void PrevHome_PrevClick(object sender, EventArgs e)
        {
            // Going back builds a fresh step-three form rather than reusing an earlier instance.
            SydaDor.Plugin.App.OpenForm(this, new First_Step3(false), true);
        }

        private void picPay_Click(object sender, EventArgs e)
        {
            // Pay moves forward to a new payment form. Its handler is attached in
            // InitializeComponent, not in InitForm.
            SydaDor.Plugin.App.OpenForm(this, new First_Step4_Pay(), true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a borderless 1280 by 1024 window in which print fills the 1000 by 533 area of
        /// panelPrint. The suspend and BeginInit calls are matched by the resume and EndInit calls
        /// at the end.
        /// </summary>
        private void InitializeComponent()
        {
            new ComponentResourceManager(typeof(First_Step4));
            this.lblTitle = new Label();
            this.viewer = new WeightViewer();
            this.footer = new FooterControl();
            this.step = new StepControl();
            this.prevHome = new PrevHomeControl();
            this.picPay = new PictureBox();
            this.panelPrint = new Panel();
            this.print = new PrintControl();
            this.header = new HeaderControl();
            ((ISupportInitialize)this.picPay).BeginInit();
            this.panelPrint.SuspendLayout();
            base.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font(StringTable.Get(-2076797125), 27.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblTitle.ForeColor = System.Drawing.Color.Aqua;
            this.lblTitle.Location = new System.Drawing.Point(665, 314);
            this.lblTitle.Name = StringTable.Get(-2076791795);
            this.lblTitle.Size = new System.Drawing.Size(169, 37);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = StringTable.Get(-2076786489);
            this.viewer.Location = new System.Drawing.Point(260, 120);
            this.viewer.Name = StringTable.Get(-2076788436);
            this.viewer.Size = new System.Drawing.Size(1000, 190);
            this.viewer.TabIndex = 3;
            this.footer.BackColor = System.Drawing.Color.FromArgb(5, 31, 76);
            this.footer.Location = new System.Drawing.Point(0, 999);
            this.footer.Margin = new Padding(0);
            this.footer.Name = StringTable.Get(-2076788431);
            this.footer.Size = new System.Drawing.Size(1280, 25);
            this.footer.TabIndex = 2;
            this.step.Location = new System.Drawing.Point(20, 120);
            this.step.Margin = new Padding(0);
            this.step.Name = StringTable.Get(-2076793919);
            this.step.Size = new System.Drawing.Size(220, 780);
            this.step.TabIndex = 1;
            this.prevHome.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
            this.prevHome.Location = new System.Drawing.Point(20, 920);
            this.prevHome.Name = StringTable.Get(-2076793870);
            this.prevHome.Size = new System.Drawing.Size(220, 60);
            this.prevHome.TabIndex = 6;
            this.picPay.Image = AppResources.PayButtonImage();
            this.picPay.Location = new System.Drawing.Point(1100, 920);
            this.picPay.Name = StringTable.Get(-2076786474);
            this.picPay.Size = new System.Drawing.Size(160, 60);
            this.picPay.TabIndex = 0;
            this.picPay.TabStop = false;
            this.picPay.Click += new EventHandler(this.picPay_Click);
            this.panelPrint.Controls.Add(this.print);
            this.panelPrint.Location = new System.Drawing.Point(260, 360);
            this.panelPrint.Margin = new Padding(0);
            this.panelPrint.Name = StringTable.Get(-2076786420);
            this.panelPrint.Size = new System.Drawing.Size(1000, 533);
            this.panelPrint.TabIndex = 7;
            this.print.BackgroundImage = AppResources.PrintBackgroundImage();
            this.print.Location = new System.Drawing.Point(0, 0);
            this.print.Name = StringTable.Get(-2076786403);
            this.print.Size = new System.Drawing.Size(1000, 533);
            this.print.TabIndex = 0;
            this.header.BackgroundImage = global::SydaDor.Properties.Resources.HeaderBackground;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Margin = new Padding(0);
            this.header.Name = StringTable.Get(-2076799051);
            this.header.Size = new System.Drawing.Size(1280, 100);
            this.header.TabIndex = 0;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
            base.ClientSize = new System.Drawing.Size(1280, 1024);
            base.Controls.Add(this.picPay);
            base.Controls.Add(this.panelPrint);
            base.Controls.Add(this.prevHome);
            base.Controls.Add(this.lblTitle);
            base.Controls.Add(this.viewer);
            base.Controls.Add(this.footer);
            base.Controls.Add(this.step);
            base.Controls.Add(this.header);
            this.FormBorderStyle = FormBorderStyle.None;
            base.Name = StringTable.Get(-2076786469);
            this.Text = StringTable.Get(-2076786507);
            ((ISupportInitialize)this.picPay).EndInit();
            this.panelPrint.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
