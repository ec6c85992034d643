using System.ComponentModel;
using Sunny.UI;

namespace Weighing
{
    partial class PortForm
    {
        private System.ComponentModel.IContainer components = null;
        private Sunny.UI.UIGroupBox groupBase;
        private Sunny.UI.UILabel lblComName;
        private Sunny.UI.UIComboBox cbComName;
        private Sunny.UI.UILabel lblModel;
        private Sunny.UI.UIComboBox cbModel;
        private Sunny.UI.UIGroupBox groupDesc;
        private Sunny.UI.UILabel lblDataBits;
        private Sunny.UI.UIComboBox cbComDatabits;
        private Sunny.UI.UILabel lblBaudrate;
        private Sunny.UI.UIComboBox cbComBaudrate;
        private Sunny.UI.UILabel lblVerify;
        private Sunny.UI.UIComboBox cbComParity;
        private Sunny.UI.UILabel lblStop;
        private Sunny.UI.UIComboBox cbComStopbits;
        private Sunny.UI.UILabel lblFrame;
        private Sunny.UI.UILabel lblStart;
        private Sunny.UI.UILabel lblDecimal;
        private Sunny.UI.UILabel lblEnd;
        private Sunny.UI.UILabel lblOrder;
        private Sunny.UI.UITextBox txtLeftCount;
        private Sunny.UI.UITextBox txtEnd;
        private Sunny.UI.UITextBox txtLeftStart;
        private Sunny.UI.UITextBox txtDecimal;
        private Sunny.UI.UITextBox txtStart;
        private Sunny.UI.UITextBox txtFrame;
        private Sunny.UI.UILabel lblLeftStart;
        private Sunny.UI.UILabel lblSubs;
        private Sunny.UI.UILabel lblLeftBit;
        private Sunny.UI.UILabel lblLeftCount;
        private Sunny.UI.UIComboBox cbOrder;
        private Sunny.UI.UICheckBox cbEnable;
        private Sunny.UI.UIButton btnSave;
        private Sunny.UI.UITextBox txtViewer;
        private Sunny.UI.UICheckBox cbHexEnable;
        private Sunny.UI.UILedDisplay ledWeight;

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
            this.groupBase = new Sunny.UI.UIGroupBox();
            this.cbHexEnable = new Sunny.UI.UICheckBox();
            this.cbEnable = new Sunny.UI.UICheckBox();
            this.lblModel = new Sunny.UI.UILabel();
            this.lblComName = new Sunny.UI.UILabel();
            this.cbModel = new Sunny.UI.UIComboBox();
            this.cbComName = new Sunny.UI.UIComboBox();
            this.groupDesc = new Sunny.UI.UIGroupBox();
            this.lblSubs = new Sunny.UI.UILabel();
            this.lblLeftBit = new Sunny.UI.UILabel();
            this.lblLeftCount = new Sunny.UI.UILabel();
            this.txtLeftCount = new Sunny.UI.UITextBox();
            this.txtEnd = new Sunny.UI.UITextBox();
            this.txtLeftStart = new Sunny.UI.UITextBox();
            this.txtDecimal = new Sunny.UI.UITextBox();
            this.txtStart = new Sunny.UI.UITextBox();
            this.txtFrame = new Sunny.UI.UITextBox();
            this.lblVerify = new Sunny.UI.UILabel();
            this.cbOrder = new Sunny.UI.UIComboBox();
            this.cbComParity = new Sunny.UI.UIComboBox();
            this.lblBaudrate = new Sunny.UI.UILabel();
            this.lblLeftStart = new Sunny.UI.UILabel();
            this.lblDecimal = new Sunny.UI.UILabel();
            this.lblOrder = new Sunny.UI.UILabel();
            this.lblEnd = new Sunny.UI.UILabel();
            this.lblStart = new Sunny.UI.UILabel();
            this.lblFrame = new Sunny.UI.UILabel();
            this.lblStop = new Sunny.UI.UILabel();
            this.cbComBaudrate = new Sunny.UI.UIComboBox();
            this.cbComStopbits = new Sunny.UI.UIComboBox();
            this.lblDataBits = new Sunny.UI.UILabel();
            this.cbComDatabits = new Sunny.UI.UIComboBox();
            this.btnSave = new Sunny.UI.UIButton();
            this.txtViewer = new Sunny.UI.UITextBox();
            this.ledWeight = new UILedDisplay();
            this.groupBase.SuspendLayout();
            this.groupDesc.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBase
            // 
            this.groupBase.Controls.Add(this.ledWeight);
            this.groupBase.Controls.Add(this.cbHexEnable);
            this.groupBase.Controls.Add(this.cbEnable);
            this.groupBase.Controls.Add(this.lblModel);
            this.groupBase.Controls.Add(this.lblComName);
            this.groupBase.Controls.Add(this.cbModel);
            this.groupBase.Controls.Add(this.cbComName);
            this.groupBase.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.groupBase.Location = new System.Drawing.Point(13, 19);
            this.groupBase.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBase.MinimumSize = new System.Drawing.Size(1, 1);
            this.groupBase.Name = "groupBase";
            this.groupBase.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.groupBase.Size = new System.Drawing.Size(502, 173);
            this.groupBase.TabIndex = 0;
            this.groupBase.Text = "基础信息设置";
            this.groupBase.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbHexEnable
            // 
            this.cbHexEnable.Checked = true;
            this.cbHexEnable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbHexEnable.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbHexEnable.Location = new System.Drawing.Point(380, 33);
            this.cbHexEnable.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbHexEnable.Name = "cbHexEnable";
            this.cbHexEnable.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbHexEnable.Size = new System.Drawing.Size(96, 29);
            this.cbHexEnable.TabIndex = 6;
            this.cbHexEnable.Text = "是否HEX";
            // 
            // cbEnable
            // 
            this.cbEnable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbEnable.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbEnable.Location = new System.Drawing.Point(284, 33);
            this.cbEnable.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbEnable.Name = "cbEnable";
            this.cbEnable.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbEnable.Size = new System.Drawing.Size(72, 29);
            this.cbEnable.TabIndex = 3;
            this.cbEnable.Text = "启用";
            // 
            // lblModel
            // 
            this.lblModel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblModel.Location = new System.Drawing.Point(38, 79);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(63, 23);
            this.lblModel.TabIndex = 1;
            this.lblModel.Text = "映射设备";
            this.lblModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblComName
            // 
            this.lblComName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblComName.Location = new System.Drawing.Point(38, 35);
            this.lblComName.Name = "lblComName";
            this.lblComName.Size = new System.Drawing.Size(63, 23);
            this.lblComName.TabIndex = 1;
            this.lblComName.Text = "端口名称";
            this.lblComName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbModel
            // 
            this.cbModel.DataSource = null;
            this.cbModel.FillColor = System.Drawing.Color.White;
            this.cbModel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbModel.Location = new System.Drawing.Point(108, 79);
            this.cbModel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbModel.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbModel.Name = "cbModel";
            this.cbModel.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbModel.Size = new System.Drawing.Size(370, 29);
            this.cbModel.TabIndex = 0;
            this.cbModel.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbModel.Watermark = "";
            this.cbModel.SelectedIndexChanged += new System.EventHandler(this.cbModel_SelectedIndexChanged);
            // 
            // cbComName
            // 
            this.cbComName.DataSource = null;
            this.cbComName.FillColor = System.Drawing.Color.White;
            this.cbComName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbComName.Location = new System.Drawing.Point(108, 35);
            this.cbComName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbComName.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbComName.Name = "cbComName";
            this.cbComName.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbComName.Size = new System.Drawing.Size(150, 29);
            this.cbComName.TabIndex = 0;
            this.cbComName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbComName.Watermark = "";
            // 
            // groupDesc
            // 
            this.groupDesc.Controls.Add(this.lblSubs);
            this.groupDesc.Controls.Add(this.lblLeftBit);
            this.groupDesc.Controls.Add(this.lblLeftCount);
            this.groupDesc.Controls.Add(this.txtLeftCount);
            this.groupDesc.Controls.Add(this.txtEnd);
            this.groupDesc.Controls.Add(this.txtLeftStart);
            this.groupDesc.Controls.Add(this.txtDecimal);
            this.groupDesc.Controls.Add(this.txtStart);
            this.groupDesc.Controls.Add(this.txtFrame);
            this.groupDesc.Controls.Add(this.lblVerify);
            this.groupDesc.Controls.Add(this.cbOrder);
            this.groupDesc.Controls.Add(this.cbComParity);
            this.groupDesc.Controls.Add(this.lblBaudrate);
            this.groupDesc.Controls.Add(this.lblLeftStart);
            this.groupDesc.Controls.Add(this.lblDecimal);
            this.groupDesc.Controls.Add(this.lblOrder);
            this.groupDesc.Controls.Add(this.lblEnd);
            this.groupDesc.Controls.Add(this.lblStart);
            this.groupDesc.Controls.Add(this.lblFrame);
            this.groupDesc.Controls.Add(this.lblStop);
            this.groupDesc.Controls.Add(this.cbComBaudrate);
            this.groupDesc.Controls.Add(this.cbComStopbits);
            this.groupDesc.Controls.Add(this.lblDataBits);
            this.groupDesc.Controls.Add(this.cbComDatabits);
            this.groupDesc.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.groupDesc.Location = new System.Drawing.Point(13, 201);
            this.groupDesc.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupDesc.MinimumSize = new System.Drawing.Size(1, 1);
            this.groupDesc.Name = "groupDesc";
            this.groupDesc.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.groupDesc.Size = new System.Drawing.Size(502, 339);
            this.groupDesc.TabIndex = 1;
            this.groupDesc.Text = "相关参数设置";
            this.groupDesc.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSubs
            // 
            this.lblSubs.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblSubs.Location = new System.Drawing.Point(290, 276);
            this.lblSubs.Name = "lblSubs";
            this.lblSubs.Size = new System.Drawing.Size(52, 23);
            this.lblSubs.TabIndex = 8;
            this.lblSubs.Text = "结束码";
            this.lblSubs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLeftBit
            // 
            this.lblLeftBit.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblLeftBit.Location = new System.Drawing.Point(245, 276);
            this.lblLeftBit.Name = "lblLeftBit";
            this.lblLeftBit.Size = new System.Drawing.Size(39, 23);
            this.lblLeftBit.TabIndex = 7;
            this.lblLeftBit.Text = "位数";
            this.lblLeftBit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLeftCount
            // 
            this.lblLeftCount.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblLeftCount.Location = new System.Drawing.Point(439, 276);
            this.lblLeftCount.Name = "lblLeftCount";
            this.lblLeftCount.Size = new System.Drawing.Size(39, 23);
            this.lblLeftCount.TabIndex = 6;
            this.lblLeftCount.Text = "位数";
            this.lblLeftCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLeftCount
            // 
            this.txtLeftCount.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtLeftCount.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtLeftCount.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtLeftCount.Location = new System.Drawing.Point(346, 273);
            this.txtLeftCount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtLeftCount.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtLeftCount.Name = "txtLeftCount";
            this.txtLeftCount.Padding = new System.Windows.Forms.Padding(5);
            this.txtLeftCount.ShowText = false;
            this.txtLeftCount.Size = new System.Drawing.Size(85, 29);
            this.txtLeftCount.TabIndex = 4;
            this.txtLeftCount.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtLeftCount.Watermark = "";
            this.txtLeftCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            // 
            // txtEnd
            // 
            this.txtEnd.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtEnd.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtEnd.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtEnd.Location = new System.Drawing.Point(346, 187);
            this.txtEnd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtEnd.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.Padding = new System.Windows.Forms.Padding(5);
            this.txtEnd.ShowText = false;
            this.txtEnd.Size = new System.Drawing.Size(132, 29);
            this.txtEnd.TabIndex = 4;
            this.txtEnd.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtEnd.Watermark = "";
            this.txtEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number16_KeyPress);
            // 
            // txtLeftStart
            // 
            this.txtLeftStart.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtLeftStart.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtLeftStart.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtLeftStart.Location = new System.Drawing.Point(106, 273);
            this.txtLeftStart.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtLeftStart.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtLeftStart.Name = "txtLeftStart";
            this.txtLeftStart.Padding = new System.Windows.Forms.Padding(5);
            this.txtLeftStart.ShowText = false;
            this.txtLeftStart.Size = new System.Drawing.Size(132, 29);
            this.txtLeftStart.TabIndex = 4;
            this.txtLeftStart.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtLeftStart.Watermark = "";
            this.txtLeftStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            // 
            // txtDecimal
            // 
            this.txtDecimal.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtDecimal.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDecimal.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtDecimal.Location = new System.Drawing.Point(106, 232);
            this.txtDecimal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDecimal.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtDecimal.Name = "txtDecimal";
            this.txtDecimal.Padding = new System.Windows.Forms.Padding(5);
            this.txtDecimal.ShowText = false;
            this.txtDecimal.Size = new System.Drawing.Size(132, 29);
            this.txtDecimal.TabIndex = 4;
            this.txtDecimal.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDecimal.Watermark = "";
            this.txtDecimal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            // 
            // txtStart
            // 
            this.txtStart.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtStart.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtStart.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtStart.Location = new System.Drawing.Point(106, 193);
            this.txtStart.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtStart.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtStart.Name = "txtStart";
            this.txtStart.Padding = new System.Windows.Forms.Padding(5);
            this.txtStart.ShowText = false;
            this.txtStart.Size = new System.Drawing.Size(132, 29);
            this.txtStart.TabIndex = 4;
            this.txtStart.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtStart.Watermark = "";
            this.txtStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number16_KeyPress);
            // 
            // txtFrame
            // 
            this.txtFrame.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtFrame.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtFrame.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtFrame.Location = new System.Drawing.Point(106, 146);
            this.txtFrame.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtFrame.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtFrame.Name = "txtFrame";
            this.txtFrame.Padding = new System.Windows.Forms.Padding(5);
            this.txtFrame.ShowText = false;
            this.txtFrame.Size = new System.Drawing.Size(132, 29);
            this.txtFrame.TabIndex = 4;
            this.txtFrame.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtFrame.Watermark = "";
            this.txtFrame.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number16_KeyPress);
            // 
            // lblVerify
            // 
            this.lblVerify.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblVerify.Location = new System.Drawing.Point(257, 80);
            this.lblVerify.Name = "lblVerify";
            this.lblVerify.Size = new System.Drawing.Size(84, 23);
            this.lblVerify.TabIndex = 3;
            this.lblVerify.Text = "校验位";
            this.lblVerify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOrder
            // 
            this.cbOrder.DataSource = null;
            this.cbOrder.FillColor = System.Drawing.Color.White;
            this.cbOrder.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbOrder.Items.AddRange(new object[] {
            "高字节在前",
            "低字节在前"});
            this.cbOrder.Location = new System.Drawing.Point(346, 227);
            this.cbOrder.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbOrder.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbOrder.Name = "cbOrder";
            this.cbOrder.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbOrder.Size = new System.Drawing.Size(130, 29);
            this.cbOrder.TabIndex = 2;
            this.cbOrder.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbOrder.Watermark = "";
            // 
            // cbComParity
            // 
            this.cbComParity.DataSource = null;
            this.cbComParity.FillColor = System.Drawing.Color.White;
            this.cbComParity.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbComParity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            this.cbComParity.Location = new System.Drawing.Point(348, 80);
            this.cbComParity.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbComParity.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbComParity.Name = "cbComParity";
            this.cbComParity.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbComParity.Size = new System.Drawing.Size(130, 29);
            this.cbComParity.TabIndex = 2;
            this.cbComParity.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbComParity.Watermark = "";
            // 
            // lblBaudrate
            // 
            this.lblBaudrate.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblBaudrate.Location = new System.Drawing.Point(258, 41);
            this.lblBaudrate.Name = "lblBaudrate";
            this.lblBaudrate.Size = new System.Drawing.Size(83, 23);
            this.lblBaudrate.TabIndex = 3;
            this.lblBaudrate.Text = "波特率";
            this.lblBaudrate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLeftStart
            // 
            this.lblLeftStart.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblLeftStart.Location = new System.Drawing.Point(11, 273);
            this.lblLeftStart.Name = "lblLeftStart";
            this.lblLeftStart.Size = new System.Drawing.Size(91, 23);
            this.lblLeftStart.TabIndex = 3;
            this.lblLeftStart.Text = "保留开始";
            this.lblLeftStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDecimal
            // 
            this.lblDecimal.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblDecimal.Location = new System.Drawing.Point(11, 234);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(91, 23);
            this.lblDecimal.TabIndex = 3;
            this.lblDecimal.Text = "保留位数";
            this.lblDecimal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOrder
            // 
            this.lblOrder.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblOrder.Location = new System.Drawing.Point(250, 231);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(91, 23);
            this.lblOrder.TabIndex = 3;
            this.lblOrder.Text = "字节顺序";
            this.lblOrder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEnd
            // 
            this.lblEnd.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblEnd.Location = new System.Drawing.Point(250, 191);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(91, 23);
            this.lblEnd.TabIndex = 3;
            this.lblEnd.Text = "结束字节";
            this.lblEnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStart
            // 
            this.lblStart.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblStart.Location = new System.Drawing.Point(11, 194);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(91, 23);
            this.lblStart.TabIndex = 3;
            this.lblStart.Text = "开始字节";
            this.lblStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFrame
            // 
            this.lblFrame.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblFrame.Location = new System.Drawing.Point(11, 150);
            this.lblFrame.Name = "lblFrame";
            this.lblFrame.Size = new System.Drawing.Size(91, 23);
            this.lblFrame.TabIndex = 3;
            this.lblFrame.Text = "帧头";
            this.lblFrame.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStop
            // 
            this.lblStop.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblStop.Location = new System.Drawing.Point(11, 80);
            this.lblStop.Name = "lblStop";
            this.lblStop.Size = new System.Drawing.Size(91, 23);
            this.lblStop.TabIndex = 3;
            this.lblStop.Text = "停止位";
            this.lblStop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbComBaudrate
            // 
            this.cbComBaudrate.DataSource = null;
            this.cbComBaudrate.FillColor = System.Drawing.Color.White;
            this.cbComBaudrate.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbComBaudrate.Items.AddRange(new object[] {
            "14400",
            "19200",
            "28800",
            "38400",
            "57600",
            "76800",
            "115200",
            "128000",
            "256000"});
            this.cbComBaudrate.Location = new System.Drawing.Point(348, 41);
            this.cbComBaudrate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbComBaudrate.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbComBaudrate.Name = "cbComBaudrate";
            this.cbComBaudrate.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbComBaudrate.Size = new System.Drawing.Size(130, 29);
            this.cbComBaudrate.TabIndex = 2;
            this.cbComBaudrate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbComBaudrate.Watermark = "";
            // 
            // cbComStopbits
            // 
            this.cbComStopbits.DataSource = null;
            this.cbComStopbits.FillColor = System.Drawing.Color.White;
            this.cbComStopbits.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbComStopbits.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.cbComStopbits.Location = new System.Drawing.Point(106, 80);
            this.cbComStopbits.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbComStopbits.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbComStopbits.Name = "cbComStopbits";
            this.cbComStopbits.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbComStopbits.Size = new System.Drawing.Size(132, 29);
            this.cbComStopbits.TabIndex = 2;
            this.cbComStopbits.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbComStopbits.Watermark = "";
            // 
            // lblDataBits
            // 
            this.lblDataBits.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblDataBits.Location = new System.Drawing.Point(11, 41);
            this.lblDataBits.Name = "lblDataBits";
            this.lblDataBits.Size = new System.Drawing.Size(91, 23);
            this.lblDataBits.TabIndex = 3;
            this.lblDataBits.Text = "数据位";
            this.lblDataBits.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbComDatabits
            // 
            this.cbComDatabits.DataSource = null;
            this.cbComDatabits.FillColor = System.Drawing.Color.White;
            this.cbComDatabits.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbComDatabits.Items.AddRange(new object[] {
            "7",
            "8"});
            this.cbComDatabits.Location = new System.Drawing.Point(106, 41);
            this.cbComDatabits.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbComDatabits.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbComDatabits.Name = "cbComDatabits";
            this.cbComDatabits.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbComDatabits.Size = new System.Drawing.Size(132, 29);
            this.cbComDatabits.TabIndex = 2;
            this.cbComDatabits.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbComDatabits.Watermark = "";
            // 
            // btnSave
            // 
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnSave.Location = new System.Drawing.Point(13, 559);
            this.btnSave.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 35);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "保存";
            this.btnSave.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtViewer
            // 
            this.txtViewer.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtViewer.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtViewer.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtViewer.Location = new System.Drawing.Point(532, 19);
            this.txtViewer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtViewer.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtViewer.Multiline = true;
            this.txtViewer.Name = "txtViewer";
            this.txtViewer.Padding = new System.Windows.Forms.Padding(5);
            this.txtViewer.ShowText = false;
            this.txtViewer.Size = new System.Drawing.Size(505, 521);
            this.txtViewer.TabIndex = 5;
            this.txtViewer.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtViewer.Watermark = "";
            // 
            // ledWeight
            // 
            this.ledWeight.BackColor = System.Drawing.Color.Black;
            this.ledWeight.ForeColor = System.Drawing.Color.Lime;
            this.ledWeight.Location = new System.Drawing.Point(106, 122);
            this.ledWeight.Name = "ledWeight";
            this.ledWeight.Size = new System.Drawing.Size(190, 34);
            this.ledWeight.TabIndex = 8;
            this.ledWeight.Text = "1";
            // 
            // PortForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1050, 860);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtViewer);
            this.Controls.Add(this.groupDesc);
            this.Controls.Add(this.groupBase);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PortForm";
            this.Text = "摩哲地磅称重";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PortForm_FormClosing);
            this.groupBase.ResumeLayout(false);
            this.groupDesc.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
