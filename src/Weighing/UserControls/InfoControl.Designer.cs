namespace Weighing.UserControls
{
    partial class InfoControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoControl));
            this.panelBtn4 = new System.Windows.Forms.Panel();
            this.picDelete = new System.Windows.Forms.PictureBox();
            this.picModify = new System.Windows.Forms.PictureBox();
            this.picInsert = new System.Windows.Forms.PictureBox();
            this.picClear = new System.Windows.Forms.PictureBox();
            this.txtItemContent = new System.Windows.Forms.TextBox();
            this.lblItemTitle = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panelKey = new System.Windows.Forms.Panel();
            this.keyboard = new KeyboardControl();
            this.panelItem = new System.Windows.Forms.Panel();
            this.layoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelBtn2 = new System.Windows.Forms.Panel();
            this.picConfirm = new System.Windows.Forms.PictureBox();
            this.panelBtn4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picModify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInsert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClear)).BeginInit();
            this.panelKey.SuspendLayout();
            this.panelItem.SuspendLayout();
            this.panelBtn2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picConfirm)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBtn4
            // 
            this.panelBtn4.Controls.Add(this.picDelete);
            this.panelBtn4.Controls.Add(this.picModify);
            this.panelBtn4.Controls.Add(this.picInsert);
            this.panelBtn4.Location = new System.Drawing.Point(140, 610);
            this.panelBtn4.Margin = new System.Windows.Forms.Padding(0);
            this.panelBtn4.Name = "panelBtn4";
            this.panelBtn4.Size = new System.Drawing.Size(510, 60);
            this.panelBtn4.TabIndex = 17;
            // 
            // picDelete
            // 
            this.picDelete.Image = global::Weighing.Properties.Resources.btnDelete;
            this.picDelete.Location = new System.Drawing.Point(260, 0);
            this.picDelete.Margin = new System.Windows.Forms.Padding(0);
            this.picDelete.Name = "picDelete";
            this.picDelete.Size = new System.Drawing.Size(120, 60);
            this.picDelete.TabIndex = 0;
            this.picDelete.TabStop = false;
            this.picDelete.Click += new System.EventHandler(this.picDelete_Click);
            // 
            // picModify
            // 
            this.picModify.Image = global::Weighing.Properties.Resources.btnModify;
            this.picModify.Location = new System.Drawing.Point(130, 0);
            this.picModify.Margin = new System.Windows.Forms.Padding(0);
            this.picModify.Name = "picModify";
            this.picModify.Size = new System.Drawing.Size(120, 60);
            this.picModify.TabIndex = 0;
            this.picModify.TabStop = false;
            this.picModify.Click += new System.EventHandler(this.picModify_Click);
            // 
            // picInsert
            // 
            this.picInsert.Image = global::Weighing.Properties.Resources.btnInsert;
            this.picInsert.Location = new System.Drawing.Point(0, 0);
            this.picInsert.Margin = new System.Windows.Forms.Padding(0);
            this.picInsert.Name = "picInsert";
            this.picInsert.Size = new System.Drawing.Size(120, 60);
            this.picInsert.TabIndex = 0;
            this.picInsert.TabStop = false;
            this.picInsert.Click += new System.EventHandler(this.picInsert_Click);
            // 
            // picClear
            // 
            this.picClear.Image = ((System.Drawing.Image)(resources.GetObject("picClear.Image")));
            this.picClear.Location = new System.Drawing.Point(590, 134);
            this.picClear.Name = "picClear";
            this.picClear.Size = new System.Drawing.Size(130, 60);
            this.picClear.TabIndex = 22;
            this.picClear.TabStop = false;
            this.picClear.Click += new System.EventHandler(this.picClear_Click);
            // 
            // txtItemContent
            // 
            this.txtItemContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 33.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtItemContent.Location = new System.Drawing.Point(226, 134);
            this.txtItemContent.Multiline = true;
            this.txtItemContent.Name = "txtItemContent";
            this.txtItemContent.Size = new System.Drawing.Size(344, 60);
            this.txtItemContent.TabIndex = 21;
            // 
            // lblItemTitle
            // 
            this.lblItemTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblItemTitle.ForeColor = System.Drawing.Color.White;
            this.lblItemTitle.Location = new System.Drawing.Point(13, 134);
            this.lblItemTitle.Name = "lblItemTitle";
            this.lblItemTitle.Size = new System.Drawing.Size(207, 60);
            this.lblItemTitle.TabIndex = 20;
            this.lblItemTitle.Text = "Item";
            this.lblItemTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.Aqua;
            this.lblTitle.Location = new System.Drawing.Point(260, 30);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(511, 50);
            this.lblTitle.TabIndex = 19;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelKey
            // 
            this.panelKey.Controls.Add(this.keyboard);
            this.panelKey.Location = new System.Drawing.Point(0, 285);
            this.panelKey.Name = "panelKey";
            this.panelKey.Size = new System.Drawing.Size(730, 300);
            this.panelKey.TabIndex = 26;
            // 
            // keyboard
            // 
            this.keyboard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.keyboard.Location = new System.Drawing.Point(5, 5);
            this.keyboard.Name = "keyboard";
            this.keyboard.Size = new System.Drawing.Size(720, 290);
            this.keyboard.TabIndex = 0;
            // 
            // panelItem
            // 
            this.panelItem.BackgroundImage = global::Weighing.Properties.Resources.itemBackground;
            this.panelItem.Controls.Add(this.layoutPanel);
            this.panelItem.Location = new System.Drawing.Point(730, 130);
            this.panelItem.Margin = new System.Windows.Forms.Padding(0);
            this.panelItem.Name = "panelItem";
            this.panelItem.Size = new System.Drawing.Size(290, 460);
            this.panelItem.TabIndex = 27;
            // 
            // layoutPanel
            // 
            this.layoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.layoutPanel.Location = new System.Drawing.Point(0, 0);
            this.layoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.Size = new System.Drawing.Size(290, 460);
            this.layoutPanel.TabIndex = 0;
            // 
            // panelBtn2
            // 
            this.panelBtn2.Controls.Add(this.picConfirm);
            this.panelBtn2.Location = new System.Drawing.Point(790, 610);
            this.panelBtn2.Name = "panelBtn2";
            this.panelBtn2.Size = new System.Drawing.Size(230, 60);
            this.panelBtn2.TabIndex = 28;
            // 
            // picConfirm
            // 
            this.picConfirm.Image = global::Weighing.Properties.Resources.btnConfirm;
            this.picConfirm.Location = new System.Drawing.Point(120, 0);
            this.picConfirm.Margin = new System.Windows.Forms.Padding(0);
            this.picConfirm.Name = "picConfirm";
            this.picConfirm.Size = new System.Drawing.Size(110, 60);
            this.picConfirm.TabIndex = 1;
            this.picConfirm.TabStop = false;
            this.picConfirm.Click += new System.EventHandler(this.picConfirm_Click);
            // 
            // InfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.Controls.Add(this.panelBtn2);
            this.Controls.Add(this.panelItem);
            this.Controls.Add(this.panelKey);
            this.Controls.Add(this.picClear);
            this.Controls.Add(this.txtItemContent);
            this.Controls.Add(this.lblItemTitle);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.panelBtn4);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "InfoControl";
            this.Size = new System.Drawing.Size(1040, 670);
            this.panelBtn4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picModify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInsert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClear)).EndInit();
            this.panelKey.ResumeLayout(false);
            this.panelItem.ResumeLayout(false);
            this.panelBtn2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picConfirm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelBtn4;
        private System.Windows.Forms.PictureBox picDelete;
        private System.Windows.Forms.PictureBox picModify;
        private System.Windows.Forms.PictureBox picInsert;
        private System.Windows.Forms.PictureBox picClear;
        private System.Windows.Forms.TextBox txtItemContent;
        private System.Windows.Forms.Label lblItemTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panelKey;
        private KeyboardControl keyboard;
        private System.Windows.Forms.Panel panelItem;
        private System.Windows.Forms.FlowLayoutPanel layoutPanel;
        private System.Windows.Forms.Panel panelBtn2;
        private System.Windows.Forms.PictureBox picConfirm;
    }
}
