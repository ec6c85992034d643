partial class RechargeForm
{
    /// <summary>
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.DataGridView DGV;
    private System.Windows.Forms.Button btnSearch;
    private System.Windows.Forms.Button btnEdit;
    private System.Windows.Forms.Button btnExport;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox cmbPreset;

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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RechargeForm));
        this.panel1 = new System.Windows.Forms.Panel();
        this.panel3 = new System.Windows.Forms.Panel();
        this.cmbPreset = new System.Windows.Forms.ComboBox();
        this.btnExport = new System.Windows.Forms.Button();
        this.btnEdit = new System.Windows.Forms.Button();
        this.label1 = new System.Windows.Forms.Label();
        this.btnSearch = new System.Windows.Forms.Button();
        this.DGV = new System.Windows.Forms.DataGridView();
        this.panel1.SuspendLayout();
        this.panel3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.DGV)).BeginInit();
        this.SuspendLayout();
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.panel3);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(1113, 100);
        this.panel1.TabIndex = 0;
        // 
        // panel3
        // 
        this.panel3.Controls.Add(this.cmbPreset);
        this.panel3.Controls.Add(this.btnExport);
        this.panel3.Controls.Add(this.btnEdit);
        this.panel3.Controls.Add(this.label1);
        this.panel3.Controls.Add(this.btnSearch);
        this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel3.Location = new System.Drawing.Point(0, 0);
        this.panel3.Name = "panel3";
        this.panel3.Size = new System.Drawing.Size(1113, 100);
        this.panel3.TabIndex = 2;
        // 
        // cmbPreset
        // 
        this.cmbPreset.FormattingEnabled = true;
        this.cmbPreset.Location = new System.Drawing.Point(91, 37);
        this.cmbPreset.Name = "cmbPreset";
        this.cmbPreset.Size = new System.Drawing.Size(227, 20);
        this.cmbPreset.TabIndex = 21;
        // 
        // btnExport
        // 
        this.btnExport.Location = new System.Drawing.Point(609, 35);
        this.btnExport.Name = "btnExport";
        this.btnExport.Size = new System.Drawing.Size(75, 23);
        this.btnExport.TabIndex = 20;
        this.btnExport.Text = "导出";
        this.btnExport.UseVisualStyleBackColor = true;
        this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
        // 
        // btnEdit
        // 
        this.btnEdit.Location = new System.Drawing.Point(507, 35);
        this.btnEdit.Name = "btnEdit";
        this.btnEdit.Size = new System.Drawing.Size(75, 23);
        this.btnEdit.TabIndex = 19;
        this.btnEdit.Text = "删除";
        this.btnEdit.UseVisualStyleBackColor = true;
        this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.BackColor = System.Drawing.Color.Transparent;
        this.label1.ForeColor = System.Drawing.Color.White;
        this.label1.Location = new System.Drawing.Point(28, 40);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(59, 12);
        this.label1.TabIndex = 18;
        this.label1.Text = "预置名称";
        // 
        // btnSearch
        // 
        this.btnSearch.Location = new System.Drawing.Point(407, 35);
        this.btnSearch.Name = "btnSearch";
        this.btnSearch.Size = new System.Drawing.Size(75, 23);
        this.btnSearch.TabIndex = 0;
        this.btnSearch.Text = "查询";
        this.btnSearch.UseVisualStyleBackColor = true;
        this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
        // 
        // DGV
        // 
        this.DGV.BackgroundColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.DGV.Dock = System.Windows.Forms.DockStyle.Fill;
        this.DGV.GridColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.DGV.Location = new System.Drawing.Point(0, 100);
        this.DGV.Name = "DGV";
        this.DGV.ReadOnly = true;
        this.DGV.RowTemplate.Height = 23;
        this.DGV.Size = new System.Drawing.Size(1113, 425);
        this.DGV.TabIndex = 0;
        // 
        // addComCustomer
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.ClientSize = new System.Drawing.Size(1113, 525);
        this.Controls.Add(this.DGV);
        this.Controls.Add(this.panel1);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.Name = "addComCustomer";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "充值明细";
        this.Load += new System.EventHandler(this.addComCustomer_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.addComCustomer_KeyDown);
        this.panel1.ResumeLayout(false);
        this.panel3.ResumeLayout(false);
        this.panel3.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.DGV)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion
}
