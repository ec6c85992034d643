namespace Weighing
{
    partial class FastReportSetting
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FastReportSetting));
            this.Pvc_PoundPreview = new FastReport.Preview.PreviewControl();
            this.Lst_TemplateList = new System.Windows.Forms.ListBox();
            this.Ctm_Right = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Cms_Default = new System.Windows.Forms.ToolStripMenuItem();
            this.Cms_Purchaseprint = new System.Windows.Forms.ToolStripMenuItem();
            this.Cms_Saleprint = new System.Windows.Forms.ToolStripMenuItem();
            this.Cms_Insideprint = new System.Windows.Forms.ToolStripMenuItem();
            this.Cms_Otherprint = new System.Windows.Forms.ToolStripMenuItem();
            this.Cms_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.Txt_Otherprint = new System.Windows.Forms.TextBox();
            this.Txt_Insideprint = new System.Windows.Forms.TextBox();
            this.Txt_Saleprint = new System.Windows.Forms.TextBox();
            this.Txt_Purchaseprint = new System.Windows.Forms.TextBox();
            this.Lbl_Otherprint = new System.Windows.Forms.Label();
            this.Lbl_Insideprint = new System.Windows.Forms.Label();
            this.Lbl_Saleprint = new System.Windows.Forms.Label();
            this.Lbl_Purchaseprint = new System.Windows.Forms.Label();
            this.Ctm_Right.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pvc_PoundPreview
            // 
            this.Pvc_PoundPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Pvc_PoundPreview.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Pvc_PoundPreview.Font = new System.Drawing.Font("宋体", 9F);
            this.Pvc_PoundPreview.Location = new System.Drawing.Point(247, 4);
            this.Pvc_PoundPreview.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.Pvc_PoundPreview.Name = "Pvc_PoundPreview";
            this.Pvc_PoundPreview.PageOffset = new System.Drawing.Point(10, 10);
            this.Pvc_PoundPreview.Size = new System.Drawing.Size(724, 558);
            this.Pvc_PoundPreview.TabIndex = 0;
            // 
            // Lst_TemplateList
            // 
            this.Lst_TemplateList.ContextMenuStrip = this.Ctm_Right;
            this.Lst_TemplateList.FormattingEnabled = true;
            this.Lst_TemplateList.ItemHeight = 15;
            this.Lst_TemplateList.Location = new System.Drawing.Point(3, 4);
            this.Lst_TemplateList.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Lst_TemplateList.Name = "Lst_TemplateList";
            this.Lst_TemplateList.Size = new System.Drawing.Size(235, 304);
            this.Lst_TemplateList.TabIndex = 1;
            this.Lst_TemplateList.SelectedIndexChanged += new System.EventHandler(this.ListBox1_SelectedIndexChanged);
            // 
            // Ctm_Right
            // 
            this.Ctm_Right.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.Ctm_Right.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Cms_Default,
            this.Cms_Purchaseprint,
            this.Cms_Saleprint,
            this.Cms_Insideprint,
            this.Cms_Otherprint,
            this.Cms_Edit});
            this.Ctm_Right.Name = "contextMenuStrip1";
            this.Ctm_Right.Size = new System.Drawing.Size(211, 176);
            // 
            // Cms_Default
            // 
            this.Cms_Default.Name = "Cms_Default";
            this.Cms_Default.Size = new System.Drawing.Size(210, 24);
            this.Cms_Default.Text = "设为默认磅单";
            this.Cms_Default.Click += new System.EventHandler(this.Cms_Default_Click);
            // 
            // Cms_Purchaseprint
            // 
            this.Cms_Purchaseprint.Name = "Cms_Purchaseprint";
            this.Cms_Purchaseprint.Size = new System.Drawing.Size(210, 24);
            this.Cms_Purchaseprint.Text = "设为采购磅单";
            this.Cms_Purchaseprint.Click += new System.EventHandler(this.Cms_Purchaseprint_Click);
            // 
            // Cms_Saleprint
            // 
            this.Cms_Saleprint.Name = "Cms_Saleprint";
            this.Cms_Saleprint.Size = new System.Drawing.Size(210, 24);
            this.Cms_Saleprint.Text = "设为销售磅单";
            this.Cms_Saleprint.Click += new System.EventHandler(this.Cms_Saleprint_Click);
            // 
            // Cms_Insideprint
            // 
            this.Cms_Insideprint.Name = "Cms_Insideprint";
            this.Cms_Insideprint.Size = new System.Drawing.Size(210, 24);
            this.Cms_Insideprint.Text = "设为周转磅单";
            this.Cms_Insideprint.Click += new System.EventHandler(this.Cms_Insideprint_Click);
            // 
            // Cms_Otherprint
            // 
            this.Cms_Otherprint.Name = "Cms_Otherprint";
            this.Cms_Otherprint.Size = new System.Drawing.Size(210, 24);
            this.Cms_Otherprint.Text = "设为其他磅单";
            this.Cms_Otherprint.Click += new System.EventHandler(this.Cms_Otherprint_Click);
            // 
            // Cms_Edit
            // 
            this.Cms_Edit.Name = "Cms_Edit";
            this.Cms_Edit.Size = new System.Drawing.Size(210, 24);
            this.Cms_Edit.Text = "编辑报表";
            this.Cms_Edit.Click += new System.EventHandler(this.Cms_Edit_Click);
            // 
            // Txt_Otherprint
            // 
            this.Txt_Otherprint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Txt_Otherprint.Location = new System.Drawing.Point(105, 482);
            this.Txt_Otherprint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Txt_Otherprint.Name = "Txt_Otherprint";
            this.Txt_Otherprint.ReadOnly = true;
            this.Txt_Otherprint.Size = new System.Drawing.Size(132, 25);
            this.Txt_Otherprint.TabIndex = 23;
            // 
            // Txt_Insideprint
            // 
            this.Txt_Insideprint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Txt_Insideprint.Location = new System.Drawing.Point(105, 449);
            this.Txt_Insideprint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Txt_Insideprint.Name = "Txt_Insideprint";
            this.Txt_Insideprint.ReadOnly = true;
            this.Txt_Insideprint.Size = new System.Drawing.Size(132, 25);
            this.Txt_Insideprint.TabIndex = 22;
            // 
            // Txt_Saleprint
            // 
            this.Txt_Saleprint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Txt_Saleprint.Location = new System.Drawing.Point(105, 415);
            this.Txt_Saleprint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Txt_Saleprint.Name = "Txt_Saleprint";
            this.Txt_Saleprint.ReadOnly = true;
            this.Txt_Saleprint.Size = new System.Drawing.Size(132, 25);
            this.Txt_Saleprint.TabIndex = 21;
            // 
            // Txt_Purchaseprint
            // 
            this.Txt_Purchaseprint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Txt_Purchaseprint.Location = new System.Drawing.Point(105, 381);
            this.Txt_Purchaseprint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Txt_Purchaseprint.Name = "Txt_Purchaseprint";
            this.Txt_Purchaseprint.ReadOnly = true;
            this.Txt_Purchaseprint.Size = new System.Drawing.Size(132, 25);
            this.Txt_Purchaseprint.TabIndex = 20;
            // 
            // Lbl_Otherprint
            // 
            this.Lbl_Otherprint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_Otherprint.AutoSize = true;
            this.Lbl_Otherprint.Location = new System.Drawing.Point(16, 488);
            this.Lbl_Otherprint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Otherprint.Name = "Lbl_Otherprint";
            this.Lbl_Otherprint.Size = new System.Drawing.Size(67, 15);
            this.Lbl_Otherprint.TabIndex = 19;
            this.Lbl_Otherprint.Text = "其他磅单";
            // 
            // Lbl_Insideprint
            // 
            this.Lbl_Insideprint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_Insideprint.AutoSize = true;
            this.Lbl_Insideprint.Location = new System.Drawing.Point(16, 454);
            this.Lbl_Insideprint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Insideprint.Name = "Lbl_Insideprint";
            this.Lbl_Insideprint.Size = new System.Drawing.Size(67, 15);
            this.Lbl_Insideprint.TabIndex = 18;
            this.Lbl_Insideprint.Text = "周转磅单";
            // 
            // Lbl_Saleprint
            // 
            this.Lbl_Saleprint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_Saleprint.AutoSize = true;
            this.Lbl_Saleprint.Location = new System.Drawing.Point(16, 420);
            this.Lbl_Saleprint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Saleprint.Name = "Lbl_Saleprint";
            this.Lbl_Saleprint.Size = new System.Drawing.Size(67, 15);
            this.Lbl_Saleprint.TabIndex = 17;
            this.Lbl_Saleprint.Text = "销售磅单";
            // 
            // Lbl_Purchaseprint
            // 
            this.Lbl_Purchaseprint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_Purchaseprint.AutoSize = true;
            this.Lbl_Purchaseprint.Location = new System.Drawing.Point(16, 386);
            this.Lbl_Purchaseprint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Purchaseprint.Name = "Lbl_Purchaseprint";
            this.Lbl_Purchaseprint.Size = new System.Drawing.Size(67, 15);
            this.Lbl_Purchaseprint.TabIndex = 16;
            this.Lbl_Purchaseprint.Text = "采购磅单";
            // 
            // FastReportSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(971, 562);
            this.Controls.Add(this.Txt_Otherprint);
            this.Controls.Add(this.Txt_Insideprint);
            this.Controls.Add(this.Txt_Saleprint);
            this.Controls.Add(this.Txt_Purchaseprint);
            this.Controls.Add(this.Lbl_Otherprint);
            this.Controls.Add(this.Lbl_Insideprint);
            this.Controls.Add(this.Lbl_Saleprint);
            this.Controls.Add(this.Lbl_Purchaseprint);
            this.Controls.Add(this.Lst_TemplateList);
            this.Controls.Add(this.Pvc_PoundPreview);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FastReportSetting";
            this.Text = "打印设置";
            this.Load += new System.EventHandler(this.Fastreportsetting_Load);
            this.SizeChanged += new System.EventHandler(this.Fastreportsetting_SizeChanged);
            this.Ctm_Right.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private FastReport.Preview.PreviewControl Pvc_PoundPreview;
        private System.Windows.Forms.ListBox Lst_TemplateList;
        private System.Windows.Forms.ContextMenuStrip Ctm_Right;
        private System.Windows.Forms.ToolStripMenuItem Cms_Default;
        private System.Windows.Forms.ToolStripMenuItem Cms_Purchaseprint;
        private System.Windows.Forms.ToolStripMenuItem Cms_Saleprint;
        private System.Windows.Forms.ToolStripMenuItem Cms_Insideprint;
        private System.Windows.Forms.ToolStripMenuItem Cms_Otherprint;
        private System.Windows.Forms.ToolStripMenuItem Cms_Edit;
        private System.Windows.Forms.TextBox Txt_Otherprint;
        private System.Windows.Forms.TextBox Txt_Insideprint;
        private System.Windows.Forms.TextBox Txt_Saleprint;
        private System.Windows.Forms.TextBox Txt_Purchaseprint;
        private System.Windows.Forms.Label Lbl_Otherprint;
        private System.Windows.Forms.Label Lbl_Insideprint;
        private System.Windows.Forms.Label Lbl_Saleprint;
        private System.Windows.Forms.Label Lbl_Purchaseprint;
    }
}
