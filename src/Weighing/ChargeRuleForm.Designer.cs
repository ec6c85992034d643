namespace Weighing
{
    partial class ChargeRuleForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.leftMenu = new Sunny.UI.UINavMenu();
            this.lblField3 = new Sunny.UI.UILabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblKey = new System.Windows.Forms.Label();
            this.btnAdd = new Sunny.UI.UIButton();
            this.btnDelete = new Sunny.UI.UIButton();
            this.btnSave = new Sunny.UI.UIButton();
            this.txtField4 = new Sunny.UI.UITextBox();
            this.txtField5 = new Sunny.UI.UITextBox();
            this.txtField3 = new Sunny.UI.UITextBox();
            this.txtField2 = new Sunny.UI.UITextBox();
            this.txtField1 = new Sunny.UI.UITextBox();
            this.lblField5 = new Sunny.UI.UILabel();
            this.lblField4 = new Sunny.UI.UILabel();
            this.lblField2 = new Sunny.UI.UILabel();
            this.lblField1 = new Sunny.UI.UILabel();
            this.cbField9 = new Sunny.UI.UICheckBox();
            this.cbField10 = new Sunny.UI.UICheckBox();
            this.SuspendLayout();
            // 
            // leftMenu
            // 
            this.leftMenu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.leftMenu.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.leftMenu.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.leftMenu.FullRowSelect = true;
            this.leftMenu.ItemHeight = 50;
            this.leftMenu.Location = new System.Drawing.Point(12, 3);
            this.leftMenu.MenuStyle = Sunny.UI.UIMenuStyle.Custom;
            this.leftMenu.Name = "leftMenu";
            this.leftMenu.ShowLines = false;
            this.leftMenu.Size = new System.Drawing.Size(220, 845);
            this.leftMenu.Style = Sunny.UI.UIStyle.Custom;
            this.leftMenu.StyleCustomMode = true;
            this.leftMenu.TabIndex = 3;
            this.leftMenu.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.leftMenu.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.leftMenu.MenuItemClick += new Sunny.UI.UINavMenu.OnMenuItemClick(this.leftMenu_MenuItemClick);
            // 
            // lblField3
            // 
            this.lblField3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblField3.Location = new System.Drawing.Point(496, 103);
            this.lblField3.Name = "lblField3";
            this.lblField3.Size = new System.Drawing.Size(30, 23);
            this.lblField3.TabIndex = 26;
            this.lblField3.Text = "至";
            this.lblField3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblField3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(497, 157);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(181, 21);
            this.label1.TabIndex = 24;
            this.label1.Text = string.Empty;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(659, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 21);
            this.label3.TabIndex = 23;
            this.label3.Text = "公里";
            this.label3.Visible = false;
            // 
            // lblKey
            // 
            this.lblKey.AutoSize = true;
            this.lblKey.Location = new System.Drawing.Point(727, 59);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(42, 21);
            this.lblKey.TabIndex = 22;
            this.lblKey.Text = "Key";
            this.lblKey.Visible = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnAdd.Location = new System.Drawing.Point(367, 282);
            this.btnAdd.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 35);
            this.btnAdd.TabIndex = 21;
            this.btnAdd.Text = "添加";
            this.btnAdd.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnDelete.Location = new System.Drawing.Point(608, 282);
            this.btnDelete.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 35);
            this.btnDelete.TabIndex = 20;
            this.btnDelete.Text = "删除";
            this.btnDelete.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnSave.Location = new System.Drawing.Point(487, 282);
            this.btnSave.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 35);
            this.btnSave.TabIndex = 19;
            this.btnSave.Text = "保存";
            this.btnSave.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtField4
            // 
            this.txtField4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtField4.DoubleValue = 0.001D;
            this.txtField4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtField4.Location = new System.Drawing.Point(367, 153);
            this.txtField4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtField4.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtField4.Name = "txtField4";
            this.txtField4.ShowText = false;
            this.txtField4.Size = new System.Drawing.Size(122, 29);
            this.txtField4.TabIndex = 18;
            this.txtField4.Text = "0.001";
            this.txtField4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtField4.Watermark = string.Empty;
            this.txtField4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtField5
            // 
            this.txtField5.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtField5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtField5.Location = new System.Drawing.Point(367, 203);
            this.txtField5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtField5.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtField5.Multiline = true;
            this.txtField5.Name = "txtField5";
            this.txtField5.ShowText = false;
            this.txtField5.Size = new System.Drawing.Size(341, 58);
            this.txtField5.TabIndex = 17;
            this.txtField5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtField5.Watermark = string.Empty;
            this.txtField5.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtField3
            // 
            this.txtField3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtField3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtField3.Location = new System.Drawing.Point(536, 102);
            this.txtField3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtField3.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtField3.Name = "txtField3";
            this.txtField3.ShowText = false;
            this.txtField3.Size = new System.Drawing.Size(117, 29);
            this.txtField3.TabIndex = 16;
            this.txtField3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtField3.Watermark = string.Empty;
            this.txtField3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtField2
            // 
            this.txtField2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtField2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtField2.Location = new System.Drawing.Point(367, 102);
            this.txtField2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtField2.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtField2.Name = "txtField2";
            this.txtField2.ShowText = false;
            this.txtField2.Size = new System.Drawing.Size(122, 29);
            this.txtField2.TabIndex = 15;
            this.txtField2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtField2.Watermark = string.Empty;
            this.txtField2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtField1
            // 
            this.txtField1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtField1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtField1.Location = new System.Drawing.Point(367, 57);
            this.txtField1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtField1.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtField1.Name = "txtField1";
            this.txtField1.ShowText = false;
            this.txtField1.Size = new System.Drawing.Size(341, 29);
            this.txtField1.TabIndex = 14;
            this.txtField1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtField1.Watermark = string.Empty;
            this.txtField1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblField5
            // 
            this.lblField5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblField5.Location = new System.Drawing.Point(260, 203);
            this.lblField5.Name = "lblField5";
            this.lblField5.Size = new System.Drawing.Size(100, 23);
            this.lblField5.TabIndex = 13;
            this.lblField5.Text = "备注:";
            this.lblField5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblField5.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblField4
            // 
            this.lblField4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblField4.Location = new System.Drawing.Point(234, 153);
            this.lblField4.Name = "lblField4";
            this.lblField4.Size = new System.Drawing.Size(126, 23);
            this.lblField4.TabIndex = 12;
            this.lblField4.Text = "金额基数:";
            this.lblField4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblField4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblField2
            // 
            this.lblField2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblField2.Location = new System.Drawing.Point(260, 102);
            this.lblField2.Name = "lblField2";
            this.lblField2.Size = new System.Drawing.Size(100, 23);
            this.lblField2.TabIndex = 10;
            this.lblField2.Text = "距离范围:";
            this.lblField2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblField2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lblField1
            // 
            this.lblField1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblField1.Location = new System.Drawing.Point(260, 57);
            this.lblField1.Name = "lblField1";
            this.lblField1.Size = new System.Drawing.Size(100, 23);
            this.lblField1.TabIndex = 9;
            this.lblField1.Text = "规则名称:";
            this.lblField1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblField1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbField9
            // 
            this.cbField9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbField9.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbField9.Location = new System.Drawing.Point(400, 12);
            this.cbField9.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbField9.Name = "cbField9";
            this.cbField9.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbField9.Size = new System.Drawing.Size(187, 29);
            this.cbField9.TabIndex = 8;
            this.cbField9.Text = "启用包车金额";
            this.cbField9.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cbField9.CheckedChanged += new System.EventHandler(this.cbField9_CheckedChanged);
            // 
            // cbField10
            // 
            this.cbField10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbField10.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cbField10.Location = new System.Drawing.Point(264, 12);
            this.cbField10.MinimumSize = new System.Drawing.Size(1, 1);
            this.cbField10.Name = "cbField10";
            this.cbField10.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.cbField10.Size = new System.Drawing.Size(116, 29);
            this.cbField10.TabIndex = 7;
            this.cbField10.Text = "是否启用";
            this.cbField10.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // ChargeRuleForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1050, 860);
            this.Controls.Add(this.lblField3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtField4);
            this.Controls.Add(this.txtField5);
            this.Controls.Add(this.txtField3);
            this.Controls.Add(this.txtField2);
            this.Controls.Add(this.txtField1);
            this.Controls.Add(this.lblField5);
            this.Controls.Add(this.lblField4);
            this.Controls.Add(this.lblField2);
            this.Controls.Add(this.lblField1);
            this.Controls.Add(this.cbField9);
            this.Controls.Add(this.cbField10);
            this.Controls.Add(this.leftMenu);
            this.Name = "ChargeRuleForm";
            this.Text = "收费规则";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Sunny.UI.UINavMenu leftMenu;
        private Sunny.UI.UILabel lblField3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblKey;
        private Sunny.UI.UIButton btnAdd;
        private Sunny.UI.UIButton btnDelete;
        private Sunny.UI.UIButton btnSave;
        private Sunny.UI.UITextBox txtField4;
        private Sunny.UI.UITextBox txtField5;
        private Sunny.UI.UITextBox txtField3;
        private Sunny.UI.UITextBox txtField2;
        private Sunny.UI.UITextBox txtField1;
        private Sunny.UI.UILabel lblField5;
        private Sunny.UI.UILabel lblField4;
        private Sunny.UI.UILabel lblField2;
        private Sunny.UI.UILabel lblField1;
        private Sunny.UI.UICheckBox cbField9;
        private Sunny.UI.UICheckBox cbField10;
    }
}
