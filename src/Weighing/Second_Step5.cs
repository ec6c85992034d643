/*
 * Second-weighing screen that shows the current weight message and a print area, with back, home
 * and pay/print actions. InitForm runs after construction, fills the step image and viewer from
 * ClientData, and wires the navigation handlers. The pay button reads the shared
 * ClientData.WeightInfo record. It either hands off to the payment form, or marks the record
 * completed, saves and copies it, and moves to Step6.
 */
using System;
using System.Windows.Forms;
using SydaDor.BLL;
using SydaDor.Common;
using SydaDor.Controls;
using SydaDor.Entity;
using Weighing.UserControls;
using Weighing.Properties;

namespace Weighing
{
    public class Second_Step5 : BaseForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private HeaderControl header;
        private StepControl step;
        private FooterControl footer;
        private WeightViewer viewer;
        private System.Windows.Forms.Label lblTitle;
        private PrevHomeControl prevHome;
        private System.Windows.Forms.PictureBox picPay;
        private System.Windows.Forms.Panel panelPrint;
        private PrintControl print;

        public Second_Step5()
        {
            InitializeComponent();
        }

        /// <summary>
        /// base.InitForm runs first, and then the step image and weight message are filled from
        /// ClientData. Handlers are added here with +=, so if InitForm ran twice on one instance,
        /// each click would navigate twice.
        /// </summary>
        protected override void InitForm()
        {
            base.InitForm();
            step.SetStepImage = Resources.Step4;
            viewer.ShowMessage(ClientData.WeightMessage);
            prevHome.HomeClick += PrevHome_HomeClick;
            prevHome.PrevClick += PrevHome_PrevClick;
            // The print preview hides its picture on this screen.
            print.PicVisible = false;
        }

        private void PrevHome_HomeClick(object sender, EventArgs e)
        {
            // The home target is whatever form CommonHelper.GetHomeForm returns, not a fixed type.
            SydaDor.Plugin.App.OpenForm(this, CommonHelper.GetHomeForm(), true);
        }

        private void PrevHome_PrevClick(object sender, EventArgs e)
        {
            // Going back creates a new Step4 instead of reusing an earlier one.
            SydaDor.Plugin.App.OpenForm(this, new Second_Step4(), true);
        }

        private void picPay_Click(object sender, EventArgs e)
        {
            // Payment opens when the fee is more than what was paid, or when either setting forces
            // it; a fee equal to the amount paid, with both settings off, completes here without
            // payment.
            if (ClientData.WeightInfo.weighing_charges > ClientData.WeightInfo.money || opt.SecondPayPrint || opt.PayNetWeight)
            {
                // On this branch nothing is written to the record; the payment form receives the
                // still-unchanged ClientData.WeightInfo.
                SydaDor.Plugin.App.OpenForm(this, new Second_Step5_Pay(), true);
            }
            else
            {
                // The status is set before the update so the saved row already carries the
                // completed state.
                ClientData.WeightInfo.data_status = DataStatusEnum.completed.ToString();
                // The update is matched on id; the return count is not checked, so a missing row
                // goes unnoticed and the flow still continues.
                Bus_WeightBLL.Instance.Update.SetDto(ClientData.WeightInfo).Where(dt => dt.id == ClientData.WeightInfo.id).ExecuteAffrows();
                // The copy is keyed by serial number; a zero result is only logged, and navigation
                // goes ahead either way.
                if (weight_informationBLL.Instance.CopyTable(ClientData.WeightInfo.serial_number) > 0)
                {
                    LogHelper.Debug("复重信息复制到新表:{0}", ClientData.WeightInfo.serial_number);
                }
                else
                {
                    LogHelper.Debug("复重信息复制到新表,数据为空:{0}", ClientData.WeightInfo.serial_number);
                }
                // Step6 opens only after the update and copy calls have both returned, so any
                // exception from them stops navigation.
                SydaDor.Plugin.App.OpenForm(this, new Second_Step6(), true);
            }

        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only base.Dispose
            // does real work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Second_Step5));
            this.lblTitle = new System.Windows.Forms.Label();
            this.viewer = new WeightViewer();
            this.footer = new FooterControl();
            this.step = new StepControl();
            this.prevHome = new PrevHomeControl();
            this.picPay = new System.Windows.Forms.PictureBox();
            this.header = new HeaderControl();
            this.panelPrint = new System.Windows.Forms.Panel();
            this.print = new PrintControl();
            ((System.ComponentModel.ISupportInitialize)(this.picPay)).BeginInit();
            this.panelPrint.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.Aqua;
            this.lblTitle.Location = new System.Drawing.Point(665, 314);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(169, 37);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "复磅信息";
            // 
            // viewer
            // 
            this.viewer.Value = null;
            this.viewer.Location = new System.Drawing.Point(260, 120);
            this.viewer.Name = "viewer";
            this.viewer.Size = new System.Drawing.Size(1000, 190);
            this.viewer.TabIndex = 3;
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(31)))), ((int)(((byte)(76)))));
            this.footer.Location = new System.Drawing.Point(0, 999);
            this.footer.Margin = new System.Windows.Forms.Padding(0);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(1280, 25);
            this.footer.TabIndex = 2;
            // 
            // step
            // 
            this.step.Location = new System.Drawing.Point(20, 120);
            this.step.Margin = new System.Windows.Forms.Padding(0);
            this.step.Name = "step";
            this.step.Size = new System.Drawing.Size(220, 780);
            this.step.TabIndex = 1;
            // 
            // prevHome
            // 
            this.prevHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.prevHome.Location = new System.Drawing.Point(20, 920);
            this.prevHome.Name = "prevHome";
            this.prevHome.Size = new System.Drawing.Size(220, 60);
            this.prevHome.TabIndex = 6;
            // 
            // picPay
            // 
            this.picPay.Image = Resources.PrintPayImage;
            this.picPay.Location = new System.Drawing.Point(1100, 920);
            this.picPay.Name = "picPay";
            this.picPay.Size = new System.Drawing.Size(160, 60);
            this.picPay.TabIndex = 0;
            this.picPay.TabStop = false;
            this.picPay.Click += new System.EventHandler(this.picPay_Click);
            // 
            // header
            // 
            this.header.BackgroundImage = global::SydaDor.Properties.Resources.HeaderBackground;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Margin = new System.Windows.Forms.Padding(0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(1280, 100);
            this.header.TabIndex = 0;
            // 
            // panelPrint
            // 
            this.panelPrint.BackgroundImage = global::Weighing.Properties.Resources.viewer;
            this.panelPrint.Controls.Add(this.print);
            this.panelPrint.Location = new System.Drawing.Point(260, 360);
            this.panelPrint.Margin = new System.Windows.Forms.Padding(0);
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.Size = new System.Drawing.Size(1000, 533);
            this.panelPrint.TabIndex = 7;
            // 
            // print
            // 
            this.print.BackgroundImage = global::Weighing.Properties.Resources.viewer;
            this.print.Location = new System.Drawing.Point(0, 0);
            this.print.Margin = new System.Windows.Forms.Padding(0);
            this.print.Name = "print";
            this.print.Size = new System.Drawing.Size(1000, 533);
            this.print.TabIndex = 0;
            // 
            // Second_Step5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(1280, 1024);
            this.Controls.Add(this.picPay);
            this.Controls.Add(this.panelPrint);
            this.Controls.Add(this.prevHome);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.viewer);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.step);
            this.Controls.Add(this.header);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Second_Step5";
            this.Text = "cyvora[衡器平台]";
            ((System.ComponentModel.ISupportInitialize)(this.picPay)).EndInit();
            this.panelPrint.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
