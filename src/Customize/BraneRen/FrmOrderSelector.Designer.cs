namespace Customize.BraneRen
{
    partial class FrmOrderSelector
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOrderSelector));
            this.panel1 = new System.Windows.Forms.Panel();
            this.mainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cboUsed = new System.Windows.Forms.ComboBox();
            this.BtnQuery = new System.Windows.Forms.Button();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.dtpStartDatetimeQuery = new System.Windows.Forms.DateTimePicker();
            this.txtSupplierQuery = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.BtnSelect = new System.Windows.Forms.Button();
            this.Label5 = new System.Windows.Forms.Label();
            this.dtpEndDatetimeQuery = new System.Windows.Forms.DateTimePicker();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtCarNumberQuery = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.txtOrderQuery = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.txgReceiveUnitQuery = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.txtMaterialQuery = new System.Windows.Forms.TextBox();
            this.lstOrder = new System.Windows.Forms.DataGridView();
            this.cmsList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsUsed = new System.Windows.Forms.ToolStripMenuItem();
            this.tsUnused = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsExtra = new System.Windows.Forms.ToolStripMenuItem();
            this.tsWeighList = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblResult = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cboExpired = new System.Windows.Forms.ComboBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.mainLayout.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstOrder)).BeginInit();
            this.cmsList.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.mainLayout);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(844, 129);
            this.panel1.TabIndex = 0;
            // 
            // mainLayout
            // 
            this.mainLayout.ColumnCount = 7;
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainLayout.Controls.Add(this.tableLayoutPanel1, 1, 1);
            this.mainLayout.Controls.Add(this.BtnQuery, 4, 1);
            this.mainLayout.Controls.Add(this.Label3, 0, 1);
            this.mainLayout.Controls.Add(this.Label4, 0, 0);
            this.mainLayout.Controls.Add(this.dtpStartDatetimeQuery, 1, 0);
            this.mainLayout.Controls.Add(this.txtSupplierQuery, 3, 1);
            this.mainLayout.Controls.Add(this.Label6, 2, 1);
            this.mainLayout.Controls.Add(this.BtnSelect, 5, 1);
            this.mainLayout.Controls.Add(this.Label5, 2, 0);
            this.mainLayout.Controls.Add(this.dtpEndDatetimeQuery, 3, 0);
            this.mainLayout.Controls.Add(this.Label1, 0, 2);
            this.mainLayout.Controls.Add(this.txtCarNumberQuery, 1, 2);
            this.mainLayout.Controls.Add(this.Label9, 0, 3);
            this.mainLayout.Controls.Add(this.txtOrderQuery, 1, 3);
            this.mainLayout.Controls.Add(this.Label8, 2, 3);
            this.mainLayout.Controls.Add(this.txtMaterialQuery, 3, 3);
            this.mainLayout.Controls.Add(this.Label7, 2, 2);
            this.mainLayout.Controls.Add(this.txgReceiveUnitQuery, 3, 2);
            this.mainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayout.Location = new System.Drawing.Point(0, 0);
            this.mainLayout.Name = "mainLayout";
            this.mainLayout.RowCount = 4;
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.mainLayout.Size = new System.Drawing.Size(844, 129);
            this.mainLayout.TabIndex = 10;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.cboExpired, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.Label10, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboUsed, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(67, 32);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(220, 32);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // cboUsed
            // 
            this.cboUsed.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cboUsed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUsed.FormattingEnabled = true;
            this.cboUsed.Location = new System.Drawing.Point(3, 6);
            this.cboUsed.Name = "cboUsed";
            this.cboUsed.Size = new System.Drawing.Size(83, 27);
            this.cboUsed.TabIndex = 2;
            // 
            // BtnQuery
            // 
            this.BtnQuery.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.BtnQuery.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.BtnQuery.Location = new System.Drawing.Point(570, 47);
            this.BtnQuery.Name = "BtnQuery";
            this.mainLayout.SetRowSpan(this.BtnQuery, 3);
            this.BtnQuery.Size = new System.Drawing.Size(93, 66);
            this.BtnQuery.TabIndex = 4;
            this.BtnQuery.Text = "查询";
            this.BtnQuery.UseVisualStyleBackColor = true;
            this.BtnQuery.Click += new System.EventHandler(this.BtnQuery_Click);
            // 
            // Label3
            // 
            this.Label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(29, 38);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(35, 19);
            this.Label3.TabIndex = 3;
            this.Label3.Text = "状态";
            // 
            // Label4
            // 
            this.Label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(3, 6);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(61, 19);
            this.Label4.TabIndex = 8;
            this.Label4.Text = "日期从：";
            // 
            // dtpStartDatetimeQuery
            // 
            this.dtpStartDatetimeQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpStartDatetimeQuery.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpStartDatetimeQuery.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartDatetimeQuery.Location = new System.Drawing.Point(70, 3);
            this.dtpStartDatetimeQuery.Name = "dtpStartDatetimeQuery";
            this.dtpStartDatetimeQuery.Size = new System.Drawing.Size(214, 25);
            this.dtpStartDatetimeQuery.TabIndex = 9;
            // 
            // txtSupplierQuery
            // 
            this.txtSupplierQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSupplierQuery.Location = new System.Drawing.Point(370, 35);
            this.txtSupplierQuery.Name = "txtSupplierQuery";
            this.txtSupplierQuery.Size = new System.Drawing.Size(194, 25);
            this.txtSupplierQuery.TabIndex = 13;
            // 
            // Label6
            // 
            this.Label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(303, 38);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(61, 19);
            this.Label6.TabIndex = 12;
            this.Label6.Text = "发货单位";
            // 
            // BtnSelect
            // 
            this.BtnSelect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.BtnSelect.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.BtnSelect.Location = new System.Drawing.Point(670, 47);
            this.BtnSelect.Name = "BtnSelect";
            this.mainLayout.SetRowSpan(this.BtnSelect, 3);
            this.BtnSelect.Size = new System.Drawing.Size(93, 66);
            this.BtnSelect.TabIndex = 7;
            this.BtnSelect.Text = "选择(&S)";
            this.BtnSelect.UseVisualStyleBackColor = true;
            this.BtnSelect.Click += new System.EventHandler(this.tsSelect_Click);
            // 
            // Label5
            // 
            this.Label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(349, 6);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(15, 19);
            this.Label5.TabIndex = 10;
            this.Label5.Text = "至";
            // 
            // dtpEndDatetimeQuery
            // 
            this.dtpEndDatetimeQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpEndDatetimeQuery.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEndDatetimeQuery.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndDatetimeQuery.Location = new System.Drawing.Point(370, 3);
            this.dtpEndDatetimeQuery.Name = "dtpEndDatetimeQuery";
            this.dtpEndDatetimeQuery.Size = new System.Drawing.Size(194, 25);
            this.dtpEndDatetimeQuery.TabIndex = 11;
            // 
            // Label1
            // 
            this.Label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(29, 70);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(35, 19);
            this.Label1.TabIndex = 5;
            this.Label1.Text = "车号";
            // 
            // txtCarNumberQuery
            // 
            this.txtCarNumberQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCarNumberQuery.Location = new System.Drawing.Point(70, 67);
            this.txtCarNumberQuery.Name = "txtCarNumberQuery";
            this.txtCarNumberQuery.Size = new System.Drawing.Size(214, 25);
            this.txtCarNumberQuery.TabIndex = 6;
            // 
            // Label9
            // 
            this.Label9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(16, 103);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(48, 19);
            this.Label9.TabIndex = 16;
            this.Label9.Text = "提货单";
            // 
            // txtOrderQuery
            // 
            this.txtOrderQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrderQuery.Location = new System.Drawing.Point(70, 100);
            this.txtOrderQuery.Name = "txtOrderQuery";
            this.txtOrderQuery.Size = new System.Drawing.Size(214, 25);
            this.txtOrderQuery.TabIndex = 17;
            // 
            // Label8
            // 
            this.Label8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(303, 103);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(61, 19);
            this.Label8.TabIndex = 14;
            this.Label8.Text = "物料名称";
            // 
            // txgReceiveUnitQuery
            // 
            this.txgReceiveUnitQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txgReceiveUnitQuery.Location = new System.Drawing.Point(370, 67);
            this.txgReceiveUnitQuery.Name = "txgReceiveUnitQuery";
            this.txgReceiveUnitQuery.Size = new System.Drawing.Size(194, 25);
            this.txgReceiveUnitQuery.TabIndex = 19;
            // 
            // Label7
            // 
            this.Label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(303, 70);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(61, 19);
            this.Label7.TabIndex = 18;
            this.Label7.Text = "收货单位";
            // 
            // txtMaterialQuery
            // 
            this.txtMaterialQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaterialQuery.Location = new System.Drawing.Point(370, 100);
            this.txtMaterialQuery.Name = "txtMaterialQuery";
            this.txtMaterialQuery.Size = new System.Drawing.Size(194, 25);
            this.txtMaterialQuery.TabIndex = 15;
            // 
            // lstOrder
            // 
            this.lstOrder.AllowUserToAddRows = false;
            this.lstOrder.AllowUserToDeleteRows = false;
            this.lstOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.lstOrder.ContextMenuStrip = this.cmsList;
            this.lstOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstOrder.Location = new System.Drawing.Point(0, 129);
            this.lstOrder.Name = "lstOrder";
            this.lstOrder.RowTemplate.Height = 23;
            this.lstOrder.Size = new System.Drawing.Size(844, 363);
            this.lstOrder.TabIndex = 1;
            this.lstOrder.DataSourceChanged += new System.EventHandler(this.lstDataSourceChanged);
            this.lstOrder.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.OnDataBindingComplete);
            this.lstOrder.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstOrder_MouseDoubleClick);
            // 
            // cmsList
            // 
            this.cmsList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSelect,
            this.toolStripSeparator2,
            this.tsUsed,
            this.tsUnused,
            this.toolStripSeparator1,
            this.tsExtra,
            this.tsWeighList,
            this.toolStripSeparator3,
            this.tsSetting});
            this.cmsList.Name = "cmsList";
            this.cmsList.Size = new System.Drawing.Size(185, 166);
            // 
            // tsSelect
            // 
            this.tsSelect.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsSelect.Name = "tsSelect";
            this.tsSelect.Size = new System.Drawing.Size(184, 24);
            this.tsSelect.Text = "选择(&S)";
            this.tsSelect.Click += new System.EventHandler(this.tsSelect_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(181, 6);
            // 
            // tsUsed
            // 
            this.tsUsed.Name = "tsUsed";
            this.tsUsed.Size = new System.Drawing.Size(184, 24);
            this.tsUsed.Text = "标记为启用(&U)";
            this.tsUsed.Click += new System.EventHandler(this.tsUsedClick);
            // 
            // tsUnused
            // 
            this.tsUnused.Name = "tsUnused";
            this.tsUnused.Size = new System.Drawing.Size(184, 24);
            this.tsUnused.Text = "标记为停用(&D)";
            this.tsUnused.Click += new System.EventHandler(this.tsUnusedClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(181, 6);
            // 
            // tsExtra
            // 
            this.tsExtra.Name = "tsExtra";
            this.tsExtra.Size = new System.Drawing.Size(184, 24);
            this.tsExtra.Text = "其他(&O)";
            this.tsExtra.Click += new System.EventHandler(this.tsExtra_Click);
            // 
            // tsWeighList
            // 
            this.tsWeighList.Name = "tsWeighList";
            this.tsWeighList.Size = new System.Drawing.Size(184, 24);
            this.tsWeighList.Text = "查看称重(&C)";
            this.tsWeighList.Click += new System.EventHandler(this.tsWeighList_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblResult});
            this.statusStrip1.Location = new System.Drawing.Point(0, 492);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(844, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblResult
            // 
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(32, 17);
            this.lblResult.Text = "结果";
            // 
            // tsSetting
            // 
            this.tsSetting.Name = "tsSetting";
            this.tsSetting.Size = new System.Drawing.Size(184, 24);
            this.tsSetting.Text = "显示字段设置(&S)";
            this.tsSetting.Click += new System.EventHandler(this.tsSetting_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(181, 6);
            // 
            // cboExpired
            // 
            this.cboExpired.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cboExpired.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpired.FormattingEnabled = true;
            this.cboExpired.Location = new System.Drawing.Point(133, 6);
            this.cboExpired.Name = "cboExpired";
            this.cboExpired.Size = new System.Drawing.Size(84, 27);
            this.cboExpired.TabIndex = 5;
            // 
            // Label10
            // 
            this.Label10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(92, 6);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(35, 19);
            this.Label10.TabIndex = 4;
            this.Label10.Text = "过期";
            // 
            // FrmOrderSelector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(844, 514);
            this.Controls.Add(this.lstOrder);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmOrderSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MES抄单(双击选择)";
            this.Activated += new System.EventHandler(this.FrmOrderSelector_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCgddSelector_FormClosing);
            this.Load += new System.EventHandler(this.FrmCgddSelector_Load);
            this.Shown += new System.EventHandler(this.FrmCgddSelector_Shown);
            this.panel1.ResumeLayout(false);
            this.mainLayout.ResumeLayout(false);
            this.mainLayout.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstOrder)).EndInit();
            this.cmsList.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView lstOrder;
        private System.Windows.Forms.TextBox txtCarNumberQuery;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Button BtnQuery;
        private System.Windows.Forms.Label Label3;
        private System.Windows.Forms.Button BtnSelect;
        private System.Windows.Forms.ContextMenuStrip cmsList;
        private System.Windows.Forms.ToolStripMenuItem tsSelect;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblResult;
        private System.Windows.Forms.ToolStripMenuItem tsWeighList;
        private System.Windows.Forms.ToolStripMenuItem tsUsed;
        private System.Windows.Forms.TableLayoutPanel mainLayout;
        private System.Windows.Forms.Label Label4;
        private System.Windows.Forms.DateTimePicker dtpStartDatetimeQuery;
        private System.Windows.Forms.Label Label5;
        private System.Windows.Forms.DateTimePicker dtpEndDatetimeQuery;
        private System.Windows.Forms.TextBox txtSupplierQuery;
        private System.Windows.Forms.Label Label6;
        private System.Windows.Forms.TextBox txtMaterialQuery;
        private System.Windows.Forms.Label Label7;
        private System.Windows.Forms.Label Label8;
        private System.Windows.Forms.TextBox txgReceiveUnitQuery;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsSetting;
        private System.Windows.Forms.Label Label9;
        private System.Windows.Forms.TextBox txtOrderQuery;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox cboUsed;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsUnused;
        private System.Windows.Forms.ToolStripMenuItem tsExtra;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ComboBox cboExpired;
        private System.Windows.Forms.Label Label10;
    }
}
