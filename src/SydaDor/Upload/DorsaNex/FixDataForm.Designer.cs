namespace SydaDor.Upload.DorsaNex
{
    partial class FixDataForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbCustName = new Sunny.UI.UIComboBox();
            this.btnFixBalance = new Sunny.UI.UIButton();
            this.btnCheck = new Sunny.UI.UIButton();
            this.btnClose = new Sunny.UI.UIButton();
            this.txtMessage = new Sunny.UI.UITextBox();
            this.btnClear = new Sunny.UI.UIButton();
            this.btnFixRecord = new Sunny.UI.UIButton();
            this.btnReUpload = new Sunny.UI.UIButton();
            this.SuspendLayout();
            // 
            // cbCustName
            // 
            this.cbCustName.DataSource = null;
            this.cbCustName.FillColor = System.Drawing.Color.White;
            this.cbCustName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbCustName.Location = new System.Drawing.Point(16, 48);
            this.cbCustName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbCustName.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbCustName.Name = "cbCustName";
            this.cbCustName.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.cbCustName.Size = new System.Drawing.Size(200, 35);
            this.cbCustName.TabIndex = 0;
            this.cbCustName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbCustName.Watermark = "";
            this.cbCustName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnFixBalance
            // 
            this.btnFixBalance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFixBalance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFixBalance.Location = new System.Drawing.Point(435, 48);
            this.btnFixBalance.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnFixBalance.Name = "btnFixBalance";
            this.btnFixBalance.Size = new System.Drawing.Size(100, 35);
            this.btnFixBalance.TabIndex = 1;
            this.btnFixBalance.Text = "修复余额";
            this.btnFixBalance.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFixBalance.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnFixBalance.Click += new System.EventHandler(this.btnFixBalance_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCheck.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCheck.Location = new System.Drawing.Point(223, 48);
            this.btnCheck.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(100, 35);
            this.btnCheck.TabIndex = 1;
            this.btnCheck.Text = "检测";
            this.btnCheck.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCheck.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnClose
            // 
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new System.Drawing.Point(647, 48);
            this.btnClose.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 35);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtMessage
            // 
            this.txtMessage.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMessage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMessage.Location = new System.Drawing.Point(16, 92);
            this.txtMessage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtMessage.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ShowScrollBar = true;
            this.txtMessage.ShowText = false;
            this.txtMessage.Size = new System.Drawing.Size(837, 499);
            this.txtMessage.TabIndex = 2;
            this.txtMessage.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtMessage.Watermark = "";
            this.txtMessage.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnClear
            // 
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.Location = new System.Drawing.Point(753, 48);
            this.btnClear.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(100, 35);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "清除";
            this.btnClear.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnFixRecord
            // 
            this.btnFixRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFixRecord.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFixRecord.Location = new System.Drawing.Point(329, 48);
            this.btnFixRecord.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnFixRecord.Name = "btnFixRecord";
            this.btnFixRecord.Size = new System.Drawing.Size(100, 35);
            this.btnFixRecord.TabIndex = 1;
            this.btnFixRecord.Text = "修复流水";
            this.btnFixRecord.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFixRecord.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnFixRecord.Click += new System.EventHandler(this.btnFixRecord_Click);
            // 
            // btnReUpload
            // 
            this.btnReUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReUpload.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReUpload.Location = new System.Drawing.Point(541, 48);
            this.btnReUpload.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnReUpload.Name = "btnReUpload";
            this.btnReUpload.Size = new System.Drawing.Size(100, 35);
            this.btnReUpload.TabIndex = 3;
            this.btnReUpload.Text = "重新上传";
            this.btnReUpload.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReUpload.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnReUpload.Click += new System.EventHandler(this.btnReUpload_Click);
            // 
            // FixDataForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(871, 609);
            this.Controls.Add(this.btnReUpload);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnFixRecord);
            this.Controls.Add(this.btnFixBalance);
            this.Controls.Add(this.cbCustName);
            this.Name = "FixDataForm";
            this.Text = "数据修复";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.ResumeLayout(false);

        }

        private Sunny.UI.UIComboBox cbCustName;
        private Sunny.UI.UIButton btnFixBalance;
        private Sunny.UI.UIButton btnCheck;
        private Sunny.UI.UIButton btnClose;
        private Sunny.UI.UITextBox txtMessage;
        private Sunny.UI.UIButton btnClear;
        private Sunny.UI.UIButton btnFixRecord;
        private Sunny.UI.UIButton btnReUpload;
    }
}
