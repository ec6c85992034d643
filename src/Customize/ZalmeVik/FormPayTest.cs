/*
 * A test window that sends payment calls through the ICodePay instance taken from
 * WoSaiPay.Instance. Three actions each build a PaymentRequest from the text boxes: a payment by
 * payment code for a fixed 0.02, a query by payment id and client order number, and the creation
 * of a payment order whose returned string is drawn as a QR code. Each action first clears the log
 * box and then writes its result or error there. Status changes pushed by the payment object reach
 * the log through a handler that is subscribed when the window is first shown.
 */
using System;
using System.Windows.Forms;

using Alvimex.Pay;
using System.Drawing;
using Weighing;

namespace Customize.ZalmeVik
{
    /// <summary>
    /// 支付平台收款测试
    /// </summary>
    public class FormPayTest : Form
    {
        #region 公共方法

        /// <summary>
        /// 创建窗口实例
        /// </summary>
        public FormPayTest()
        {
            InitializeComponent();

        }

        #endregion

        #region 私有方法

        private SysOptions Options => SysOptions.Instance;




        /// <summary>
        /// 窗口显示事件
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">事件数据</param>
        private void button1_Click(object sender, EventArgs e)
        {

            // Runs on the form's Shown event, as wired at the end of InitializeComponent, not on a
            // button click; it puts input focus in the payment code box.
            this.BringToFront();
            txtPaymentCode.Focus();

            // Subscribing on the shared payment instance routes later status changes into this
            // window's log.
            _codePay.PaymentStatusChanged += _codePay_PaymentStatusChanged;

        }

        private void BtnPay_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                setInfo(string.Empty);

                // A new GUID in "N" format (32 hex digits, no hyphens) gives each attempt its own
                // client order number; the payment code is trimmed of surrounding whitespace.
                var request = new PaymentRequest
                {
                    Amount = 0.02M,
                    ClientOrder = Guid.NewGuid().ToString("N"),
                    PaymentCode = txtPaymentCode.Text.Trim(),
                    Subject = "测试服务"
                };

                // An exception from Pay or from serializing its result is shown in a message box,
                // not in the log.
                var ret = _codePay.Pay(request);
                setInfo(ret.SerializeObject());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 订单查询
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">事件数据</param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                setInfo(string.Empty);

                // Neither id is checked or trimmed, so empty boxes reach Query as empty strings.
                var request = new PaymentRequest
                {
                    PaymentId = txtPaymentId.Text,
                    ClientOrder = txtClientOrderSN.Text,
                };
                // Unlike the other two actions, query errors are written to the log instead of a
                // message box.
                var ret = _codePay.Query(request);
                setInfo(ret.SerializeObject());
            }
            catch (Exception ex)
            {
                setInfo(ex.Message);
            }

        }



        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                setInfo(string.Empty);

                var request = new PaymentRequest
                {
                    Amount = 0.02M,
                    ClientOrder = Guid.NewGuid().ToString("N"),
                    PaymentCode = txtPaymentCode.Text.Trim(),
                    Subject = "条码测试服务"
                };

                // Only a non-blank returned string is rendered, as a 600 by 600 bitmap that
                // replaces the picture box image; the string is logged either way.
                var ret = _codePay.CreatePaymentOrder(request);
                if (!string.IsNullOrWhiteSpace(ret))
                {
                    var bmap = Weighing.Comm.QRCodeHelper.Make(ret, 600, 600);
                    pictureBox1.Image = bmap;
                }

                setInfo(ret);


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Every result and error shown in the log box goes through this one call.
        /// </summary>
        private void setInfo(string text)
        {
            txtLog.SetText(text);
        }

        /// <summary>
        /// 支付事件处理
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">事件数据</param>
        private void _codePay_PaymentStatusChanged(object sender, PaymentResult e)
        {
            // Serialization errors here go to LogHelper rather than the screen.
            try
            {
                setInfo("支付事件：" + e.SerializeObject());
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

        }

        #endregion

        /// <summary>
        /// 获取设置信息
        /// </summary>
        private readonly ICodePay _codePay = WoSaiPay.Instance;

        #region 窗体设计

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnPayment;
        private Label lblPaymentCode;
        private TextBox txtPaymentCode;
        private Label lblPaymentId;
        private TextBox txtPaymentId;
        private Button btnQuery;
        private TextBox txtLog;
        private Button button2;
        private PictureBox pictureBox1;
        private Label lblClientOrderSN;
        private TextBox txtClientOrderSN;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Four 40-pixel rows hold payment code with the pay button, payment id, client order
        /// number with the query button, and the QR picture with its button; the read-only
        /// multiline log fills the rest of the window below them.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnPayment = new Button();
            this.lblPaymentCode = new Label();
            this.txtPaymentCode = new TextBox();
            this.lblPaymentId = new Label();
            this.txtPaymentId = new TextBox();
            this.btnQuery = new Button();
            this.button2 = new Button();
            this.pictureBox1 = new PictureBox();
            this.txtLog = new TextBox();
            this.lblClientOrderSN = new Label();
            this.txtClientOrderSN = new TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel1.Controls.Add(this.btnPayment, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPaymentCode, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtPaymentCode, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPaymentId, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtPaymentId, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.button2, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblClientOrderSN, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnQuery, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtClientOrderSN, 1, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new Size(522, 285);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnPayment
            // 
            this.btnPayment.Anchor = AnchorStyles.Left;
            this.btnPayment.Location = new Point(401, 3);
            this.btnPayment.Name = "btnPayment";
            this.btnPayment.Size = new Size(71, 34);
            this.btnPayment.TabIndex = 0;
            this.btnPayment.Text = "支付测试";
            this.btnPayment.UseVisualStyleBackColor = true;
            this.btnPayment.MouseClick += new MouseEventHandler(this.BtnPay_MouseClick);
            // 
            // lblPaymentCode
            // 
            this.lblPaymentCode.Anchor = AnchorStyles.Right;
            this.lblPaymentCode.AutoSize = true;
            this.lblPaymentCode.Location = new Point(63, 11);
            this.lblPaymentCode.Name = "lblPaymentCode";
            this.lblPaymentCode.Size = new Size(44, 17);
            this.lblPaymentCode.TabIndex = 1;
            this.lblPaymentCode.Text = "付款码";
            // 
            // txtPaymentCode
            // 
            this.txtPaymentCode.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtPaymentCode.Location = new Point(113, 8);
            this.txtPaymentCode.Name = "txtPaymentCode";
            this.txtPaymentCode.Size = new Size(282, 23);
            this.txtPaymentCode.TabIndex = 0;
            // 
            // lblPaymentId
            // 
            this.lblPaymentId.Anchor = AnchorStyles.Right;
            this.lblPaymentId.AutoSize = true;
            this.lblPaymentId.Location = new Point(27, 51);
            this.lblPaymentId.Name = "lblPaymentId";
            this.lblPaymentId.Size = new Size(80, 17);
            this.lblPaymentId.TabIndex = 2;
            this.lblPaymentId.Text = "支付单号";
            // 
            // txtPaymentId
            // 
            this.txtPaymentId.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtPaymentId.Location = new Point(113, 48);
            this.txtPaymentId.Name = "txtPaymentId";
            this.txtPaymentId.Size = new Size(282, 23);
            this.txtPaymentId.TabIndex = 3;
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = AnchorStyles.Left;
            this.btnQuery.Location = new Point(401, 83);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(71, 34);
            this.btnQuery.TabIndex = 4;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            // 
            // button2
            // 
            this.button2.Anchor = AnchorStyles.Left;
            this.button2.Location = new Point(401, 185);
            this.button2.Name = "button2";
            this.button2.Size = new Size(71, 34);
            this.button2.TabIndex = 5;
            this.button2.Text = "二维码";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Location = new Point(113, 123);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(282, 159);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // txtLog
            // 
            this.txtLog.Dock = DockStyle.Fill;
            this.txtLog.Location = new Point(0, 285);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = ScrollBars.Vertical;
            this.txtLog.Size = new Size(522, 104);
            this.txtLog.TabIndex = 5;
            // 
            // lblClientOrderSN
            // 
            this.lblClientOrderSN.Anchor = AnchorStyles.Right;
            this.lblClientOrderSN.AutoSize = true;
            this.lblClientOrderSN.Location = new Point(3, 91);
            this.lblClientOrderSN.Name = "lblClientOrderSN";
            this.lblClientOrderSN.Size = new Size(104, 17);
            this.lblClientOrderSN.TabIndex = 7;
            this.lblClientOrderSN.Text = "客户订单号";
            // 
            // txtClientOrderSN
            // 
            this.txtClientOrderSN.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtClientOrderSN.Location = new Point(113, 88);
            this.txtClientOrderSN.Name = "txtClientOrderSN";
            this.txtClientOrderSN.Size = new Size(282, 23);
            this.txtClientOrderSN.TabIndex = 8;
            // 
            // FormPayTest
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(522, 389);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FormPayTest";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "支付测试";
            this.Shown += new EventHandler(this.button1_Click);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
