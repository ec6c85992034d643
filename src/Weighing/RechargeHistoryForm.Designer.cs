namespace Weighing
{
    public partial class RechargeHistoryForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RechargeHistoryForm));
            this.rechangeInfoHisPanel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.radiolsLidanhao = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.radiolsPingzhengHao = new System.Windows.Forms.RadioButton();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.radiolsShijian = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.comboWuLiu = new System.Windows.Forms.ComboBox();
            this.wuliu3 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.wuliu = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.rechangeInfoHisPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // rechangeInfoHisPanel1
            // 
            this.rechangeInfoHisPanel1.Controls.Add(this.panel2);
            this.rechangeInfoHisPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.rechangeInfoHisPanel1.Location = new System.Drawing.Point(0, 0);
            this.rechangeInfoHisPanel1.Name = ResDic.mg("zj.key93");
            this.rechangeInfoHisPanel1.Size = new System.Drawing.Size(1113, 159);
            this.rechangeInfoHisPanel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dateTimePicker2);
            this.panel2.Controls.Add(this.radiolsLidanhao);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.radiolsPingzhengHao);
            this.panel2.Controls.Add(this.dateTimePicker1);
            this.panel2.Controls.Add(this.radiolsShijian);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.comboWuLiu);
            this.panel2.Controls.Add(this.wuliu3);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.wuliu);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = ResDic.mg("zj.key94");
            this.panel2.Size = new System.Drawing.Size(1113, 158);
            this.panel2.TabIndex = 2;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = ResDic.mg("zj.key95");
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new System.Drawing.Point(91, 97);
            this.dateTimePicker2.Name = ResDic.mg("zj.key96");
            this.dateTimePicker2.Size = new System.Drawing.Size(227, 21);
            this.dateTimePicker2.TabIndex = 4;
            this.dateTimePicker2.Value = new System.DateTime(2020, 12, 1, 23, 59, 59, 0);
            // 
            // radiolsLidanhao
            // 
            this.radiolsLidanhao.AutoSize = true;
            this.radiolsLidanhao.ForeColor = System.Drawing.Color.White;
            this.radiolsLidanhao.Location = new System.Drawing.Point(224, 129);
            this.radiolsLidanhao.Name = ResDic.mg("zj.key97");
            this.radiolsLidanhao.Size = new System.Drawing.Size(47, 16);
            this.radiolsLidanhao.TabIndex = 24;
            this.radiolsLidanhao.TabStop = true;
            this.radiolsLidanhao.Text = ResDic.mg("zj.key98");
            this.radiolsLidanhao.UseVisualStyleBackColor = true;
            this.radiolsLidanhao.CheckedChanged += new System.EventHandler(this.btnQuery_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(46, 103);
            this.label1.Name = ResDic.mg("zj.key99");
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = ResDic.mg("zj.key100");
            // 
            // radiolsPingzhengHao
            // 
            this.radiolsPingzhengHao.AutoSize = true;
            this.radiolsPingzhengHao.ForeColor = System.Drawing.Color.White;
            this.radiolsPingzhengHao.Location = new System.Drawing.Point(168, 129);
            this.radiolsPingzhengHao.Name = ResDic.mg("zj.key101");
            this.radiolsPingzhengHao.Size = new System.Drawing.Size(47, 16);
            this.radiolsPingzhengHao.TabIndex = 23;
            this.radiolsPingzhengHao.TabStop = true;
            this.radiolsPingzhengHao.Text = ResDic.mg("zj.key102");
            this.radiolsPingzhengHao.UseVisualStyleBackColor = true;
            this.radiolsPingzhengHao.CheckedChanged += new System.EventHandler(this.btnQuery_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = ResDic.mg("zj.key103");
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(91, 58);
            this.dateTimePicker1.Name = ResDic.mg("zj.key104");
            this.dateTimePicker1.Size = new System.Drawing.Size(227, 21);
            this.dateTimePicker1.TabIndex = 2;
            this.dateTimePicker1.Value = new System.DateTime(2020, 12, 1, 0, 0, 0, 0);
            // 
            // radiolsShijian
            // 
            this.radiolsShijian.AutoSize = true;
            this.radiolsShijian.Checked = true;
            this.radiolsShijian.ForeColor = System.Drawing.Color.White;
            this.radiolsShijian.Location = new System.Drawing.Point(90, 129);
            this.radiolsShijian.Name = ResDic.mg("zj.key107");
            this.radiolsShijian.Size = new System.Drawing.Size(71, 16);
            this.radiolsShijian.TabIndex = 22;
            this.radiolsShijian.TabStop = true;
            this.radiolsShijian.Text = ResDic.mg("zj.key108");
            this.radiolsShijian.UseVisualStyleBackColor = true;
            this.radiolsShijian.CheckedChanged += new System.EventHandler(this.btnQuery_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(28, 64);
            this.label8.Name = ResDic.mg("zj.key105");
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = ResDic.mg("zj.key106");
            // 
            // comboWuLiu
            // 
            this.comboWuLiu.FormattingEnabled = true;
            this.comboWuLiu.Location = new System.Drawing.Point(91, 18);
            this.comboWuLiu.Name = ResDic.mg("zj.key116");
            this.comboWuLiu.Size = new System.Drawing.Size(227, 20);
            this.comboWuLiu.TabIndex = 21;
            // 
            // wuliu3
            // 
            this.wuliu3.Location = new System.Drawing.Point(621, 65);
            this.wuliu3.Name = ResDic.mg("zj.key117");
            this.wuliu3.Size = new System.Drawing.Size(75, 23);
            this.wuliu3.TabIndex = 20;
            this.wuliu3.Text = ResDic.mg("zj.key118");
            this.wuliu3.UseVisualStyleBackColor = true;
            this.wuliu3.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(28, 22);
            this.label9.Name = ResDic.mg("zj.key113");
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 18;
            this.label9.Text = ResDic.mg("zj.key114");
            // 
            // wuliu
            // 
            this.wuliu.Location = new System.Drawing.Point(482, 65);
            this.wuliu.Name = ResDic.mg("zj.key85");
            this.wuliu.Size = new System.Drawing.Size(75, 23);
            this.wuliu.TabIndex = 0;
            this.wuliu.Text = ResDic.mg("zj.key86");
            this.wuliu.UseVisualStyleBackColor = true;
            this.wuliu.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.dataGridView1.Location = new System.Drawing.Point(0, 159);
            this.dataGridView1.Name = ResDic.mg("zj.key115");
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(1113, 366);
            this.dataGridView1.TabIndex = 0;
            // 
            // RechargeHistoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(1113, 525);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.rechangeInfoHisPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResDic.mg("zj.key119"))));
            this.KeyPreview = true;
            this.Name = ResDic.mg("zj.key120");
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ResDic.mg("zj.key121");
            this.Load += new System.EventHandler(this.RechargeHistoryForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RechargeHistoryForm_KeyDown);
            this.rechangeInfoHisPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 顶部面板
        /// </summary>
        private System.Windows.Forms.Panel rechangeInfoHisPanel1;

        /// <summary>
        /// 功能面板1
        /// </summary>
        private System.Windows.Forms.Panel panel2;

        /// <summary>
        /// 开始时间
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePicker1;

        /// <summary>
        /// 结束时间提示
        /// </summary>
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// 结束时间
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePicker2;

        /// <summary>
        /// 物流商家下拉框
        /// </summary>
        private System.Windows.Forms.ComboBox comboWuLiu;

        /// <summary>
        /// 查询按钮
        /// </summary>
        private System.Windows.Forms.Button wuliu;

        /// <summary>
        /// 导出
        /// </summary>
        private System.Windows.Forms.Button wuliu3;

        /// <summary>
        /// 充值记录数据表格
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;

        /// <summary>
        /// 开始时间提示
        /// </summary>
        private System.Windows.Forms.Label label8;

        /// <summary>
        /// 单选按钮，流水号
        /// </summary>
        private System.Windows.Forms.RadioButton radiolsLidanhao;

        /// <summary>
        /// 单选按钮，票证号
        /// </summary>
        private System.Windows.Forms.RadioButton radiolsPingzhengHao;

        /// <summary>
        /// 查询时选择是否以进入场站时间来查询，默认选择
        /// </summary>
        private System.Windows.Forms.RadioButton radiolsShijian;

        /// <summary>
        /// 物流商
        /// </summary>
        private System.Windows.Forms.Label label9;
    }
}
