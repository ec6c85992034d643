partial class GoodsPriceForm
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
        this.CurrentPriceDgv = new System.Windows.Forms.DataGridView();
        this.Panel1 = new System.Windows.Forms.Panel();
        this.groupBox1 = new System.Windows.Forms.Panel();
        this.textBox1 = new System.Windows.Forms.TextBox();
        this.label5 = new System.Windows.Forms.Label();
        this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
        this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
        this.OffFormBtn = new System.Windows.Forms.Button();
        this.SelectBtn = new System.Windows.Forms.Button();
        this.DeletePriceBtn = new System.Windows.Forms.Button();
        this.label2 = new System.Windows.Forms.Label();
        this.EditPriceBtn = new System.Windows.Forms.Button();
        this.InvalidPriceBtn = new System.Windows.Forms.Button();
        this.label1 = new System.Windows.Forms.Label();
        this.button1 = new System.Windows.Forms.Button();
        this.HistoricalPriceDgv = new System.Windows.Forms.DataGridView();
        ((System.ComponentModel.ISupportInitialize)(this.CurrentPriceDgv)).BeginInit();
        this.Panel1.SuspendLayout();
        this.groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.HistoricalPriceDgv)).BeginInit();
        this.SuspendLayout();
        // 
        // CurrentPriceDgv
        // 
        this.CurrentPriceDgv.AllowUserToAddRows = false;
        this.CurrentPriceDgv.BackgroundColor = System.Drawing.SystemColors.Control;
        this.CurrentPriceDgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.CurrentPriceDgv.GridColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.CurrentPriceDgv.Location = new System.Drawing.Point(0, 97);
        this.CurrentPriceDgv.MultiSelect = false;
        this.CurrentPriceDgv.Name = "CurrentPriceDgv";
        this.CurrentPriceDgv.ReadOnly = true;
        this.CurrentPriceDgv.RowTemplate.Height = 23;
        this.CurrentPriceDgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.CurrentPriceDgv.Size = new System.Drawing.Size(1069, 185);
        this.CurrentPriceDgv.TabIndex = 1;
        this.CurrentPriceDgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CurrentPriceDgv_CellClick);
        // 
        // Panel1
        // 
        this.Panel1.Controls.Add(this.groupBox1);
        this.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.Panel1.Location = new System.Drawing.Point(0, 0);
        this.Panel1.Name = "Panel1";
        this.Panel1.Size = new System.Drawing.Size(1069, 100);
        this.Panel1.TabIndex = 2;
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.textBox1);
        this.groupBox1.Controls.Add(this.label5);
        this.groupBox1.Controls.Add(this.dateTimePicker2);
        this.groupBox1.Controls.Add(this.dateTimePicker1);
        this.groupBox1.Controls.Add(this.OffFormBtn);
        this.groupBox1.Controls.Add(this.SelectBtn);
        this.groupBox1.Controls.Add(this.DeletePriceBtn);
        this.groupBox1.Controls.Add(this.label2);
        this.groupBox1.Controls.Add(this.EditPriceBtn);
        this.groupBox1.Controls.Add(this.InvalidPriceBtn);
        this.groupBox1.Controls.Add(this.label1);
        this.groupBox1.Controls.Add(this.button1);
        this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
        this.groupBox1.Location = new System.Drawing.Point(0, 0);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(1069, 100);
        this.groupBox1.TabIndex = 2;
        // 
        // textBox1
        // 
        this.textBox1.Location = new System.Drawing.Point(93, 60);
        this.textBox1.Name = "textBox1";
        this.textBox1.Size = new System.Drawing.Size(394, 21);
        this.textBox1.TabIndex = 48;
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.ForeColor = System.Drawing.Color.White;
        this.label5.Location = new System.Drawing.Point(279, 27);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(17, 12);
        this.label5.TabIndex = 47;
        this.label5.Text = "至";
        // 
        // dateTimePicker2
        // 
        this.dateTimePicker2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
        this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.dateTimePicker2.Location = new System.Drawing.Point(313, 20);
        this.dateTimePicker2.Name = "dateTimePicker2";
        this.dateTimePicker2.Size = new System.Drawing.Size(174, 21);
        this.dateTimePicker2.TabIndex = 46;
        this.dateTimePicker2.Value = new System.DateTime(2021, 6, 8, 14, 59, 46, 0);
        // 
        // dateTimePicker1
        // 
        this.dateTimePicker1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
        this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.dateTimePicker1.Location = new System.Drawing.Point(93, 20);
        this.dateTimePicker1.Name = "dateTimePicker1";
        this.dateTimePicker1.Size = new System.Drawing.Size(174, 21);
        this.dateTimePicker1.TabIndex = 45;
        this.dateTimePicker1.Value = new System.DateTime(2021, 6, 8, 0, 0, 0, 0);
        // 
        // OffFormBtn
        // 
        this.OffFormBtn.Location = new System.Drawing.Point(654, 60);
        this.OffFormBtn.Name = "OffFormBtn";
        this.OffFormBtn.Size = new System.Drawing.Size(75, 23);
        this.OffFormBtn.TabIndex = 30;
        this.OffFormBtn.Text = "导出";
        this.OffFormBtn.UseVisualStyleBackColor = true;
        this.OffFormBtn.Click += new System.EventHandler(this.OffFormBtn_Click);
        // 
        // SelectBtn
        // 
        this.SelectBtn.Location = new System.Drawing.Point(553, 60);
        this.SelectBtn.Name = "SelectBtn";
        this.SelectBtn.Size = new System.Drawing.Size(75, 23);
        this.SelectBtn.TabIndex = 28;
        this.SelectBtn.Text = "查询";
        this.SelectBtn.UseVisualStyleBackColor = true;
        this.SelectBtn.Click += new System.EventHandler(this.SelectBtn_Click);
        // 
        // DeletePriceBtn
        // 
        this.DeletePriceBtn.Location = new System.Drawing.Point(857, 20);
        this.DeletePriceBtn.Name = "DeletePriceBtn";
        this.DeletePriceBtn.Size = new System.Drawing.Size(75, 23);
        this.DeletePriceBtn.TabIndex = 26;
        this.DeletePriceBtn.Text = "删除";
        this.DeletePriceBtn.UseVisualStyleBackColor = true;
        this.DeletePriceBtn.Click += new System.EventHandler(this.DeletePriceBtn_Click);
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.BackColor = System.Drawing.Color.Transparent;
        this.label2.Location = new System.Drawing.Point(28, 65);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(59, 12);
        this.label2.TabIndex = 22;
        this.label2.Text = "客户名称:";
        // 
        // EditPriceBtn
        // 
        this.EditPriceBtn.Location = new System.Drawing.Point(755, 20);
        this.EditPriceBtn.Name = "EditPriceBtn";
        this.EditPriceBtn.Size = new System.Drawing.Size(75, 23);
        this.EditPriceBtn.TabIndex = 20;
        this.EditPriceBtn.Text = "修改";
        this.EditPriceBtn.UseVisualStyleBackColor = true;
        this.EditPriceBtn.Click += new System.EventHandler(this.EditPriceBtn_Click);
        // 
        // InvalidPriceBtn
        // 
        this.InvalidPriceBtn.Location = new System.Drawing.Point(654, 20);
        this.InvalidPriceBtn.Name = StringResources.gwx(1031774775);
        this.InvalidPriceBtn.Size = new System.Drawing.Size(75, 23);
        this.InvalidPriceBtn.TabIndex = 19;
        this.InvalidPriceBtn.Text = "操作提示";
        this.InvalidPriceBtn.UseVisualStyleBackColor = true;
        this.InvalidPriceBtn.Click += new System.EventHandler(this.InvalidPriceBtn_Click);
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.BackColor = System.Drawing.Color.Transparent;
        this.label1.Location = new System.Drawing.Point(28, 26);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(59, 12);
        this.label1.TabIndex = 18;
        this.label1.Text = "失效时间:";
        // 
        // button1
        // 
        this.button1.Location = new System.Drawing.Point(553, 20);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(75, 23);
        this.button1.TabIndex = 0;
        this.button1.Text = "刷新";
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new System.EventHandler(this.OnSearchClicked);
        // 
        // HistoricalPriceDgv
        // 
        this.HistoricalPriceDgv.AllowUserToAddRows = false;
        this.HistoricalPriceDgv.BackgroundColor = System.Drawing.SystemColors.Control;
        this.HistoricalPriceDgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.HistoricalPriceDgv.GridColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.HistoricalPriceDgv.Location = new System.Drawing.Point(0, 282);
        this.HistoricalPriceDgv.Name = "HistoricalPriceDgv";
        this.HistoricalPriceDgv.ReadOnly = true;
        this.HistoricalPriceDgv.RowTemplate.Height = 23;
        this.HistoricalPriceDgv.Size = new System.Drawing.Size(1069, 185);
        this.HistoricalPriceDgv.TabIndex = 3;
        // 
        // GoodsPriceForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1069, 467);
        this.Controls.Add(this.HistoricalPriceDgv);
        this.Controls.Add(this.CurrentPriceDgv);
        this.Controls.Add(this.Panel1);
        this.KeyPreview = true;
        this.Name = "PriceSettingForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "客户报价历史记录";
        this.Load += new System.EventHandler(this.MainForm_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PriceSettingForm_KeyDown);
        ((System.ComponentModel.ISupportInitialize)(this.CurrentPriceDgv)).EndInit();
        this.Panel1.ResumeLayout(false);
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.HistoricalPriceDgv)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.DataGridView CurrentPriceDgv;
    private System.Windows.Forms.Panel Panel1;
    private System.Windows.Forms.Panel groupBox1;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Button SelectBtn;
    private System.Windows.Forms.Button DeletePriceBtn;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button EditPriceBtn;
    private System.Windows.Forms.Button InvalidPriceBtn;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.DataGridView HistoricalPriceDgv;
    private System.Windows.Forms.Button OffFormBtn;
    private System.Windows.Forms.DateTimePicker dateTimePicker2;
    private System.Windows.Forms.DateTimePicker dateTimePicker1;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.Label label5;
}
