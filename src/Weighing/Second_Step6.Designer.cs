using System.Windows.Forms;

namespace Weighing
{
    partial class Second_Step6
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Second_Step6));
            this.lblTitle = new System.Windows.Forms.Label();
            this.prevHome = new SydaDor.Controls.PrevHomeControl();
            this.viewer = new Weighing.UserControls.WeightViewer();
            this.footer = new SydaDor.Controls.FooterControl();
            this.step = new Weighing.UserControls.StepControl();
            this.picPrint = new System.Windows.Forms.PictureBox();
            this.picRePrint = new System.Windows.Forms.PictureBox();
            this.picLeft = new System.Windows.Forms.PictureBox();
            this.header = new SydaDor.Controls.HeaderControl();
            this.panelPrint = new System.Windows.Forms.Panel();
            this.lblConsigner = new System.Windows.Forms.Label();
            this.lblWeightType1 = new System.Windows.Forms.Label();
            this.lblWeightName1 = new System.Windows.Forms.Label();
            this.lblWeightTime1 = new System.Windows.Forms.Label();
            this.lblWeightType2 = new System.Windows.Forms.Label();
            this.lblWeightName2 = new System.Windows.Forms.Label();
            this.lblWeightTime2 = new System.Windows.Forms.Label();
            this.lblWeightDate2 = new System.Windows.Forms.Label();
            this.lblWeightDate1 = new System.Windows.Forms.Label();
            this.lblRemark1 = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.lblSign = new System.Windows.Forms.Label();
            this.lblSpecification = new System.Windows.Forms.Label();
            this.lblVariety = new System.Windows.Forms.Label();
            this.lblPayOrderNo = new System.Windows.Forms.Label();
            this.lblPayType = new System.Windows.Forms.Label();
            this.lblWeightFee = new System.Windows.Forms.Label();
            this.lblConsignee = new System.Windows.Forms.Label();
            this.lblCarNumber = new System.Windows.Forms.Label();
            this.lblPrintDate = new System.Windows.Forms.Label();
            this.lblStationName = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.picQRCode = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRePrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).BeginInit();
            this.panelPrint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("方正中等线_GBK", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.Aqua;
            this.lblTitle.Location = new System.Drawing.Point(707, 365);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(131, 37);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "票据打印中...";
            // 
            // prevHome
            // 
            this.prevHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.prevHome.Location = new System.Drawing.Point(20, 920);
            this.prevHome.Name = "prevHome";
            this.prevHome.Size = new System.Drawing.Size(220, 60);
            this.prevHome.TabIndex = 6;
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
            // picPrint
            // 
            this.picPrint.Image = global::Weighing.Properties.Resources.再次打印;
            this.picPrint.Location = new System.Drawing.Point(900, 914);
            this.picPrint.Margin = new System.Windows.Forms.Padding(0);
            this.picPrint.Name = "picPrint";
            this.picPrint.Size = new System.Drawing.Size(270, 60);
            this.picPrint.TabIndex = 9;
            this.picPrint.TabStop = false;
            this.picPrint.Click += new System.EventHandler(this.picPrint_Click);
            // 
            // picRePrint
            // 
            this.picRePrint.Image = global::Weighing.Properties.Resources.称重完成按钮;
            this.picRePrint.Location = new System.Drawing.Point(900, 835);
            this.picRePrint.Margin = new System.Windows.Forms.Padding(0);
            this.picRePrint.Name = "picRePrint";
            this.picRePrint.Size = new System.Drawing.Size(270, 60);
            this.picRePrint.TabIndex = 9;
            this.picRePrint.TabStop = false;
            this.picRePrint.Click += new System.EventHandler(this.picRePrint_Click);
            // 
            // picLeft
            // 
            this.picLeft.Image = global::Weighing.Properties.Resources.小票截图;
            this.picLeft.Location = new System.Drawing.Point(272, 365);
            this.picLeft.Name = "picLeft";
            this.picLeft.Size = new System.Drawing.Size(226, 551);
            this.picLeft.TabIndex = 7;
            this.picLeft.TabStop = false;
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
            this.panelPrint.BackgroundImage = global::Weighing.Properties.Resources.打印模板模拟;
            this.panelPrint.Controls.Add(this.lblConsigner);
            this.panelPrint.Controls.Add(this.lblWeightType1);
            this.panelPrint.Controls.Add(this.lblWeightName1);
            this.panelPrint.Controls.Add(this.lblWeightTime1);
            this.panelPrint.Controls.Add(this.lblWeightType2);
            this.panelPrint.Controls.Add(this.lblWeightName2);
            this.panelPrint.Controls.Add(this.lblWeightTime2);
            this.panelPrint.Controls.Add(this.lblWeightDate2);
            this.panelPrint.Controls.Add(this.lblWeightDate1);
            this.panelPrint.Controls.Add(this.lblRemark1);
            this.panelPrint.Controls.Add(this.lblRemark);
            this.panelPrint.Controls.Add(this.lblSign);
            this.panelPrint.Controls.Add(this.lblSpecification);
            this.panelPrint.Controls.Add(this.lblVariety);
            this.panelPrint.Controls.Add(this.lblPayOrderNo);
            this.panelPrint.Controls.Add(this.lblPayType);
            this.panelPrint.Controls.Add(this.lblWeightFee);
            this.panelPrint.Controls.Add(this.lblConsignee);
            this.panelPrint.Controls.Add(this.lblCarNumber);
            this.panelPrint.Controls.Add(this.lblPrintDate);
            this.panelPrint.Controls.Add(this.lblStationName);
            this.panelPrint.Controls.Add(this.lblCode);
            this.panelPrint.Controls.Add(this.picQRCode);
            this.panelPrint.Location = new System.Drawing.Point(527, 444);
            this.panelPrint.Margin = new System.Windows.Forms.Padding(0);
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.Size = new System.Drawing.Size(720, 350);
            this.panelPrint.TabIndex = 10;
            // 
            // lblConsigner
            // 
            this.lblConsigner.BackColor = System.Drawing.Color.Transparent;
            this.lblConsigner.Font = new System.Drawing.Font("方正中等线_GBK", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblConsigner.Location = new System.Drawing.Point(373, 125);
            this.lblConsigner.Margin = new System.Windows.Forms.Padding(0);
            this.lblConsigner.Name = "lblConsigner";
            this.lblConsigner.Size = new System.Drawing.Size(133, 20);
            this.lblConsigner.TabIndex = 27;
            this.lblConsigner.Text = "协议被盗-Consigner";
            // 
            // lblWeightType1
            // 
            this.lblWeightType1.BackColor = System.Drawing.Color.Transparent;
            this.lblWeightType1.Font = new System.Drawing.Font("方正中等线_GBK", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblWeightType1.Location = new System.Drawing.Point(80, 309);
            this.lblWeightType1.Margin = new System.Windows.Forms.Padding(0);
            this.lblWeightType1.Name = "lblWeightType1";
            this.lblWeightType1.Size = new System.Drawing.Size(115, 20);
            this.lblWeightType1.TabIndex = 25;
            this.lblWeightType1.Text = "人工称重-Type";
            // 
            // lblWeightName1
            // 
            this.lblWeightName1.BackColor = System.Drawing.Color.Transparent;
            this.lblWeightName1.Font = new System.Drawing.Font("方正中等线_GBK", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblWeightName1.Location = new System.Drawing.Point(80, 285);
            this.lblWeightName1.Margin = new System.Windows.Forms.Padding(0);
            this.lblWeightName1.Name = "lblWeightName1";
            this.lblWeightName1.Size = new System.Drawing.Size(115, 20);
            this.lblWeightName1.TabIndex = 24;
            this.lblWeightName1.Text = "示例站-称重点1-Name";
            // 
            // lblWeightTime1
            // 
            this.lblWeightTime1.BackColor = System.Drawing.Color.Transparent;
            this.lblWeightTime1.Font = new System.Drawing.Font("方正中等线_GBK", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblWeightTime1.Location = new System.Drawing.Point(80, 259);
            this.lblWeightTime1.Margin = new System.Windows.Forms.Padding(0);
            this.lblWeightTime1.Name = "lblWeightTime1";
            this.lblWeightTime1.Size = new System.Drawing.Size(115, 20);
            this.lblWeightTime1.TabIndex = 23;
            this.lblWeightTime1.Text = "20:36:46-Time";
            // 
            // lblWeightType2
            // 
            this.lblWeightType2.BackColor = System.Drawing.Color.Transparent;
            this.lblWeightType2.Font = new System.Drawing.Font("方正中等线_GBK", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblWeightType2.Location = new System.Drawing.Point(331, 309);
            this.lblWeightType2.Margin = new System.Windows.Forms.Padding(0);
            this.lblWeightType2.Name = "lblWeightType2";
            this.lblWeightType2.Size = new System.Drawing.Size(114, 20);
            this.lblWeightType2.TabIndex = 22;
            this.lblWeightType2.Text = "人工称重-Type";
            // 
            // lblWeightName2
            // 
            this.lblWeightName2.BackColor = System.Drawing.Color.Transparent;
            this.lblWeightName2.Font = new System.Drawing.Font("方正中等线_GBK", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblWeightName2.Location = new System.Drawing.Point(331, 285);
            this.lblWeightName2.Margin = new System.Windows.Forms.Padding(0);
            this.lblWeightName2.Name = "lblWeightName2";
            this.lblWeightName2.Size = new System.Drawing.Size(114, 20);
            this.lblWeightName2.TabIndex = 21;
            this.lblWeightName2.Text = "示例站-称重点1-Name";
            // 
            // lblWeightTime2
            // 
            this.lblWeightTime2.BackColor = System.Drawing.Color.Transparent;
            this.lblWeightTime2.Font = new System.Drawing.Font("方正中等线_GBK", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblWeightTime2.Location = new System.Drawing.Point(331, 259);
            this.lblWeightTime2.Margin = new System.Windows.Forms.Padding(0);
            this.lblWeightTime2.Name = "lblWeightTime2";
            this.lblWeightTime2.Size = new System.Drawing.Size(114, 20);
            this.lblWeightTime2.TabIndex = 20;
            this.lblWeightTime2.Text = "20:36:46-Time";
            // 
            // lblWeightDate2
            // 
            this.lblWeightDate2.BackColor = System.Drawing.Color.Transparent;
            this.lblWeightDate2.Font = new System.Drawing.Font("方正中等线_GBK", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblWeightDate2.Location = new System.Drawing.Point(331, 234);
            this.lblWeightDate2.Margin = new System.Windows.Forms.Padding(0);
            this.lblWeightDate2.Name = "lblWeightDate2";
            this.lblWeightDate2.Size = new System.Drawing.Size(114, 20);
            this.lblWeightDate2.TabIndex = 19;
            this.lblWeightDate2.Text = "2022-01-15-Date";
            // 
            // lblWeightDate1
            // 
            this.lblWeightDate1.BackColor = System.Drawing.Color.Transparent;
            this.lblWeightDate1.Font = new System.Drawing.Font("方正中等线_GBK", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblWeightDate1.Location = new System.Drawing.Point(80, 234);
            this.lblWeightDate1.Margin = new System.Windows.Forms.Padding(0);
            this.lblWeightDate1.Name = "lblWeightDate1";
            this.lblWeightDate1.Size = new System.Drawing.Size(115, 20);
            this.lblWeightDate1.TabIndex = 18;
            this.lblWeightDate1.Text = "2022-01-15-Date";
            // 
            // lblRemark1
            // 
            this.lblRemark1.BackColor = System.Drawing.Color.Transparent;
            this.lblRemark1.Font = new System.Drawing.Font("方正中等线_GBK", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblRemark1.Location = new System.Drawing.Point(373, 150);
            this.lblRemark1.Margin = new System.Windows.Forms.Padding(0);
            this.lblRemark1.Name = "lblRemark1";
            this.lblRemark1.Size = new System.Drawing.Size(133, 20);
            this.lblRemark1.TabIndex = 17;
            this.lblRemark1.Text = "cg-Remark";
            // 
            // lblRemark
            // 
            this.lblRemark.BackColor = System.Drawing.Color.Transparent;
            this.lblRemark.Font = new System.Drawing.Font("方正中等线_GBK", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblRemark.Location = new System.Drawing.Point(125, 176);
            this.lblRemark.Margin = new System.Windows.Forms.Padding(0);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(114, 20);
            this.lblRemark.TabIndex = 17;
            this.lblRemark.Text = "cg-Remark";
            // 
            // lblSign
            // 
            this.lblSign.BackColor = System.Drawing.Color.Transparent;
            this.lblSign.Font = new System.Drawing.Font("方正中等线_GBK", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblSign.Location = new System.Drawing.Point(373, 176);
            this.lblSign.Margin = new System.Windows.Forms.Padding(0);
            this.lblSign.Name = "lblSign";
            this.lblSign.Size = new System.Drawing.Size(133, 20);
            this.lblSign.TabIndex = 16;
            this.lblSign.Text = "ggLight罐-Sign";
            // 
            // lblSpecification
            // 
            this.lblSpecification.BackColor = System.Drawing.Color.Transparent;
            this.lblSpecification.Font = new System.Drawing.Font("方正中等线_GBK", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblSpecification.Location = new System.Drawing.Point(125, 150);
            this.lblSpecification.Margin = new System.Windows.Forms.Padding(0);
            this.lblSpecification.Name = "lblSpecification";
            this.lblSpecification.Size = new System.Drawing.Size(114, 20);
            this.lblSpecification.TabIndex = 15;
            this.lblSpecification.Text = "九寸-Specification";
            // 
            // lblVariety
            // 
            this.lblVariety.BackColor = System.Drawing.Color.Transparent;
            this.lblVariety.Font = new System.Drawing.Font("方正中等线_GBK", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblVariety.Location = new System.Drawing.Point(124, 126);
            this.lblVariety.Margin = new System.Windows.Forms.Padding(0);
            this.lblVariety.Name = "lblVariety";
            this.lblVariety.Size = new System.Drawing.Size(114, 20);
            this.lblVariety.TabIndex = 14;
            this.lblVariety.Text = "cg-Variety";
            // 
            // lblPayOrderNo
            // 
            this.lblPayOrderNo.BackColor = System.Drawing.Color.Transparent;
            this.lblPayOrderNo.Font = new System.Drawing.Font("方正中等线_GBK", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblPayOrderNo.Location = new System.Drawing.Point(522, 177);
            this.lblPayOrderNo.Margin = new System.Windows.Forms.Padding(0);
            this.lblPayOrderNo.Name = "lblPayOrderNo";
            this.lblPayOrderNo.Size = new System.Drawing.Size(121, 20);
            this.lblPayOrderNo.TabIndex = 13;
            this.lblPayOrderNo.Text = "201502150-Pay";
            // 
            // lblPayType
            // 
            this.lblPayType.BackColor = System.Drawing.Color.Transparent;
            this.lblPayType.Font = new System.Drawing.Font("方正中等线_GBK", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblPayType.Location = new System.Drawing.Point(601, 125);
            this.lblPayType.Margin = new System.Windows.Forms.Padding(0);
            this.lblPayType.Name = "lblPayType";
            this.lblPayType.Size = new System.Drawing.Size(80, 20);
            this.lblPayType.TabIndex = 12;
            this.lblPayType.Text = "无人值守";
            // 
            // lblWeightFee
            // 
            this.lblWeightFee.BackColor = System.Drawing.Color.Transparent;
            this.lblWeightFee.Font = new System.Drawing.Font("方正中等线_GBK", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblWeightFee.Location = new System.Drawing.Point(587, 99);
            this.lblWeightFee.Margin = new System.Windows.Forms.Padding(0);
            this.lblWeightFee.Name = "lblWeightFee";
            this.lblWeightFee.Size = new System.Drawing.Size(57, 20);
            this.lblWeightFee.TabIndex = 11;
            this.lblWeightFee.Text = "1.00元";
            // 
            // lblConsignee
            // 
            this.lblConsignee.BackColor = System.Drawing.Color.Transparent;
            this.lblConsignee.Font = new System.Drawing.Font("方正中等线_GBK", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblConsignee.Location = new System.Drawing.Point(373, 101);
            this.lblConsignee.Margin = new System.Windows.Forms.Padding(0);
            this.lblConsignee.Name = "lblConsignee";
            this.lblConsignee.Size = new System.Drawing.Size(133, 20);
            this.lblConsignee.TabIndex = 10;
            this.lblConsignee.Text = "电活动领导-Consigee";
            // 
            // lblCarNumber
            // 
            this.lblCarNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblCarNumber.Font = new System.Drawing.Font("方正中等线_GBK", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblCarNumber.Location = new System.Drawing.Point(124, 100);
            this.lblCarNumber.Margin = new System.Windows.Forms.Padding(0);
            this.lblCarNumber.Name = "lblCarNumber";
            this.lblCarNumber.Size = new System.Drawing.Size(114, 20);
            this.lblCarNumber.TabIndex = 9;
            this.lblCarNumber.Text = "京-A1234-Carnumber";
            // 
            // lblPrintDate
            // 
            this.lblPrintDate.BackColor = System.Drawing.Color.Transparent;
            this.lblPrintDate.Font = new System.Drawing.Font("方正中等线_GBK", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblPrintDate.Location = new System.Drawing.Point(92, 72);
            this.lblPrintDate.Name = "lblPrintDate";
            this.lblPrintDate.Size = new System.Drawing.Size(158, 20);
            this.lblPrintDate.TabIndex = 8;
            this.lblPrintDate.Text = "2022-01-15 10:02:10";
            // 
            // lblStationName
            // 
            this.lblStationName.BackColor = System.Drawing.Color.Transparent;
            this.lblStationName.Font = new System.Drawing.Font("方正中等线_GBK", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblStationName.Location = new System.Drawing.Point(335, 73);
            this.lblStationName.Name = "lblStationName";
            this.lblStationName.Size = new System.Drawing.Size(178, 20);
            this.lblStationName.TabIndex = 7;
            this.lblStationName.Text = "示例市示例站点-SN";
            // 
            // lblCode
            // 
            this.lblCode.BackColor = System.Drawing.Color.Transparent;
            this.lblCode.Font = new System.Drawing.Font("方正中等线_GBK", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblCode.Location = new System.Drawing.Point(335, 31);
            this.lblCode.Margin = new System.Windows.Forms.Padding(0);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(125, 20);
            this.lblCode.TabIndex = 6;
            this.lblCode.Text = "5220220115100209-CN";
            // 
            // picQRCode
            // 
            this.picQRCode.Image = global::Weighing.Properties.Resources.QRCode;
            this.picQRCode.Location = new System.Drawing.Point(650, 15);
            this.picQRCode.Margin = new System.Windows.Forms.Padding(0);
            this.picQRCode.Name = "picQRCode";
            this.picQRCode.Size = new System.Drawing.Size(46, 46);
            this.picQRCode.TabIndex = 3;
            this.picQRCode.TabStop = false;
            // 
            // Second_Step6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(1280, 1024);
            this.Controls.Add(this.panelPrint);
            this.Controls.Add(this.picPrint);
            this.Controls.Add(this.picRePrint);
            this.Controls.Add(this.picLeft);
            this.Controls.Add(this.prevHome);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.viewer);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.step);
            this.Controls.Add(this.header);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Second_Step6";
            this.Text = "Second_Step6";
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRePrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).EndInit();
            this.panelPrint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private SydaDor.Controls.HeaderControl header;
        private UserControls.StepControl step;
        private SydaDor.Controls.FooterControl footer;
        private UserControls.WeightViewer viewer;
        private System.Windows.Forms.Label lblTitle;
        private Label lblCode;
        private SydaDor.Controls.PrevHomeControl prevHome;
        private PictureBox picLeft;
        private PictureBox picRePrint;
        private PictureBox picPrint;
        private PictureBox picQRCode;
        private Panel panelPrint;
        private Label lblConsigner;
        private Label lblWeightType1;
        private Label lblWeightName1;
        private Label lblWeightTime1;
        private Label lblWeightType2;
        private Label lblWeightName2;
        private Label lblWeightTime2;
        private Label lblWeightDate2;
        private Label lblWeightDate1;
        private Label lblRemark;
        private Label lblSign;
        private Label lblSpecification;
        private Label lblVariety;
        private Label lblPayOrderNo;
        private Label lblPayType;
        private Label lblWeightFee;
        private Label lblConsignee;
        private Label lblCarNumber;
        private Label lblPrintDate;
        private Label lblStationName;
        private Label lblRemark1;
    }
}
