partial class GridTabsControl
{
    /// <summary> 
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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

    #region 组件设计器生成的代码

    /// <summary> 
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.tabControl1 = new System.Windows.Forms.TabControl();
        this.tabPage3 = new System.Windows.Forms.TabPage();
        this.dgvOrders = new System.Windows.Forms.DataGridView();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.dgvSaleOrders = new System.Windows.Forms.DataGridView();
        this.tabPage2 = new System.Windows.Forms.TabPage();
        this.dgvBuyOrders = new System.Windows.Forms.DataGridView();
        this.tabPage5 = new System.Windows.Forms.TabPage();
        this.dgvLedgerOrders = new System.Windows.Forms.DataGridView();
        this.tabPage4 = new System.Windows.Forms.TabPage();
        this.dgvSetterOrders  = new System.Windows.Forms.DataGridView();
        this.tabControl1.SuspendLayout();
        this.tabPage3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvOrders)).BeginInit();
        this.tabPage1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvSaleOrders)).BeginInit();
        this.tabPage2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvBuyOrders)).BeginInit();
        this.tabPage5.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvLedgerOrders)).BeginInit();
        this.tabPage4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvSetterOrders)).BeginInit();
        this.SuspendLayout();
        // 
        // tabControl1
        // 
        this.tabControl1.Controls.Add(this.tabPage3);
        this.tabControl1.Controls.Add(this.tabPage1);
        this.tabControl1.Controls.Add(this.tabPage2);
        this.tabControl1.Controls.Add(this.tabPage5);
        this.tabControl1.Controls.Add(this.tabPage4);
        this.tabControl1.Location = new System.Drawing.Point(0, 0);
        this.tabControl1.Name = "tabControl1";
        this.tabControl1.SelectedIndex = 0;
        this.tabControl1.Size = new System.Drawing.Size(968, 309);
        this.tabControl1.TabIndex = 0;
        // 
        // tabPage3
        // 
        this.tabPage3.Controls.Add(this.dgvOrders);
        this.tabPage3.Location = new System.Drawing.Point(4, 22);
        this.tabPage3.Name = "tabPage3";
        this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage3.Size = new System.Drawing.Size(960, 283);
        this.tabPage3.TabIndex = 0;
        this.tabPage3.Text = "缓存";
        this.tabPage3.UseVisualStyleBackColor = true;
        // 
        // dgvProcess
        // 
        this.dgvOrders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvOrders.Location = new System.Drawing.Point(0, 0);
        this.dgvOrders.Name = "dgvProcess";
        this.dgvOrders.RowTemplate.Height = 23;
        this.dgvOrders.Size = new System.Drawing.Size(957, 250);
        this.dgvOrders.TabIndex = 0;
        // 
        // tabPage1
        // 
        this.tabPage1.Controls.Add(this.dgvSaleOrders);
        this.tabPage1.Location = new System.Drawing.Point(4, 22);
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage1.Size = new System.Drawing.Size(960, 283);
        this.tabPage1.TabIndex = 1;
        this.tabPage1.Text = "结算单";
        this.tabPage1.UseVisualStyleBackColor = true;
        // 
        // dgvSaleOrders
        // 
        this.dgvSaleOrders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvSaleOrders.Location = new System.Drawing.Point(0, 0);
        this.dgvSaleOrders.Name = "dgvSaleOrders";
        this.dgvSaleOrders.RowTemplate.Height = 23;
        this.dgvSaleOrders.Size = new System.Drawing.Size(960, 257);
        this.dgvSaleOrders.TabIndex = 0;
        // 
        // tabPage2
        // 
        this.tabPage2.Controls.Add(this.dgvBuyOrders);
        this.tabPage2.Location = new System.Drawing.Point(4, 22);
        this.tabPage2.Name = "tabPage2";
        this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage2.Size = new System.Drawing.Size(960, 283);
        this.tabPage2.TabIndex = 2;
        this.tabPage2.Text = "信息费";
        this.tabPage2.UseVisualStyleBackColor = true;
        // 
        // dgvBuyOrders
        // 
        this.dgvBuyOrders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvBuyOrders.Location = new System.Drawing.Point(0, 3);
        this.dgvBuyOrders.Name = "dgvBuyOrders";
        this.dgvBuyOrders.RowTemplate.Height = 23;
        this.dgvBuyOrders.Size = new System.Drawing.Size(960, 245);
        this.dgvBuyOrders.TabIndex = 0;
        // 
        // tabPage5
        // 
        this.tabPage5.Controls.Add(this.dgvLedgerOrders);
        this.tabPage5.Location = new System.Drawing.Point(4, 22);
        this.tabPage5.Name = "tabPage5";
        this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage5.Size = new System.Drawing.Size(960, 283);
        this.tabPage5.TabIndex = 3;
        this.tabPage5.Text = "台账";
        this.tabPage5.UseVisualStyleBackColor = true;
        // 
        // dgvLedgerOrders
        // 
        this.dgvLedgerOrders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvLedgerOrders.Location = new System.Drawing.Point(0, 0);
        this.dgvLedgerOrders.Name = "dgvLedgerOrders";
        this.dgvLedgerOrders.RowTemplate.Height = 23;
        this.dgvLedgerOrders.Size = new System.Drawing.Size(957, 247);
        this.dgvLedgerOrders.TabIndex = 0;
        // 
        // tabPage4
        // 
        this.tabPage4.Controls.Add(this.dgvSetterOrders);
        this.tabPage4.Location = new System.Drawing.Point(4, 22);
        this.tabPage4.Name = "tabPage4";
        this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage4.Size = new System.Drawing.Size(960, 283);
        this.tabPage4.TabIndex = 4;
        this.tabPage4.Text = "返回提单";
        this.tabPage4.UseVisualStyleBackColor = true;
        // 
        // dgvReturnOrders
        // 
        this.dgvSetterOrders .ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvSetterOrders .Location = new System.Drawing.Point(0, 0);
        this.dgvSetterOrders.Name = "dgvReturnOrders";
        this.dgvSetterOrders.RowTemplate.Height = 23;
        this.dgvSetterOrders.Size = new System.Drawing.Size(957, 239);
        this.dgvSetterOrders.TabIndex = 0;
        // 
        // LedgerSettleHistoryView
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tabControl1);
        this.Name = "LedgerSettleHistoryView";
        this.Size = new System.Drawing.Size(971, 312);
        this.Load += new System.EventHandler(this.LedgerSettleHistoryView_load);
        this.tabControl1.ResumeLayout(false);
        this.tabPage3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dgvOrders)).EndInit();
        this.tabPage1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dgvSaleOrders)).EndInit();
        this.tabPage2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dgvBuyOrders)).EndInit();
        this.tabPage5.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dgvLedgerOrders)).EndInit();
        this.tabPage4.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dgvSetterOrders)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage3;
    private System.Windows.Forms.DataGridView dgvOrders;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.DataGridView dgvSaleOrders;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.DataGridView dgvBuyOrders;
    private System.Windows.Forms.TabPage tabPage5;
    private System.Windows.Forms.DataGridView dgvLedgerOrders;
    private System.Windows.Forms.TabPage tabPage4;
    private System.Windows.Forms.DataGridView dgvSetterOrders;
}
