/*
 * Shows one weighing record, looked up by serial number, in read-only fields. It suggests a
 * payment total and lets the user edit only the amount. On confirm it checks the amount against
 * the configured minimum, then passes a WeightPaymentModel to any handlers added through
 * AddMessageHandler. Handlers have to be added before the user clicks confirm.
 */
using System;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

public sealed class ReweighDialog : Form
{
    private string _SerialNumber { get; set; }

    /// <summary>
    /// 最小支付总金额
    /// </summary>
    private decimal _MinPaymentAmount { get; set; }

    private System.ComponentModel.IContainer components = null;
    private Label lblWeightNo;
    private TextBox txtWeightNo;
    private Label lblCarNo;
    private TextBox txtCarNo;
    private Label lblGrossWeight;
    private TextBox txtResultGrossWeight;
    private Label lblTotalMoney;
    private TextBox txtTotalMoney;
    private Label lblAmount;
    private TextBox txtAmount;
    private Button btnConfirm;
    private Button btnCancel;
    private Label lblBlanketWeight;
    private TextBox txtResultBlanketWeight;
    private Label lblNetWeight;
    private TextBox txtResultWeight;

    public ReweighDialog(string SerialNumber)
    {
        InitializeComponent();

        _SerialNumber = SerialNumber;

        // Runs after InitializeComponent because it writes into the text boxes that method
        // creates.
        SetValue();
    }


    /// <summary>
    /// 提交结果回调
    /// </summary>
    private event EventHandler<MessageArgs> ConfirmEvent;

    public void AddMessageHandler(EventHandler<MessageArgs> ResultOk)
    {
        ConfirmEvent += ResultOk; 
    }

    public void RemoveMessageHandler(EventHandler<MessageArgs> ResultOk)
    {
        ConfirmEvent -= ResultOk;
    }

    private void SetValue()
    {
        var weight = weight_informationBLL.Instance.GetModelByNo(_SerialNumber);
        // If there is no record, every field stays empty and _MinPaymentAmount stays 0, so any
        // amount is accepted on confirm.
        if (weight != null)
        {
            txtWeightNo.Text = weight.serial_number;
            txtCarNo.Text = weight.car_number;
            txtResultGrossWeight.Text = weight.gross_weight.ToString();
            txtResultBlanketWeight.Text = weight.tare_weight.ToString();
            txtResultWeight.Text = weight.net_weight.ToString();

            var netWeight = Utils.StrToDecimal(weight.net_weight.ToString(), 0);
            var price = Utils.StrToDecimal(weight.price.ToString(), 0);
            // A stored price of 0 is replaced by the configured default, but only when that
            // default is positive.
            if (price == 0)
            {
                // 取默认价格
                var defaultPrice = OptionsHelper.Options.PaymentPrice;
                if (defaultPrice > 0)
                {
                    price = defaultPrice;
                }
            }

            #region 假装计算支付金额

            // 最小支付金额
            _MinPaymentAmount = OptionsHelper.Options.MinPaymentAmount;

            var total = Utils.StrToDecimal(weight.money.ToString(), 0);
            // A non-zero stored money value is used as it is. Otherwise net weight times price is
            // used: with net 10 and price 3 the total is 30, and with a minimum of 50 it is raised
            // to 50.
            if (total == 0)
            {
                // 假装算一个
                total = (netWeight * price).ToInt32(null, null);
                if (total < _MinPaymentAmount)
                {
                    total = _MinPaymentAmount;
                }
            }

            #endregion 

            txtTotalMoney.Text = total.ToString();
            // The editable amount starts at the same value as the read-only total.
            txtAmount.Text = total.ToString();
        }
    }

    /// <summary>
    /// 取消
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// 提交
    /// </summary>
    private void btnConfirm_Click(object sender, EventArgs e)
    {
        try
        {
            // Empty or unparseable text becomes 0, which fails the minimum check whenever the
            // minimum is positive.
            var amount = Utils.StrToInt(txtAmount.Text.Trim(), 0);
            if (amount < _MinPaymentAmount)
            {
                // 不能低于最小金额
                MessageBox.Show("支付金额不能低于最小支付金额");
                return;
            }

            var payment = new WeightPaymentModel()
            {
                amount = amount,// 支付金额
                serial_number = _SerialNumber
            };

            if (ConfirmEvent != null)
            {
                ConfirmEvent(this,new MessageArgs( payment));
            }
            else
            {
                LogHelper.Error("未绑定确认事件");
                MessageBox.Show("未绑定确认事件");
            }
            
            MessageBox.Show("保存成功");
            Close();
        }
        catch (Exception ex)
        {
            LogHelper.Error("支付功能发生错误", ex);
            MessageBox.Show("支付功能发生错误");
        }
    }

    /// <summary>
    /// 只允许输入数字
    /// </summary>
    private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Every key is swallowed except digits and backspace, so no sign or decimal point can be
        // typed.
        e.Handled = true;
        if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b')
        {
            e.Handled = false;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout and wires KeyPress for the amount box and Click for both buttons. Control
    /// names and captions come from StringResources.gwx.
    /// </summary>
    private void InitializeComponent()
    {
        this.lblWeightNo = new Label();
        this.txtWeightNo = new TextBox();
        this.lblCarNo = new Label();
        this.txtCarNo = new TextBox();
        this.lblGrossWeight = new Label();
        this.txtResultGrossWeight = new TextBox();
        this.lblTotalMoney = new Label();
        this.txtTotalMoney = new TextBox();
        this.lblAmount = new Label();
        this.txtAmount = new TextBox();
        this.btnConfirm = new Button();
        this.btnCancel = new Button();
        this.lblBlanketWeight = new Label();
        this.txtResultBlanketWeight = new TextBox();
        this.lblNetWeight = new Label();
        this.txtResultWeight = new TextBox();
        this.SuspendLayout();
        // 
        // lblWeightNo
        // 
        this.lblWeightNo.Location = new System.Drawing.Point(32, 24);
        this.lblWeightNo.Name = StringResources.gwx(1031708921);
        this.lblWeightNo.Size = new System.Drawing.Size(100, 23);
        this.lblWeightNo.TabIndex = 0;
        this.lblWeightNo.Text = StringResources.gwx(1031583325);
        this.lblWeightNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txtWeightNo
        // 
        this.txtWeightNo.Enabled = false;
        this.txtWeightNo.Location = new System.Drawing.Point(138, 26);
        this.txtWeightNo.Name = StringResources.gwx(1031583308);
        this.txtWeightNo.Size = new System.Drawing.Size(173, 21);
        this.txtWeightNo.TabIndex = 1;
        // 
        // lblCarNo
        // 
        this.lblCarNo.Location = new System.Drawing.Point(32, 59);
        this.lblCarNo.Name = StringResources.gwx(1031708899);
        this.lblCarNo.Size = new System.Drawing.Size(100, 23);
        this.lblCarNo.TabIndex = 0;
        this.lblCarNo.Text = StringResources.gwx(1031583282);
        this.lblCarNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txtCarNo
        // 
        this.txtCarNo.Enabled = false;
        this.txtCarNo.Location = new System.Drawing.Point(138, 61);
        this.txtCarNo.Name = StringResources.gwx(1031583267);
        this.txtCarNo.Size = new System.Drawing.Size(173, 21);
        this.txtCarNo.TabIndex = 1;
        // 
        // lblGrossWeight
        // 
        this.lblGrossWeight.Location = new System.Drawing.Point(32, 94);
        this.lblGrossWeight.Name = StringResources.gwx(1031708771);
        this.lblGrossWeight.Size = new System.Drawing.Size(100, 23);
        this.lblGrossWeight.TabIndex = 0;
        this.lblGrossWeight.Text = StringResources.gwx(1031583252);
        this.lblGrossWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txtResultGrossWeight
        // 
        this.txtResultGrossWeight.Enabled = false;
        this.txtResultGrossWeight.Location = new System.Drawing.Point(138, 96);
        this.txtResultGrossWeight.Name = StringResources.gwx(1031583235);
        this.txtResultGrossWeight.Size = new System.Drawing.Size(173, 21);
        this.txtResultGrossWeight.TabIndex = 1;
        // 
        // lblTotalMoney
        // 
        this.lblTotalMoney.Location = new System.Drawing.Point(32, 199);
        this.lblTotalMoney.Name = StringResources.gwx(1031714498);
        this.lblTotalMoney.Size = new System.Drawing.Size(100, 23);
        this.lblTotalMoney.TabIndex = 0;
        this.lblTotalMoney.Text = StringResources.gwx(1031583478);
        this.lblTotalMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txtTotalMoney
        // 
        this.txtTotalMoney.Enabled = false;
        this.txtTotalMoney.Location = new System.Drawing.Point(138, 201);
        this.txtTotalMoney.Name = StringResources.gwx(1031583449);
        this.txtTotalMoney.Size = new System.Drawing.Size(173, 21);
        this.txtTotalMoney.TabIndex = 1;
        // 
        // lblAmount
        // 
        this.lblAmount.Location = new System.Drawing.Point(32, 234);
        this.lblAmount.Name = StringResources.gwx(1031714455);
        this.lblAmount.Size = new System.Drawing.Size(100, 23);
        this.lblAmount.TabIndex = 0;
        this.lblAmount.Text = StringResources.gwx(1031583433);
        this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txtAmount
        // 
        this.txtAmount.Location = new System.Drawing.Point(138, 236);
        this.txtAmount.Name = StringResources.gwx(1031583416);
        this.txtAmount.Size = new System.Drawing.Size(173, 21);
        this.txtAmount.TabIndex = 1;
        this.txtAmount.KeyPress += new KeyPressEventHandler(this.txtAmount_KeyPress);
        // 
        // btnConfirm
        // 
        this.btnConfirm.Location = new System.Drawing.Point(138, 274);
        this.btnConfirm.Name = StringResources.gwx(1031730471);
        this.btnConfirm.Size = new System.Drawing.Size(75, 23);
        this.btnConfirm.TabIndex = 2;
        this.btnConfirm.Text = StringResources.gwx(1031722614);
        this.btnConfirm.UseVisualStyleBackColor = true;
        this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(236, 274);
        this.btnCancel.Name = StringResources.gwx(1031694695);
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 2;
        this.btnCancel.Text = StringResources.gwx(1031747094);
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        // 
        // lblBlanketWeight
        // 
        this.lblBlanketWeight.Location = new System.Drawing.Point(32, 129);
        this.lblBlanketWeight.Name = StringResources.gwx(1031714165);
        this.lblBlanketWeight.Size = new System.Drawing.Size(100, 23);
        this.lblBlanketWeight.TabIndex = 0;
        this.lblBlanketWeight.Text = StringResources.gwx(1031583414);
        this.lblBlanketWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txtResultBlanketWeight
        // 
        this.txtResultBlanketWeight.Enabled = false;
        this.txtResultBlanketWeight.Location = new System.Drawing.Point(138, 131);
        this.txtResultBlanketWeight.Name = StringResources.gwx(1031583397);
        this.txtResultBlanketWeight.Size = new System.Drawing.Size(173, 21);
        this.txtResultBlanketWeight.TabIndex = 1;
        // 
        // lblNetWeight
        // 
        this.lblNetWeight.Location = new System.Drawing.Point(32, 164);
        this.lblNetWeight.Name = StringResources.gwx(1031714547);
        this.lblNetWeight.Size = new System.Drawing.Size(100, 23);
        this.lblNetWeight.TabIndex = 0;
        this.lblNetWeight.Text = StringResources.gwx(1031583369);
        this.lblNetWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txtResultWeight
        // 
        this.txtResultWeight.Enabled = false;
        this.txtResultWeight.Location = new System.Drawing.Point(138, 166);
        this.txtResultWeight.Name = StringResources.gwx(1031583364);
        this.txtResultWeight.Size = new System.Drawing.Size(173, 21);
        this.txtResultWeight.TabIndex = 1;
        // 
        // ReweighDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(361, 329);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnConfirm);
        this.Controls.Add(this.txtAmount);
        this.Controls.Add(this.txtTotalMoney);
        this.Controls.Add(this.txtResultWeight);
        this.Controls.Add(this.txtResultBlanketWeight);
        this.Controls.Add(this.txtResultGrossWeight);
        this.Controls.Add(this.txtCarNo);
        this.Controls.Add(this.txtWeightNo);
        this.Controls.Add(this.lblAmount);
        this.Controls.Add(this.lblTotalMoney);
        this.Controls.Add(this.lblNetWeight);
        this.Controls.Add(this.lblBlanketWeight);
        this.Controls.Add(this.lblGrossWeight);
        this.Controls.Add(this.lblCarNo);
        this.Controls.Add(this.lblWeightNo);
        this.Name = StringResources.gwx(1031583081);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringResources.gwx(1031796217);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
