namespace Customize.RentaLia
{
    partial class FrmRentaLiaOptions
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.tlp_Main = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_TimerInterval = new System.Windows.Forms.Label();
            this.txt_TimerInterval = new System.Windows.Forms.TextBox();
            this.tlp_Buttons = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Init = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.lbl_RENRIZA_ApiCarPlan = new System.Windows.Forms.Label();
            this.txt_RENRIZA_ApiCarPlan = new System.Windows.Forms.TextBox();
            this.lbl_OrgName = new System.Windows.Forms.Label();
            this.txt_OrgName = new System.Windows.Forms.TextBox();
            this.cb_ReuploadEnable = new System.Windows.Forms.CheckBox();
            this.lbl_ApiNCWSDL = new System.Windows.Forms.Label();
            this.txt_ApiNCWSDL = new System.Windows.Forms.TextBox();
            this.tlp_Net = new System.Windows.Forms.TableLayoutPanel();
            this.txt_Code = new System.Windows.Forms.TextBox();
            this.btn_CodeSave = new System.Windows.Forms.Button();
            this.lbl_WErrorRanage = new System.Windows.Forms.Label();
            this.txt_WErrorRanage = new System.Windows.Forms.TextBox();
            this.tlp_Main.SuspendLayout();
            this.tlp_Buttons.SuspendLayout();
            this.tlp_Net.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Main
            // 
            this.tlp_Main.ColumnCount = 4;
            this.tlp_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp_Main.Controls.Add(this.lbl_TimerInterval, 0, 3);
            this.tlp_Main.Controls.Add(this.txt_TimerInterval, 1, 3);
            this.tlp_Main.Controls.Add(this.tlp_Buttons, 0, 8);
            this.tlp_Main.Controls.Add(this.lbl_RENRIZA_ApiCarPlan, 0, 1);
            this.tlp_Main.Controls.Add(this.txt_RENRIZA_ApiCarPlan, 1, 1);
            this.tlp_Main.Controls.Add(this.lbl_OrgName, 0, 0);
            this.tlp_Main.Controls.Add(this.txt_OrgName, 1, 0);
            this.tlp_Main.Controls.Add(this.cb_ReuploadEnable, 2, 3);
            this.tlp_Main.Controls.Add(this.lbl_ApiNCWSDL, 0, 2);
            this.tlp_Main.Controls.Add(this.txt_ApiNCWSDL, 1, 2);
            this.tlp_Main.Controls.Add(this.tlp_Net, 2, 6);
            this.tlp_Main.Controls.Add(this.lbl_WErrorRanage, 0, 4);
            this.tlp_Main.Controls.Add(this.txt_WErrorRanage, 1, 4);
            this.tlp_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Main.Location = new System.Drawing.Point(0, 0);
            this.tlp_Main.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Main.Name = "tlp_Main";
            this.tlp_Main.RowCount = 10;
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlp_Main.Size = new System.Drawing.Size(558, 347);
            this.tlp_Main.TabIndex = 0;
            this.tlp_Main.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.FrmBasicOptions_MouseDoubleClick);
            // 
            // lbl_TimerInterval
            // 
            this.lbl_TimerInterval.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_TimerInterval.AutoSize = true;
            this.lbl_TimerInterval.Location = new System.Drawing.Point(65, 116);
            this.lbl_TimerInterval.Name = "lbl_TimerInterval";
            this.lbl_TimerInterval.Size = new System.Drawing.Size(71, 12);
            this.lbl_TimerInterval.TabIndex = 6;
            // 
            // txt_TimerInterval
            // 
            this.txt_TimerInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt_TimerInterval.Location = new System.Drawing.Point(142, 112);
            this.txt_TimerInterval.Name = "txt_TimerInterval";
            this.txt_TimerInterval.Size = new System.Drawing.Size(100, 21);
            this.txt_TimerInterval.TabIndex = 7;
            // 
            // tlp_Buttons
            // 
            this.tlp_Buttons.ColumnCount = 3;
            this.tlp_Main.SetColumnSpan(this.tlp_Buttons, 4);
            this.tlp_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_Buttons.Controls.Add(this.btn_Init, 0, 0);
            this.tlp_Buttons.Controls.Add(this.btn_OK, 1, 0);
            this.tlp_Buttons.Controls.Add(this.btn_Cancel, 2, 0);
            this.tlp_Buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Buttons.Location = new System.Drawing.Point(0, 280);
            this.tlp_Buttons.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Buttons.Name = "tlp_Buttons";
            this.tlp_Buttons.RowCount = 1;
            this.tlp_Buttons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Buttons.Size = new System.Drawing.Size(558, 35);
            this.tlp_Buttons.TabIndex = 5;
            // 
            // btn_Init
            // 
            this.btn_Init.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Init.Location = new System.Drawing.Point(15, 3);
            this.btn_Init.Name = "btn_Init";
            this.btn_Init.Size = new System.Drawing.Size(156, 29);
            this.btn_Init.TabIndex = 5;
            this.btn_Init.UseVisualStyleBackColor = true;
            this.btn_Init.Click += new System.EventHandler(this.btn_Init_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_OK.Location = new System.Drawing.Point(233, 3);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(92, 29);
            this.btn_OK.TabIndex = 3;
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Cancel.Location = new System.Drawing.Point(419, 3);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(92, 29);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // lbl_RENRIZA_ApiCarPlan
            // 
            this.lbl_RENRIZA_ApiCarPlan.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_RENRIZA_ApiCarPlan.AutoSize = true;
            this.lbl_RENRIZA_ApiCarPlan.Location = new System.Drawing.Point(59, 46);
            this.lbl_RENRIZA_ApiCarPlan.Name = "lbl_RENRIZA_ApiCarPlan";
            this.lbl_RENRIZA_ApiCarPlan.Size = new System.Drawing.Size(77, 12);
            this.lbl_RENRIZA_ApiCarPlan.TabIndex = 10;
            // 
            // txt_RENRIZA_ApiCarPlan
            // 
            this.txt_RENRIZA_ApiCarPlan.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlp_Main.SetColumnSpan(this.txt_RENRIZA_ApiCarPlan, 2);
            this.txt_RENRIZA_ApiCarPlan.Location = new System.Drawing.Point(142, 42);
            this.txt_RENRIZA_ApiCarPlan.Name = "txt_RENRIZA_ApiCarPlan";
            this.txt_RENRIZA_ApiCarPlan.Size = new System.Drawing.Size(272, 21);
            this.txt_RENRIZA_ApiCarPlan.TabIndex = 11;
            // 
            // lbl_OrgName
            // 
            this.lbl_OrgName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_OrgName.AutoSize = true;
            this.lbl_OrgName.Location = new System.Drawing.Point(83, 11);
            this.lbl_OrgName.Name = "lbl_OrgName";
            this.lbl_OrgName.Size = new System.Drawing.Size(53, 12);
            this.lbl_OrgName.TabIndex = 13;
            // 
            // txt_OrgName
            // 
            this.txt_OrgName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt_OrgName.Location = new System.Drawing.Point(142, 7);
            this.txt_OrgName.Name = "txt_OrgName";
            this.txt_OrgName.Size = new System.Drawing.Size(133, 21);
            this.txt_OrgName.TabIndex = 14;
            // 
            // cb_ReuploadEnable
            // 
            this.cb_ReuploadEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cb_ReuploadEnable.AutoSize = true;
            this.cb_ReuploadEnable.Location = new System.Drawing.Point(281, 114);
            this.cb_ReuploadEnable.Name = "cb_ReuploadEnable";
            this.cb_ReuploadEnable.Size = new System.Drawing.Size(133, 16);
            this.cb_ReuploadEnable.TabIndex = 2;
            this.cb_ReuploadEnable.UseVisualStyleBackColor = true;
            // 
            // lbl_ApiNCWSDL
            // 
            this.lbl_ApiNCWSDL.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_ApiNCWSDL.AutoSize = true;
            this.lbl_ApiNCWSDL.Location = new System.Drawing.Point(47, 81);
            this.lbl_ApiNCWSDL.Name = "lbl_ApiNCWSDL";
            this.lbl_ApiNCWSDL.Size = new System.Drawing.Size(89, 12);
            this.lbl_ApiNCWSDL.TabIndex = 0;
            // 
            // txt_ApiNCWSDL
            // 
            this.txt_ApiNCWSDL.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlp_Main.SetColumnSpan(this.txt_ApiNCWSDL, 2);
            this.txt_ApiNCWSDL.Location = new System.Drawing.Point(142, 77);
            this.txt_ApiNCWSDL.Name = "txt_ApiNCWSDL";
            this.txt_ApiNCWSDL.Size = new System.Drawing.Size(272, 21);
            this.txt_ApiNCWSDL.TabIndex = 1;
            // 
            // tlp_Net
            // 
            this.tlp_Net.ColumnCount = 2;
            this.tlp_Main.SetColumnSpan(this.tlp_Net, 2);
            this.tlp_Net.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Net.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Net.Controls.Add(this.txt_Code, 0, 0);
            this.tlp_Net.Controls.Add(this.btn_CodeSave, 1, 0);
            this.tlp_Net.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Net.Location = new System.Drawing.Point(278, 210);
            this.tlp_Net.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Net.Name = "tlp_Net";
            this.tlp_Net.RowCount = 1;
            this.tlp_Net.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Net.Size = new System.Drawing.Size(280, 35);
            this.tlp_Net.TabIndex = 15;
            this.tlp_Net.Visible = false;
            // 
            // txt_Code
            // 
            this.txt_Code.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt_Code.Location = new System.Drawing.Point(3, 7);
            this.txt_Code.Name = "txt_Code";
            this.txt_Code.Size = new System.Drawing.Size(134, 21);
            this.txt_Code.TabIndex = 1;
            // 
            // btn_CodeSave
            // 
            this.btn_CodeSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_CodeSave.Location = new System.Drawing.Point(143, 3);
            this.btn_CodeSave.Name = "btn_CodeSave";
            this.btn_CodeSave.Size = new System.Drawing.Size(104, 29);
            this.btn_CodeSave.TabIndex = 0;
            this.btn_CodeSave.UseVisualStyleBackColor = true;
            this.btn_CodeSave.Click += new System.EventHandler(this.btn_CodeSave_Click);
            // 
            // lbl_WErrorRanage
            // 
            this.lbl_WErrorRanage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_WErrorRanage.AutoSize = true;
            this.lbl_WErrorRanage.Location = new System.Drawing.Point(11, 151);
            this.lbl_WErrorRanage.Name = "lbl_WErrorRanage";
            this.lbl_WErrorRanage.Size = new System.Drawing.Size(125, 12);
            this.lbl_WErrorRanage.TabIndex = 8;
            // 
            // txt_WErrorRanage
            // 
            this.txt_WErrorRanage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt_WErrorRanage.Location = new System.Drawing.Point(142, 147);
            this.txt_WErrorRanage.Name = "txt_WErrorRanage";
            this.txt_WErrorRanage.Size = new System.Drawing.Size(100, 21);
            this.txt_WErrorRanage.TabIndex = 9;
            // 
            // FrmRentaLiaOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 347);
            this.Controls.Add(this.tlp_Main);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRentaLiaOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmPlateCopyOptions_Load);
            this.tlp_Main.ResumeLayout(false);
            this.tlp_Main.PerformLayout();
            this.tlp_Buttons.ResumeLayout(false);
            this.tlp_Net.ResumeLayout(false);
            this.tlp_Net.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlp_Main;
        private System.Windows.Forms.Label lbl_ApiNCWSDL;
        private System.Windows.Forms.TextBox txt_ApiNCWSDL;
        private System.Windows.Forms.CheckBox cb_ReuploadEnable;
        private System.Windows.Forms.TableLayoutPanel tlp_Buttons;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label lbl_TimerInterval;
        private System.Windows.Forms.TextBox txt_TimerInterval;
        private System.Windows.Forms.Label lbl_WErrorRanage;
        private System.Windows.Forms.TextBox txt_WErrorRanage;
        private System.Windows.Forms.Button btn_Init;
        private System.Windows.Forms.Label lbl_RENRIZA_ApiCarPlan;
        private System.Windows.Forms.TextBox txt_RENRIZA_ApiCarPlan;
        private System.Windows.Forms.TextBox txt_Code;
        private System.Windows.Forms.Button btn_CodeSave;
        private System.Windows.Forms.Label lbl_OrgName;
        private System.Windows.Forms.TextBox txt_OrgName;
        private System.Windows.Forms.TableLayoutPanel tlp_Net;
    }
}
