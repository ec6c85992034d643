namespace Weighing
{
    partial class VipForm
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
            this.lblName = new Sunny.UI.UILabel();
            this.txtName = new Sunny.UI.UITextBox();
            this.lblTel = new Sunny.UI.UILabel();
            this.txtTel = new Sunny.UI.UITextBox();
            this.lblAddress = new Sunny.UI.UILabel();
            this.txtAddress = new Sunny.UI.UITextBox();
            this.lblRemark = new Sunny.UI.UILabel();
            this.txtRemark = new Sunny.UI.UITextBox();
            this.btnSave = new Sunny.UI.UIButton();
            this.lblDiscount = new Sunny.UI.UILabel();
            this.doubleDiscount = new Sunny.UI.UIDoubleUpDown();
            this.lblCarNumber = new Sunny.UI.UILabel();
            this.txtCarNumber = new Sunny.UI.UITextBox();
            this.btnAdd = new Sunny.UI.UIButton();
            this.listCarNumber = new Sunny.UI.UIListBox();
            this.btnDelete = new Sunny.UI.UIButton();
            this.btnClose = new Sunny.UI.UIButton();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font(global::StringTable.Get(-2076799284), 12F);
            this.lblName.Location = new System.Drawing.Point(18, 60);
            this.lblName.Name = global::StringTable.Get(-2076797283);
            this.lblName.Size = new System.Drawing.Size(100, 23);
            this.lblName.TabIndex = 0;
            this.lblName.Text = global::StringTable.Get(-2076818864);
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtName
            // 
            this.txtName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtName.Font = new System.Drawing.Font(global::StringTable.Get(-2076799284), 12F);
            this.txtName.Location = new System.Drawing.Point(125, 60);
            this.txtName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtName.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtName.Name = global::StringTable.Get(-2076818907);
            this.txtName.ShowText = false;
            this.txtName.Size = new System.Drawing.Size(328, 29);
            this.txtName.TabIndex = 1;
            this.txtName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtName.Watermark = string.Empty;
            this.txtName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblTel
            // 
            this.lblTel.Font = new System.Drawing.Font(global::StringTable.Get(-2076799284), 12F);
            this.lblTel.Location = new System.Drawing.Point(18, 112);
            this.lblTel.Name = global::StringTable.Get(-2076797405);
            this.lblTel.Size = new System.Drawing.Size(100, 23);
            this.lblTel.TabIndex = 0;
            this.lblTel.Text = global::StringTable.Get(-2076818901);
            this.lblTel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtTel
            // 
            this.txtTel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTel.Font = new System.Drawing.Font(global::StringTable.Get(-2076799284), 12F);
            this.txtTel.Location = new System.Drawing.Point(125, 106);
            this.txtTel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtTel.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtTel.Name = global::StringTable.Get(-2076818888);
            this.txtTel.ShowText = false;
            this.txtTel.Size = new System.Drawing.Size(328, 29);
            this.txtTel.TabIndex = 1;
            this.txtTel.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtTel.Watermark = string.Empty;
            this.txtTel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblAddress
            // 
            this.lblAddress.Font = new System.Drawing.Font(global::StringTable.Get(-2076799284), 12F);
            this.lblAddress.Location = new System.Drawing.Point(18, 159);
            this.lblAddress.Name = global::StringTable.Get(-2076818931);
            this.lblAddress.Size = new System.Drawing.Size(100, 23);
            this.lblAddress.TabIndex = 0;
            this.lblAddress.Text = global::StringTable.Get(-2076818914);
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddress.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtAddress
            // 
            this.txtAddress.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAddress.Font = new System.Drawing.Font(global::StringTable.Get(-2076799284), 12F);
            this.txtAddress.Location = new System.Drawing.Point(125, 153);
            this.txtAddress.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtAddress.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtAddress.Name = global::StringTable.Get(-2076818973);
            this.txtAddress.ShowText = false;
            this.txtAddress.Size = new System.Drawing.Size(328, 29);
            this.txtAddress.TabIndex = 1;
            this.txtAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtAddress.Watermark = string.Empty;
            this.txtAddress.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblRemark
            // 
            this.lblRemark.Font = new System.Drawing.Font(global::StringTable.Get(-2076799284), 12F);
            this.lblRemark.Location = new System.Drawing.Point(18, 300);
            this.lblRemark.Name = global::StringTable.Get(-2076801395);
            this.lblRemark.Size = new System.Drawing.Size(100, 23);
            this.lblRemark.TabIndex = 0;
            this.lblRemark.Text = global::StringTable.Get(-2076791081);
            this.lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRemark.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtRemark
            // 
            this.txtRemark.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtRemark.Font = new System.Drawing.Font(global::StringTable.Get(-2076799284), 12F);
            this.txtRemark.Location = new System.Drawing.Point(125, 294);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtRemark.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = global::StringTable.Get(-2076801440);
            this.txtRemark.ShowText = false;
            this.txtRemark.Size = new System.Drawing.Size(328, 65);
            this.txtRemark.TabIndex = 1;
            this.txtRemark.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtRemark.Watermark = string.Empty;
            this.txtRemark.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnSave
            // 
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Font = new System.Drawing.Font(global::StringTable.Get(-2076799284), 12F);
            this.btnSave.Location = new System.Drawing.Point(353, 388);
            this.btnSave.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSave.Name = global::StringTable.Get(-2076801242);
            this.btnSave.Size = new System.Drawing.Size(100, 35);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = global::StringTable.Get(-2076818948);
            this.btnSave.TipsFont = new System.Drawing.Font(global::StringTable.Get(-2076799284), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblDiscount
            // 
            this.lblDiscount.Font = new System.Drawing.Font(global::StringTable.Get(-2076799284), 12F);
            this.lblDiscount.Location = new System.Drawing.Point(18, 253);
            this.lblDiscount.Name = global::StringTable.Get(-2076819005);
            this.lblDiscount.Size = new System.Drawing.Size(100, 23);
            this.lblDiscount.TabIndex = 0;
            this.lblDiscount.Text = global::StringTable.Get(-2076818979);
            this.lblDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDiscount.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // doubleDiscount
            // 
            this.doubleDiscount.Font = new System.Drawing.Font(global::StringTable.Get(-2076799284), 12F);
            this.doubleDiscount.Location = new System.Drawing.Point(125, 247);
            this.doubleDiscount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.doubleDiscount.Maximum = 100D;
            this.doubleDiscount.Minimum = 0D;
            this.doubleDiscount.MinimumSize = new System.Drawing.Size(100, 0);
            this.doubleDiscount.Name = global::StringTable.Get(-2076819038);
            this.doubleDiscount.ShowText = false;
            this.doubleDiscount.Size = new System.Drawing.Size(116, 29);
            this.doubleDiscount.TabIndex = 7;
            this.doubleDiscount.Text = null;
            this.doubleDiscount.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.doubleDiscount.Value = 100D;
            this.doubleDiscount.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblCarNumber
            // 
            this.lblCarNumber.Font = new System.Drawing.Font(global::StringTable.Get(-2076799284), 12F);
            this.lblCarNumber.Location = new System.Drawing.Point(18, 206);
            this.lblCarNumber.Name = global::StringTable.Get(-2076772067);
            this.lblCarNumber.Size = new System.Drawing.Size(100, 23);
            this.lblCarNumber.TabIndex = 0;
            this.lblCarNumber.Text = global::StringTable.Get(-2076791780);
            this.lblCarNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCarNumber.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtCarNumber
            // 
            this.txtCarNumber.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCarNumber.Font = new System.Drawing.Font(global::StringTable.Get(-2076799284), 12F);
            this.txtCarNumber.Location = new System.Drawing.Point(125, 200);
            this.txtCarNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtCarNumber.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtCarNumber.Name = global::StringTable.Get(-2076827852);
            this.txtCarNumber.ShowText = false;
            this.txtCarNumber.Size = new System.Drawing.Size(203, 29);
            this.txtCarNumber.TabIndex = 1;
            this.txtCarNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCarNumber.Watermark = string.Empty;
            this.txtCarNumber.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnAdd
            // 
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.Font = new System.Drawing.Font(global::StringTable.Get(-2076799284), 12F);
            this.btnAdd.Location = new System.Drawing.Point(353, 200);
            this.btnAdd.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnAdd.Name = global::StringTable.Get(-2076802970);
            this.btnAdd.Size = new System.Drawing.Size(100, 35);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = global::StringTable.Get(-2076819009);
            this.btnAdd.TipsFont = new System.Drawing.Font(global::StringTable.Get(-2076799284), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // listCarNumber
            // 
            this.listCarNumber.FillColor = System.Drawing.Color.White;
            this.listCarNumber.Font = new System.Drawing.Font(global::StringTable.Get(-2076799284), 12F);
            this.listCarNumber.Location = new System.Drawing.Point(476, 60);
            this.listCarNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listCarNumber.MinimumSize = new System.Drawing.Size(1, 1);
            this.listCarNumber.Name = global::StringTable.Get(-2076819058);
            this.listCarNumber.Padding = new System.Windows.Forms.Padding(2);
            this.listCarNumber.ShowText = false;
            this.listCarNumber.Size = new System.Drawing.Size(102, 300);
            this.listCarNumber.TabIndex = 9;
            this.listCarNumber.Text = null;
            this.listCarNumber.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnDelete
            // 
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.Font = new System.Drawing.Font(global::StringTable.Get(-2076799284), 12F);
            this.btnDelete.Location = new System.Drawing.Point(353, 247);
            this.btnDelete.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnDelete.Name = global::StringTable.Get(-2076802941);
            this.btnDelete.Size = new System.Drawing.Size(100, 35);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Text = global::StringTable.Get(-2076819046);
            this.btnDelete.TipsFont = new System.Drawing.Font(global::StringTable.Get(-2076799284), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Font = new System.Drawing.Font(global::StringTable.Get(-2076799284), 12F);
            this.btnClose.Location = new System.Drawing.Point(478, 388);
            this.btnClose.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnClose.Name = global::StringTable.Get(-2076801221);
            this.btnClose.Size = new System.Drawing.Size(100, 35);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = global::StringTable.Get(-2076830373);
            this.btnClose.TipsFont = new System.Drawing.Font(global::StringTable.Get(-2076799284), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // VipForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(610, 441);
            this.Controls.Add(this.listCarNumber);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.doubleDiscount);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.txtCarNumber);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.txtTel);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblDiscount);
            this.Controls.Add(this.lblCarNumber);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblTel);
            this.Controls.Add(this.lblName);
            this.Name = global::StringTable.Get(-2076819095);
            this.Text = global::StringTable.Get(-2076819073);
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 610, 441);
            this.ResumeLayout(false);
        }

        private Sunny.UI.UILabel lblName;
        private Sunny.UI.UITextBox txtName;
        private Sunny.UI.UILabel lblTel;
        private Sunny.UI.UITextBox txtTel;
        private Sunny.UI.UILabel lblAddress;
        private Sunny.UI.UITextBox txtAddress;
        private Sunny.UI.UILabel lblRemark;
        private Sunny.UI.UITextBox txtRemark;
        private Sunny.UI.UIButton btnSave;
        private Sunny.UI.UILabel lblDiscount;
        private Sunny.UI.UIDoubleUpDown doubleDiscount;
        private Sunny.UI.UILabel lblCarNumber;
        private Sunny.UI.UITextBox txtCarNumber;
        private Sunny.UI.UIButton btnAdd;
        private Sunny.UI.UIListBox listCarNumber;
        private Sunny.UI.UIButton btnDelete;
        private Sunny.UI.UIButton btnClose;
    }
}
