namespace Weighing
{
    partial class PayForm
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
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.txtApiSecret = new Sunny.UI.UITextBox();
            this.txtApiSN = new Sunny.UI.UITextBox();
            this.btnSave = new Sunny.UI.UIButton();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.txtPrice = new Sunny.UI.UITextBox();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.txtMinAmount = new Sunny.UI.UITextBox();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.txtClientName = new Sunny.UI.UITextBox();
            this.txtClientSN = new Sunny.UI.UITextBox();
            this.txtDeviceId = new Sunny.UI.UITextBox();
            this.txtCode = new Sunny.UI.UITextBox();
            this.lblClientName = new Sunny.UI.UILabel();
            this.lblClientSN = new Sunny.UI.UILabel();
            this.lblDeviceId = new Sunny.UI.UILabel();
            this.lblCode = new Sunny.UI.UILabel();
            this.btnActivate = new Sunny.UI.UIButton();
            this.btnCheckIn = new Sunny.UI.UIButton();
            this.cbEnable = new Sunny.UI.UICheckBox();
            this.cbIsRound = new Sunny.UI.UICheckBox();
            this.txtDigits = new Sunny.UI.UITextBox();
            this.cbShowPaymentAmount = new Sunny.UI.UICheckBox();
            this.cbShowQRCode = new Sunny.UI.UICheckBox();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.txtReturnUrl = new Sunny.UI.UITextBox();
            this.cbPlatformPaymentMode = new Sunny.UI.UICheckBox();
            this.cbSecondPayPrint = new Sunny.UI.UICheckBox();
            this.cbPayNetWeight = new Sunny.UI.UICheckBox();
            this.SuspendLayout();
            // 
            // uiLabel2
            // 
            this.uiLabel2.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel2.Location = new System.Drawing.Point(32, 220);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(120, 23);
            this.uiLabel2.TabIndex = 0;
            this.uiLabel2.Text = "API密钥：";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel3
            // 
            this.uiLabel3.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel3.Location = new System.Drawing.Point(7, 268);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(145, 23);
            this.uiLabel3.TabIndex = 0;
            this.uiLabel3.Text = "API商户号：";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtApiSecret
            // 
            this.txtApiSecret.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtApiSecret.Font = new System.Drawing.Font("宋体", 12F);
            this.txtApiSecret.Location = new System.Drawing.Point(159, 216);
            this.txtApiSecret.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtApiSecret.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtApiSecret.Name = "txtApiSecret";
            this.txtApiSecret.ShowText = false;
            this.txtApiSecret.Size = new System.Drawing.Size(350, 30);
            this.txtApiSecret.TabIndex = 2;
            this.txtApiSecret.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtApiSecret.Watermark = "";
            this.txtApiSecret.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtApiSN
            // 
            this.txtApiSN.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtApiSN.Font = new System.Drawing.Font("宋体", 12F);
            this.txtApiSN.Location = new System.Drawing.Point(159, 264);
            this.txtApiSN.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtApiSN.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtApiSN.Name = "txtApiSN";
            this.txtApiSN.ShowText = false;
            this.txtApiSN.Size = new System.Drawing.Size(350, 30);
            this.txtApiSN.TabIndex = 3;
            this.txtApiSN.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtApiSN.Watermark = "";
            this.txtApiSN.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnSave
            // 
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Font = new System.Drawing.Font("宋体", 12F);
            this.btnSave.Location = new System.Drawing.Point(285, 518);
            this.btnSave.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 35);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保存";
            this.btnSave.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel1.Location = new System.Drawing.Point(36, 364);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(111, 23);
            this.uiLabel1.TabIndex = 0;
            this.uiLabel1.Text = "支付单价：";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtPrice
            // 
            this.txtPrice.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPrice.Font = new System.Drawing.Font("宋体", 12F);
            this.txtPrice.Location = new System.Drawing.Point(159, 364);
            this.txtPrice.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPrice.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.ShowText = false;
            this.txtPrice.Size = new System.Drawing.Size(74, 29);
            this.txtPrice.TabIndex = 5;
            this.txtPrice.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPrice.Watermark = "";
            this.txtPrice.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            // 
            // uiLabel4
            // 
            this.uiLabel4.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel4.Location = new System.Drawing.Point(248, 367);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(137, 23);
            this.uiLabel4.TabIndex = 0;
            this.uiLabel4.Text = "最小支付金额：";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtMinAmount
            // 
            this.txtMinAmount.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMinAmount.DoubleValue = 5D;
            this.txtMinAmount.Font = new System.Drawing.Font("宋体", 12F);
            this.txtMinAmount.IntValue = 5;
            this.txtMinAmount.Location = new System.Drawing.Point(401, 367);
            this.txtMinAmount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtMinAmount.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtMinAmount.Name = "txtMinAmount";
            this.txtMinAmount.ShowText = false;
            this.txtMinAmount.Size = new System.Drawing.Size(67, 29);
            this.txtMinAmount.TabIndex = 5;
            this.txtMinAmount.Text = "5.00";
            this.txtMinAmount.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtMinAmount.Watermark = "";
            this.txtMinAmount.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.txtMinAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            // 
            // uiLabel5
            // 
            this.uiLabel5.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel5.Location = new System.Drawing.Point(473, 368);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(38, 23);
            this.uiLabel5.TabIndex = 0;
            this.uiLabel5.Text = "元";
            this.uiLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel5.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtClientName
            // 
            this.txtClientName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtClientName.Font = new System.Drawing.Font("宋体", 12F);
            this.txtClientName.Location = new System.Drawing.Point(159, 169);
            this.txtClientName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtClientName.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtClientName.Name = "txtClientName";
            this.txtClientName.ShowText = false;
            this.txtClientName.Size = new System.Drawing.Size(350, 29);
            this.txtClientName.TabIndex = 11;
            this.txtClientName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtClientName.Watermark = "";
            this.txtClientName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtClientSN
            // 
            this.txtClientSN.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtClientSN.Font = new System.Drawing.Font("宋体", 12F);
            this.txtClientSN.Location = new System.Drawing.Point(159, 122);
            this.txtClientSN.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtClientSN.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtClientSN.Name = "txtClientSN";
            this.txtClientSN.ShowText = false;
            this.txtClientSN.Size = new System.Drawing.Size(350, 29);
            this.txtClientSN.TabIndex = 12;
            this.txtClientSN.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtClientSN.Watermark = "";
            this.txtClientSN.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtDeviceId
            // 
            this.txtDeviceId.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDeviceId.Font = new System.Drawing.Font("宋体", 12F);
            this.txtDeviceId.Location = new System.Drawing.Point(159, 75);
            this.txtDeviceId.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDeviceId.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtDeviceId.Name = "txtDeviceId";
            this.txtDeviceId.ShowText = false;
            this.txtDeviceId.Size = new System.Drawing.Size(350, 29);
            this.txtDeviceId.TabIndex = 13;
            this.txtDeviceId.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDeviceId.Watermark = "";
            this.txtDeviceId.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtCode
            // 
            this.txtCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCode.Font = new System.Drawing.Font("宋体", 12F);
            this.txtCode.Location = new System.Drawing.Point(159, 28);
            this.txtCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtCode.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtCode.Name = "txtCode";
            this.txtCode.ShowText = false;
            this.txtCode.Size = new System.Drawing.Size(350, 29);
            this.txtCode.TabIndex = 14;
            this.txtCode.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCode.Watermark = "";
            this.txtCode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblClientName
            // 
            this.lblClientName.Font = new System.Drawing.Font("宋体", 12F);
            this.lblClientName.Location = new System.Drawing.Point(37, 172);
            this.lblClientName.Name = "lblClientName";
            this.lblClientName.Size = new System.Drawing.Size(115, 23);
            this.lblClientName.TabIndex = 6;
            this.lblClientName.Text = "终端名称：";
            this.lblClientName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblClientName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblClientSN
            // 
            this.lblClientSN.Font = new System.Drawing.Font("宋体", 12F);
            this.lblClientSN.Location = new System.Drawing.Point(37, 124);
            this.lblClientSN.Name = "lblClientSN";
            this.lblClientSN.Size = new System.Drawing.Size(115, 23);
            this.lblClientSN.TabIndex = 7;
            this.lblClientSN.Text = "终端SN：";
            this.lblClientSN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblClientSN.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblDeviceId
            // 
            this.lblDeviceId.Font = new System.Drawing.Font("宋体", 12F);
            this.lblDeviceId.Location = new System.Drawing.Point(37, 76);
            this.lblDeviceId.Name = "lblDeviceId";
            this.lblDeviceId.Size = new System.Drawing.Size(115, 23);
            this.lblDeviceId.TabIndex = 8;
            this.lblDeviceId.Text = "设备编号：";
            this.lblDeviceId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDeviceId.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblCode
            // 
            this.lblCode.Font = new System.Drawing.Font("宋体", 12F);
            this.lblCode.Location = new System.Drawing.Point(37, 28);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(115, 23);
            this.lblCode.TabIndex = 9;
            this.lblCode.Text = "批次码：";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnActivate
            // 
            this.btnActivate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActivate.Font = new System.Drawing.Font("宋体", 12F);
            this.btnActivate.Location = new System.Drawing.Point(159, 518);
            this.btnActivate.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(100, 35);
            this.btnActivate.TabIndex = 4;
            this.btnActivate.Text = "激活";
            this.btnActivate.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnActivate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // btnCheckIn
            // 
            this.btnCheckIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCheckIn.Font = new System.Drawing.Font("宋体", 12F);
            this.btnCheckIn.Location = new System.Drawing.Point(36, 518);
            this.btnCheckIn.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCheckIn.Name = "btnCheckIn";
            this.btnCheckIn.Size = new System.Drawing.Size(100, 35);
            this.btnCheckIn.TabIndex = 4;
            this.btnCheckIn.Text = "签到";
            this.btnCheckIn.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCheckIn.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnCheckIn.Click += new System.EventHandler(this.btnCheckIn_Click);
            // 
            // cbEnable
            // 
            this.cbEnable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbEnable.Font = new System.Drawing.Font("宋体", 12F);
            this.cbEnable.Location = new System.Drawing.Point(36, 401);
            this.cbEnable.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbEnable.Name = "cbEnable";
            this.cbEnable.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbEnable.Size = new System.Drawing.Size(130, 29);
            this.cbEnable.TabIndex = 15;
            this.cbEnable.Text = "启用电子支付";
            this.cbEnable.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbIsRound
            // 
            this.cbIsRound.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbIsRound.Font = new System.Drawing.Font("宋体", 12F);
            this.cbIsRound.Location = new System.Drawing.Point(172, 401);
            this.cbIsRound.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbIsRound.Name = "cbIsRound";
            this.cbIsRound.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbIsRound.Size = new System.Drawing.Size(226, 29);
            this.cbIsRound.TabIndex = 15;
            this.cbIsRound.Text = "是否舍去尾数，保留";
            this.cbIsRound.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtDigits
            // 
            this.txtDigits.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDigits.DoubleValue = 2D;
            this.txtDigits.Font = new System.Drawing.Font("宋体", 12F);
            this.txtDigits.IntValue = 2;
            this.txtDigits.Location = new System.Drawing.Point(334, 401);
            this.txtDigits.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDigits.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtDigits.Name = "txtDigits";
            this.txtDigits.ShowText = false;
            this.txtDigits.Size = new System.Drawing.Size(54, 29);
            this.txtDigits.TabIndex = 5;
            this.txtDigits.Text = "2";
            this.txtDigits.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDigits.Watermark = "";
            this.txtDigits.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.txtDigits.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            // 
            // cbShowPaymentAmount
            // 
            this.cbShowPaymentAmount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbShowPaymentAmount.Font = new System.Drawing.Font("宋体", 12F);
            this.cbShowPaymentAmount.Location = new System.Drawing.Point(172, 439);
            this.cbShowPaymentAmount.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbShowPaymentAmount.Name = "cbShowPaymentAmount";
            this.cbShowPaymentAmount.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbShowPaymentAmount.Size = new System.Drawing.Size(104, 29);
            this.cbShowPaymentAmount.TabIndex = 16;
            this.cbShowPaymentAmount.Text = "显示金额";
            this.cbShowPaymentAmount.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbShowQRCode
            // 
            this.cbShowQRCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbShowQRCode.Font = new System.Drawing.Font("宋体", 12F);
            this.cbShowQRCode.Location = new System.Drawing.Point(36, 439);
            this.cbShowQRCode.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbShowQRCode.Name = "cbShowQRCode";
            this.cbShowQRCode.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbShowQRCode.Size = new System.Drawing.Size(116, 29);
            this.cbShowQRCode.TabIndex = 15;
            this.cbShowQRCode.Text = "在线显示码";
            this.cbShowQRCode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel6
            // 
            this.uiLabel6.Font = new System.Drawing.Font("宋体", 12F);
            this.uiLabel6.Location = new System.Drawing.Point(7, 316);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(145, 23);
            this.uiLabel6.TabIndex = 0;
            this.uiLabel6.Text = "回调地址：";
            this.uiLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel6.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtReturnUrl
            // 
            this.txtReturnUrl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtReturnUrl.Font = new System.Drawing.Font("宋体", 12F);
            this.txtReturnUrl.Location = new System.Drawing.Point(159, 312);
            this.txtReturnUrl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtReturnUrl.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtReturnUrl.Name = "txtReturnUrl";
            this.txtReturnUrl.ShowText = false;
            this.txtReturnUrl.Size = new System.Drawing.Size(350, 30);
            this.txtReturnUrl.TabIndex = 3;
            this.txtReturnUrl.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtReturnUrl.Watermark = "";
            this.txtReturnUrl.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbPlatformPaymentMode
            // 
            this.cbPlatformPaymentMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbPlatformPaymentMode.Font = new System.Drawing.Font("宋体", 12F);
            this.cbPlatformPaymentMode.Location = new System.Drawing.Point(36, 474);
            this.cbPlatformPaymentMode.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbPlatformPaymentMode.Name = "cbPlatformPaymentMode";
            this.cbPlatformPaymentMode.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbPlatformPaymentMode.Size = new System.Drawing.Size(137, 29);
            this.cbPlatformPaymentMode.TabIndex = 15;
            this.cbPlatformPaymentMode.Text = "平台支付模式";
            this.cbPlatformPaymentMode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbSecondPayPrint
            // 
            this.cbSecondPayPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbSecondPayPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.cbSecondPayPrint.Location = new System.Drawing.Point(172, 474);
            this.cbSecondPayPrint.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbSecondPayPrint.Name = "cbSecondPayPrint";
            this.cbSecondPayPrint.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbSecondPayPrint.Size = new System.Drawing.Size(339, 29);
            this.cbSecondPayPrint.TabIndex = 16;
            this.cbSecondPayPrint.Text = "支付成功后自动打印临时标签";
            this.cbSecondPayPrint.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbPayNetWeight
            // 
            this.cbPayNetWeight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbPayNetWeight.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbPayNetWeight.Location = new System.Drawing.Point(300, 439);
            this.cbPayNetWeight.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbPayNetWeight.Name = "cbPayNetWeight";
            this.cbPayNetWeight.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbPayNetWeight.Size = new System.Drawing.Size(123, 29);
            this.cbPayNetWeight.TabIndex = 17;
            this.cbPayNetWeight.Text = "金额仅按净重";
            this.cbPayNetWeight.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // PayForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1050, 860);
            this.Controls.Add(this.cbPayNetWeight);
            this.Controls.Add(this.cbSecondPayPrint);
            this.Controls.Add(this.cbShowPaymentAmount);
            this.Controls.Add(this.cbPlatformPaymentMode);
            this.Controls.Add(this.cbShowQRCode);
            this.Controls.Add(this.cbEnable);
            this.Controls.Add(this.txtClientName);
            this.Controls.Add(this.txtClientSN);
            this.Controls.Add(this.txtDeviceId);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblClientName);
            this.Controls.Add(this.lblClientSN);
            this.Controls.Add(this.lblDeviceId);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtDigits);
            this.Controls.Add(this.txtMinAmount);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.btnCheckIn);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtReturnUrl);
            this.Controls.Add(this.txtApiSN);
            this.Controls.Add(this.txtApiSecret);
            this.Controls.Add(this.uiLabel5);
            this.Controls.Add(this.uiLabel4);
            this.Controls.Add(this.uiLabel6);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.uiLabel2);
            this.Controls.Add(this.cbIsRound);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PayForm";
            this.Text = "PayForm";
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UITextBox txtApiSecret;
        private Sunny.UI.UITextBox txtApiSN;
        private Sunny.UI.UIButton btnSave;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UITextBox txtPrice;
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UITextBox txtMinAmount;
        private Sunny.UI.UILabel uiLabel5;
        private Sunny.UI.UITextBox txtClientName;
        private Sunny.UI.UITextBox txtClientSN;
        private Sunny.UI.UITextBox txtDeviceId;
        private Sunny.UI.UITextBox txtCode;
        private Sunny.UI.UILabel lblClientName;
        private Sunny.UI.UILabel lblClientSN;
        private Sunny.UI.UILabel lblDeviceId;
        private Sunny.UI.UILabel lblCode;
        private Sunny.UI.UIButton btnActivate;
        private Sunny.UI.UIButton btnCheckIn;
        private Sunny.UI.UICheckBox cbEnable;
        private Sunny.UI.UICheckBox cbIsRound;
        private Sunny.UI.UITextBox txtDigits;
        private Sunny.UI.UICheckBox cbShowPaymentAmount;
        private Sunny.UI.UICheckBox cbShowQRCode;
        private Sunny.UI.UILabel uiLabel6;
        private Sunny.UI.UITextBox txtReturnUrl;
        private Sunny.UI.UICheckBox cbPlatformPaymentMode;
        private Sunny.UI.UICheckBox cbSecondPayPrint;
        private Sunny.UI.UICheckBox cbPayNetWeight;
    }
}
