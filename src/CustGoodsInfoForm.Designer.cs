partial class CustGoodsInfoForm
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

    #region Windows 窗体设计器生成的代码

    /// <summary>
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustGoodsInfoForm));
        this.plSearch = new System.Windows.Forms.Panel();
        this.panel1 = new System.Windows.Forms.Panel();
        this.cboAssUnit = new System.Windows.Forms.ComboBox();
        this.label5 = new System.Windows.Forms.Label();
        this.cboCarLine = new System.Windows.Forms.ComboBox();
        this.btnDelete = new System.Windows.Forms.Button();
        this.btnRead = new System.Windows.Forms.Button();
        this.lblCarNo = new System.Windows.Forms.Label();
        this.btnSearch = new System.Windows.Forms.Button();
        this.dgvGridData = new System.Windows.Forms.DataGridView();
        this.ContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiView = new System.Windows.Forms.ToolStripMenuItem();
        this.plSearch.SuspendLayout();
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvGridData)).BeginInit();
        this.ContextMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // plSearch
        // 
        this.plSearch.Controls.Add(this.panel1);
        this.plSearch.Dock = System.Windows.Forms.DockStyle.Top;
        this.plSearch.Location = new System.Drawing.Point(0, 0);
        this.plSearch.Name = "plSearch";
        this.plSearch.Size = new System.Drawing.Size(927, 100);
        this.plSearch.TabIndex = 0;
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.cboAssUnit);
        this.panel1.Controls.Add(this.label5);
        this.panel1.Controls.Add(this.cboCarLine);
        this.panel1.Controls.Add(this.btnDelete);
        this.panel1.Controls.Add(this.btnRead);
        this.panel1.Controls.Add(this.lblCarNo);
        this.panel1.Controls.Add(this.btnSearch);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(927, 100);
        this.panel1.TabIndex = 2;
        // 
        // cboAssUnit
        // 
        this.cboAssUnit.FormattingEnabled = true;
        this.cboAssUnit.Location = new System.Drawing.Point(91, 60);
        this.cboAssUnit.Name = "cboAssUnit";
        this.cboAssUnit.Size = new System.Drawing.Size(227, 20);
        this.cboAssUnit.TabIndex = 23;
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.BackColor = System.Drawing.Color.Transparent;
        this.label5.ForeColor = System.Drawing.Color.White;
        this.label5.Location = new System.Drawing.Point(28, 63);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(59, 12);
        this.label5.TabIndex = 22;
        this.label5.Text = "协作单位";
        // 
        // cboCarLine
        // 
        this.cboCarLine.FormattingEnabled = true;
        this.cboCarLine.Location = new System.Drawing.Point(91, 23);
        this.cboCarLine.Name = "cboCarLine";
        this.cboCarLine.Size = new System.Drawing.Size(227, 20);
        this.cboCarLine.TabIndex = 21;
        // 
        // btnDelete
        // 
        this.btnDelete.Location = new System.Drawing.Point(609, 35);
        this.btnDelete.Name = "btnDelete";
        this.btnDelete.Size = new System.Drawing.Size(75, 23);
        this.btnDelete.TabIndex = 20;
        this.btnDelete.Text = "读取数据";
        this.btnDelete.UseVisualStyleBackColor = true;
        this.btnDelete.Click += new System.EventHandler(this.btnExport_Click);
        // 
        // btnRead
        // 
        this.btnRead.Location = new System.Drawing.Point(507, 35);
        this.btnRead.Name = "btnRead";
        this.btnRead.Size = new System.Drawing.Size(75, 23);
        this.btnRead.TabIndex = 19;
        this.btnRead.Text = "读取";
        this.btnRead.UseVisualStyleBackColor = true;
        this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
        // 
        // lblCarNo
        // 
        this.lblCarNo.AutoSize = true;
        this.lblCarNo.BackColor = System.Drawing.Color.Transparent;
        this.lblCarNo.ForeColor = System.Drawing.Color.White;
        this.lblCarNo.Location = new System.Drawing.Point(28, 26);
        this.lblCarNo.Name = "lblCarNo";
        this.lblCarNo.Size = new System.Drawing.Size(59, 12);
        this.lblCarNo.TabIndex = 18;
        this.lblCarNo.Text = "生产线路";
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
        // dgvGridData
        // 
        this.dgvGridData.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
        this.dgvGridData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvGridData.ContextMenuStrip = this.ContextMenu;
        this.dgvGridData.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgvGridData.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
        this.dgvGridData.Location = new System.Drawing.Point(0, 100);
        this.dgvGridData.Name = "dgvGridData";
        this.dgvGridData.ReadOnly = true;
        this.dgvGridData.RowTemplate.Height = 23;
        this.dgvGridData.Size = new System.Drawing.Size(927, 425);
        this.dgvGridData.TabIndex = 0;
        this.dgvGridData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGridData_CellDoubleClick);
        // 
        // ContextMenu
        // 
        this.ContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.tsmiDelete,
        this.tsmiView});
        this.ContextMenu.Name = "ContextMenu";
        this.ContextMenu.Size = new System.Drawing.Size(125, 48);
        this.ContextMenu.Text = "接机界面";
        // 
        // tsmiDelete
        // 
        this.tsmiDelete.Name = "tsmiDelete";
        this.tsmiDelete.Size = new System.Drawing.Size(124, 22);
        this.tsmiDelete.Text = "接机界面";
        this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
        // 
        // tsmiView
        // 
        this.tsmiView.Name = "tsmiView";
        this.tsmiView.Size = new System.Drawing.Size(124, 22);
        this.tsmiView.Text = "下线界面";
        this.tsmiView.Click += new System.EventHandler(this.tsmiView_Click);
        // 
        // CustGoodsInfoForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
        this.ClientSize = new System.Drawing.Size(927, 525);
        this.Controls.Add(this.dgvGridData);
        this.Controls.Add(this.plSearch);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.Name = "CustGoodsInfoForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "电子皮重查询";
        this.Load += new System.EventHandler(this.frmReferenceObjectInfo_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReferenceObjectInfo_KeyDown);
        this.plSearch.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvGridData)).EndInit();
        this.ContextMenu.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel plSearch;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.DataGridView dgvGridData;
    private System.Windows.Forms.Button btnSearch;
    private System.Windows.Forms.Button btnRead;
    private System.Windows.Forms.Label lblCarNo;
    private System.Windows.Forms.Button btnDelete;
    private System.Windows.Forms.ComboBox cboAssUnit;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.ComboBox cboCarLine;
    private System.Windows.Forms.ContextMenuStrip ContextMenu;
    private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
    private System.Windows.Forms.ToolStripMenuItem tsmiView;
}
